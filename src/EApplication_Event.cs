using System.Runtime.InteropServices;

namespace PowerPoint
{
	/// <summary>
	/// The events that a client subscribes to on the host's application object. The attribute
	/// names the outgoing interface and the provider that .NET creates for a COM object to
	/// advise sinks on the host's connection point.
	/// </summary>
	[ComEventInterface(typeof(EApplication), typeof(EApplication_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface EApplication_Event
	{
	  /// <summary>
	  /// One event per method of EApplication, under the same name.
	  /// </summary>
	  event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;
	  event EApplication_WindowBeforeRightClickEventHandler WindowBeforeRightClick;
	  event EApplication_WindowBeforeDoubleClickEventHandler WindowBeforeDoubleClick;
	  event EApplication_PresentationCloseEventHandler PresentationClose;
	  event EApplication_PresentationSaveEventHandler PresentationSave;
	  event EApplication_PresentationOpenEventHandler PresentationOpen;
	  event EApplication_NewPresentationEventHandler NewPresentation;
	  event EApplication_PresentationNewSlideEventHandler PresentationNewSlide;
	  event EApplication_WindowActivateEventHandler WindowActivate;
	  event EApplication_WindowDeactivateEventHandler WindowDeactivate;
	  event EApplication_SlideShowBeginEventHandler SlideShowBegin;
	  event EApplication_SlideShowNextBuildEventHandler SlideShowNextBuild;
	  event EApplication_SlideShowNextSlideEventHandler SlideShowNextSlide;
	  event EApplication_SlideShowEndEventHandler SlideShowEnd;
	  event EApplication_PresentationPrintEventHandler PresentationPrint;
	  event EApplication_AfterNewPresentationEventHandler AfterNewPresentation;
	  event EApplication_AfterPresentationOpenEventHandler AfterPresentationOpen;
	}
}
