namespace PowerPoint
{
	/// <summary>
	/// Handler for one of the host's application events: the event's name follows the prefix.
	/// The host passes no argument, so each handler is void with no parameters.
	/// </summary>
	public delegate void EApplication_WindowSelectionChangeEventHandler();
	public delegate void EApplication_WindowBeforeRightClickEventHandler();
	public delegate void EApplication_WindowBeforeDoubleClickEventHandler();
	public delegate void EApplication_PresentationCloseEventHandler();
	public delegate void EApplication_PresentationSaveEventHandler();
	public delegate void EApplication_PresentationOpenEventHandler();
	public delegate void EApplication_NewPresentationEventHandler();
	public delegate void EApplication_PresentationNewSlideEventHandler();
	public delegate void EApplication_WindowActivateEventHandler();
	public delegate void EApplication_WindowDeactivateEventHandler();
	public delegate void EApplication_SlideShowBeginEventHandler();
	public delegate void EApplication_SlideShowNextBuildEventHandler();
	public delegate void EApplication_SlideShowNextSlideEventHandler();
	public delegate void EApplication_SlideShowEndEventHandler();
	public delegate void EApplication_PresentationPrintEventHandler();
	public delegate void EApplication_AfterNewPresentationEventHandler();
	public delegate void EApplication_AfterPresentationOpenEventHandler();
}
