/*
 * Hands each EApplication_Event event on the provider to the provider's add_X and remove_X
 * methods, and detaches the provider from the host when it is collected. The events are
 * implemented explicitly, so callers reach them only through an EApplication_Event reference, as
 * Program and the tests do with what Activator.CreateInstance returns. Cleanup walks the sink
 * helpers in m_aEventSinkHelpers, unadvises each by its cookie on m_ConnectionPoint and then
 * releases that connection point, all under a lock on the provider.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace PowerPoint
{
	internal sealed partial class EApplication_EventProvider
	{
	  /// <summary>
	  /// The EApplication_Event event, whose accessors hand on to add_X and remove_X.
	  /// </summary>
	  event EApplication_WindowSelectionChangeEventHandler EApplication_Event.WindowSelectionChange
	  {
		// The handler is passed on unchanged, so a null or repeated handler is left to
		// add_WindowSelectionChange; the same holds for every accessor below.
		add
		{
		  this.add_WindowSelectionChange(value);
		}
		// Remove hands on just as add does; the tests show that removing a handler never added
		// throws nothing and that each remove detaches one matching subscription.
		remove
		{
		  this.remove_WindowSelectionChange(value);
		}
	  }

	  event EApplication_WindowBeforeRightClickEventHandler EApplication_Event.WindowBeforeRightClick
	  {
		add
		{
		  this.add_WindowBeforeRightClick(value);
		}
		remove
		{
		  this.remove_WindowBeforeRightClick(value);
		}
	  }

	  event EApplication_WindowBeforeDoubleClickEventHandler EApplication_Event.WindowBeforeDoubleClick
	  {
		add
		{
		  this.add_WindowBeforeDoubleClick(value);
		}
		remove
		{
		  this.remove_WindowBeforeDoubleClick(value);
		}
	  }

	  event EApplication_PresentationCloseEventHandler EApplication_Event.PresentationClose
	  {
		add
		{
		  this.add_PresentationClose(value);
		}
		remove
		{
		  this.remove_PresentationClose(value);
		}
	  }

	  event EApplication_PresentationSaveEventHandler EApplication_Event.PresentationSave
	  {
		add
		{
		  this.add_PresentationSave(value);
		}
		remove
		{
		  this.remove_PresentationSave(value);
		}
	  }

	  event EApplication_PresentationOpenEventHandler EApplication_Event.PresentationOpen
	  {
		add
		{
		  this.add_PresentationOpen(value);
		}
		remove
		{
		  this.remove_PresentationOpen(value);
		}
	  }

	  event EApplication_NewPresentationEventHandler EApplication_Event.NewPresentation
	  {
		add
		{
		  this.add_NewPresentation(value);
		}
		remove
		{
		  this.remove_NewPresentation(value);
		}
	  }

	  event EApplication_PresentationNewSlideEventHandler EApplication_Event.PresentationNewSlide
	  {
		add
		{
		  this.add_PresentationNewSlide(value);
		}
		remove
		{
		  this.remove_PresentationNewSlide(value);
		}
	  }

	  event EApplication_WindowActivateEventHandler EApplication_Event.WindowActivate
	  {
		add
		{
		  this.add_WindowActivate(value);
		}
		remove
		{
		  this.remove_WindowActivate(value);
		}
	  }

	  event EApplication_WindowDeactivateEventHandler EApplication_Event.WindowDeactivate
	  {
		add
		{
		  this.add_WindowDeactivate(value);
		}
		remove
		{
		  this.remove_WindowDeactivate(value);
		}
	  }

	  event EApplication_SlideShowBeginEventHandler EApplication_Event.SlideShowBegin
	  {
		add
		{
		  this.add_SlideShowBegin(value);
		}
		remove
		{
		  this.remove_SlideShowBegin(value);
		}
	  }

	  event EApplication_SlideShowNextBuildEventHandler EApplication_Event.SlideShowNextBuild
	  {
		add
		{
		  this.add_SlideShowNextBuild(value);
		}
		remove
		{
		  this.remove_SlideShowNextBuild(value);
		}
	  }

	  event EApplication_SlideShowNextSlideEventHandler EApplication_Event.SlideShowNextSlide
	  {
		add
		{
		  this.add_SlideShowNextSlide(value);
		}
		remove
		{
		  this.remove_SlideShowNextSlide(value);
		}
	  }

	  event EApplication_SlideShowEndEventHandler EApplication_Event.SlideShowEnd
	  {
		add
		{
		  this.add_SlideShowEnd(value);
		}
		remove
		{
		  this.remove_SlideShowEnd(value);
		}
	  }

	  event EApplication_PresentationPrintEventHandler EApplication_Event.PresentationPrint
	  {
		add
		{
		  this.add_PresentationPrint(value);
		}
		remove
		{
		  this.remove_PresentationPrint(value);
		}
	  }

	  event EApplication_AfterNewPresentationEventHandler EApplication_Event.AfterNewPresentation
	  {
		add
		{
		  this.add_AfterNewPresentation(value);
		}
		remove
		{
		  this.remove_AfterNewPresentation(value);
		}
	  }

	  event EApplication_AfterPresentationOpenEventHandler EApplication_Event.AfterPresentationOpen
	  {
		add
		{
		  this.add_AfterPresentationOpen(value);
		}
		remove
		{
		  this.remove_AfterPresentationOpen(value);
		}
	  }

	  /// <summary>
	  /// Runs the cleanup when the provider is collected without having been disposed.
	  /// </summary>
	  ~EApplication_EventProvider()
	  {
		// Runs on the finalizer thread once nothing references the provider; the sinks given to
		// the host are helpers, not the provider, so an undisposed provider can still be collected
		// and its sinks unadvised here.
		this.Cleanup();
	  }

	  /// <summary>
	  /// Finalizer cleanup, run by the finalizer and by Dispose: unadvises every helper still attached
	  /// and releases the connection point. It must not throw, so any exception is dropped.
	  /// </summary>
	  private void Cleanup()
	  {
		// Taken before try, so the Exit in finally runs only once the lock is held; the early
		// return and any exception inside try still release it.
		Monitor.Enter((object) this);
		try
		{
		  // With no connection point there is nothing to unadvise or release, so the method leaves
		  // at once.
		  if (this.m_ConnectionPoint == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			// An Unadvise that throws, such as the host's error for a cookie it does not hold,
			// ends the loop, so the helpers after it stay advised and the connection point is not
			// released.
			this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
		  }
		  // Unadvising comes first, so the host has already dropped every sink even when this
		  // release fails, as it does where Windows COM is missing; the catch below drops that
		  // failure.
		  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
		}
		catch (Exception)
		{
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }
	}
}
