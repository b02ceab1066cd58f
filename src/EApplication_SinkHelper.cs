/*
 * Receives the host's calls for every EApplication event and forwards only the event whose
 * delegate field has been filled in, so each handler a client adds gets a sink of its own. The
 * host calls the same method on every advised sink, and the null checks make every helper but the
 * matching one return without effect. m_dwCookie ties the helper to its Advise, and the provider's
 * Cleanup passes it back to Unadvise.
 */
using System.Runtime.InteropServices;

namespace PowerPoint
{
	/// <summary>
	/// Sink advised on the host's connection point by each add_X of EApplication_EventProvider.
	/// It carries one handler, in the delegate field of its event; the other fields stay null.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public sealed class EApplication_SinkHelper : EApplication
	{
	  /// <summary>
	  /// Cookie the host returned from Advise; Cleanup hands it to Unadvise. HostApplication gives
	  /// out 1, 2, 3 in Advise order, and its Unadvise throws for a cookie it does not hold.
	  /// </summary>
	  public int m_dwCookie;
	  /// <summary>
	  /// Handler of this helper's event, set by add_X after Advise; null for the other events.
	  /// </summary>
	  public EApplication_WindowSelectionChangeEventHandler m_WindowSelectionChangeDelegate;
	  public EApplication_WindowBeforeRightClickEventHandler m_WindowBeforeRightClickDelegate;
	  public EApplication_WindowBeforeDoubleClickEventHandler m_WindowBeforeDoubleClickDelegate;
	  public EApplication_PresentationCloseEventHandler m_PresentationCloseDelegate;
	  public EApplication_PresentationSaveEventHandler m_PresentationSaveDelegate;
	  public EApplication_PresentationOpenEventHandler m_PresentationOpenDelegate;
	  public EApplication_NewPresentationEventHandler m_NewPresentationDelegate;
	  public EApplication_PresentationNewSlideEventHandler m_PresentationNewSlideDelegate;
	  public EApplication_WindowActivateEventHandler m_WindowActivateDelegate;
	  public EApplication_WindowDeactivateEventHandler m_WindowDeactivateDelegate;
	  public EApplication_SlideShowBeginEventHandler m_SlideShowBeginDelegate;
	  public EApplication_SlideShowNextBuildEventHandler m_SlideShowNextBuildDelegate;
	  public EApplication_SlideShowNextSlideEventHandler m_SlideShowNextSlideDelegate;
	  public EApplication_SlideShowEndEventHandler m_SlideShowEndDelegate;
	  public EApplication_PresentationPrintEventHandler m_PresentationPrintDelegate;
	  public EApplication_AfterNewPresentationEventHandler m_AfterNewPresentationDelegate;
	  public EApplication_AfterPresentationOpenEventHandler m_AfterPresentationOpenDelegate;

	  /// <summary>
	  /// Internal, so only this assembly creates helpers even though the type is public for COM.
	  /// Every field is already zero or null by default; the resets leave a new helper with no
	  /// handler and cookie 0 until add_X fills them in.
	  /// </summary>
	  internal EApplication_SinkHelper()
	  {
		this.m_dwCookie = 0;
		this.m_WindowSelectionChangeDelegate = null;
		this.m_WindowBeforeRightClickDelegate = null;
		this.m_WindowBeforeDoubleClickDelegate = null;
		this.m_PresentationCloseDelegate = null;
		this.m_PresentationSaveDelegate = null;
		this.m_PresentationOpenDelegate = null;
		this.m_NewPresentationDelegate = null;
		this.m_PresentationNewSlideDelegate = null;
		this.m_WindowActivateDelegate = null;
		this.m_WindowDeactivateDelegate = null;
		this.m_SlideShowBeginDelegate = null;
		this.m_SlideShowNextBuildDelegate = null;
		this.m_SlideShowNextSlideDelegate = null;
		this.m_SlideShowEndDelegate = null;
		this.m_PresentationPrintDelegate = null;
		this.m_AfterNewPresentationDelegate = null;
		this.m_AfterPresentationOpenDelegate = null;
	  }

	  /// <summary>
	  /// Called by the host when the event is raised. Runs the handler when this helper holds one.
	  /// </summary>
	  public void WindowSelectionChange()
	  {
		// Every advised helper gets this call, whichever handler it carries; this check turns it
		// into a no-op for the helpers of other events.
		if (this.m_WindowSelectionChangeDelegate == null)
		  return;
		// The handler runs on the caller's thread before this returns, and an exception from it
		// goes back to the caller; with HostApplication.Raise, which has no catch, the sinks after
		// this one are then not called.
		this.m_WindowSelectionChangeDelegate();
	  }

	  public void WindowBeforeRightClick()
	  {
		if (this.m_WindowBeforeRightClickDelegate == null)
		  return;
		this.m_WindowBeforeRightClickDelegate();
	  }

	  public void WindowBeforeDoubleClick()
	  {
		if (this.m_WindowBeforeDoubleClickDelegate == null)
		  return;
		this.m_WindowBeforeDoubleClickDelegate();
	  }

	  public void PresentationClose()
	  {
		if (this.m_PresentationCloseDelegate == null)
		  return;
		this.m_PresentationCloseDelegate();
	  }

	  public void PresentationSave()
	  {
		if (this.m_PresentationSaveDelegate == null)
		  return;
		this.m_PresentationSaveDelegate();
	  }

	  /// <summary>
	  /// In Program three helpers are advised, so one PresentationOpen reaches all three and prints
	  /// once; after the remove two helpers are left and neither holds this delegate, so nothing
	  /// prints.
	  /// </summary>
	  public void PresentationOpen()
	  {
		if (this.m_PresentationOpenDelegate == null)
		  return;
		this.m_PresentationOpenDelegate();
	  }

	  public void NewPresentation()
	  {
		if (this.m_NewPresentationDelegate == null)
		  return;
		this.m_NewPresentationDelegate();
	  }

	  public void PresentationNewSlide()
	  {
		if (this.m_PresentationNewSlideDelegate == null)
		  return;
		this.m_PresentationNewSlideDelegate();
	  }

	  public void WindowActivate()
	  {
		if (this.m_WindowActivateDelegate == null)
		  return;
		this.m_WindowActivateDelegate();
	  }

	  public void WindowDeactivate()
	  {
		if (this.m_WindowDeactivateDelegate == null)
		  return;
		this.m_WindowDeactivateDelegate();
	  }

	  public void SlideShowBegin()
	  {
		if (this.m_SlideShowBeginDelegate == null)
		  return;
		this.m_SlideShowBeginDelegate();
	  }

	  public void SlideShowNextBuild()
	  {
		if (this.m_SlideShowNextBuildDelegate == null)
		  return;
		this.m_SlideShowNextBuildDelegate();
	  }

	  public void SlideShowNextSlide()
	  {
		if (this.m_SlideShowNextSlideDelegate == null)
		  return;
		this.m_SlideShowNextSlideDelegate();
	  }

	  public void SlideShowEnd()
	  {
		if (this.m_SlideShowEndDelegate == null)
		  return;
		this.m_SlideShowEndDelegate();
	  }

	  public void PresentationPrint()
	  {
		if (this.m_PresentationPrintDelegate == null)
		  return;
		this.m_PresentationPrintDelegate();
	  }

	  public void AfterNewPresentation()
	  {
		if (this.m_AfterNewPresentationDelegate == null)
		  return;
		this.m_AfterNewPresentationDelegate();
	  }

	  public void AfterPresentationOpen()
	  {
		if (this.m_AfterPresentationOpenDelegate == null)
		  return;
		// Last of the seventeen forwards; a new event needs its own field and method here, a
		// method in EApplication, its own handler delegate and accessors that hand on to add_X and
		// remove_X.
		this.m_AfterPresentationOpenDelegate();
	  }
	}
}
