using System.Runtime.InteropServices;

namespace PowerPoint
{
	/// <summary>
	/// The outgoing event interface of the host's application: the host calls one method per
	/// event on every sink advised on its connection point. The Guid is the interface id that
	/// EApplication_EventProvider.Init asks FindConnectionPoint for.
	/// </summary>
	[Guid("914934C2-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(true)]
	public interface EApplication
	{
	  /// <summary>
	  /// One method per event, named as the event; the host calls it on every advised sink when
	  /// the event fires.
	  /// </summary>
	  void WindowSelectionChange();
	  void WindowBeforeRightClick();
	  void WindowBeforeDoubleClick();
	  void PresentationClose();
	  void PresentationSave();
	  void PresentationOpen();
	  void NewPresentation();
	  void PresentationNewSlide();
	  void WindowActivate();
	  void WindowDeactivate();
	  void SlideShowBegin();
	  void SlideShowNextBuild();
	  void SlideShowNextSlide();
	  void SlideShowEnd();
	  void PresentationPrint();
	  void AfterNewPresentation();
	  void AfterPresentationOpen();
	}
}
