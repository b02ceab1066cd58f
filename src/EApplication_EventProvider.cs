/*
 * Connects .NET event subscriptions to a COM connection point for the EApplication event
 * interface. Each add_ method looks up the connection point on the wrapped container the first
 * time it is needed, creates a new EApplication_SinkHelper, advises it, and keeps it in a list
 * with its cookie and the one delegate it carries. Each remove_ method finds the first helper
 * holding an equal delegate for its event and unadvises it. When that helper was the last one, the
 * method releases the connection point and drops the list, so a later add starts over through
 * Init. All add and remove calls lock on the provider instance, and Dispose passes the work to
 * Cleanup.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;

namespace PowerPoint
{
	internal sealed partial class EApplication_EventProvider : EApplication_Event, IDisposable
	{
	  /// <summary>
	  /// The object given to the constructor, viewed as a connection point container; it is set
	  /// once and used only by Init to look up the event connection point.
	  /// </summary>
	  private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	  /// <summary>
	  /// Holds every advised sink helper, one per added handler, for all events in a single list;
	  /// it is null until the first add and becomes null again after the last helper is removed.
	  /// </summary>
	  private ArrayList m_aEventSinkHelpers;
	  /// <summary>
	  /// Connection point for the EApplication event interface; null means it has not been looked
	  /// up yet or has already been released, and each add_ method checks it to decide whether to
	  /// call Init.
	  /// </summary>
	  private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	  /// <summary>
	  /// Looks up the connection point and starts an empty helper list; callers run it under the
	  /// instance lock and only when m_ConnectionPoint is null. If FindConnectionPoint throws,
	  /// neither field is assigned, so the next add tries again.
	  /// </summary>
	  private void Init()
	  {
		System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
		// Interface id of the outgoing event interface that the sink helpers implement.
		Guid riid = typeof(EApplication).GUID;
		m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
		// This is assigned before the list is created, so both fields become non-null together;
		// the remove_ methods rely on this when they test only the list for null before using the
		// connection point.
		this.m_ConnectionPoint = pCP;
		this.m_aEventSinkHelpers = new ArrayList();
	  }

	  /// <summary>
	  /// Subscribes one WindowSelectionChange handler by giving it its own sink helper and its own
	  /// Advise call, so adding the same delegate twice yields two helpers and two cookies.
	  /// </summary>
	  public void add_WindowSelectionChange(EApplication_WindowSelectionChangeEventHandler handler)
	  {
		// Locks on the provider itself so that lazy Init, Advise and the list update happen as one
		// step relative to other add and remove calls on this instance.
		Monitor.Enter((object) this);
		try
		{
		  // Lazy lookup: the first add, or the first add after the last remove released
		  // everything, creates the connection point and the list.
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  // Advise registers the helper with the COM source and returns the cookie needed later
		  // for Unadvise; if it throws, the helper is never stored and the finally block still
		  // releases the lock.
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  // The cookie is kept on the helper because remove_ finds helpers by delegate, not by
		  // cookie, and then needs the cookie to disconnect.
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  // Only this event's delegate field is set here, so remove_WindowSelectionChange is the
		  // only method that can match this helper.
		  applicationSinkHelper.m_WindowSelectionChangeDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Unsubscribes one handler by walking the shared list in order and disconnecting the first
	  /// helper whose WindowSelectionChange delegate equals the argument. A handler that was never
	  /// added, or a null handler, matches nothing and leaves everything as it was.
	  /// </summary>
	  public void remove_WindowSelectionChange(EApplication_WindowSelectionChangeEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  // A null list means nothing is advised, either because no add has happened yet or
		  // because the last helper was removed, so there is nothing to unadvise.
		  if (this.m_aEventSinkHelpers == null)
			return;
		  // Count is read once before the loop; this works because the loop exits right after its
		  // single RemoveAt, and the saved value also tells whether the removed helper was the
		  // last one.
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			// Helpers made for other events have this field null and are skipped. Delegate Equals
			// compares target and method, so a new delegate built from the same method and object
			// still matches.
			if (applicationSinkHelper.m_WindowSelectionChangeDelegate != null && applicationSinkHelper.m_WindowSelectionChangeDelegate.Equals((object) handler))
			{
			  // The helper is taken out of the list before Unadvise; if Unadvise throws, the
			  // helper is already gone from the list while the connection point is kept.
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  // count is the size before removal: with 3 helpers the list drops to 2 and the
			  // connection point stays; with 1 helper the list is now empty and everything is
			  // released below.
			  if (count > 1)
				break;
			  // Releases the runtime callable wrapper's reference to the connection point once no
			  // helper remains advised on it.
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  // Setting both fields to null returns the provider to its initial state, so the next
			  // add_ method calls Init again and the next remove_ returns early.
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Follows the same pattern as the other add_ methods, storing the handler in the helper's
	  /// WindowBeforeRightClick field; each call costs one Advise on the shared connection point.
	  /// </summary>
	  public void add_WindowBeforeRightClick(EApplication_WindowBeforeRightClickEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_WindowBeforeRightClickDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Matches only helpers whose WindowBeforeRightClick field is set, so a delegate added for
	  /// another event is never removed here, even if it is the same delegate object.
	  /// </summary>
	  public void remove_WindowBeforeRightClick(EApplication_WindowBeforeRightClickEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			// Example: if the list holds [selection helper, right-click helper for A, right-click
			// helper for A again], removing A takes index 1 and stops, leaving the second copy
			// advised until another remove.
			if (applicationSinkHelper.m_WindowBeforeRightClickDelegate != null && applicationSinkHelper.m_WindowBeforeRightClickDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Shares the connection point and list with every other event, so the first add of any
	  /// event, not only this one, triggers Init.
	  /// </summary>
	  public void add_WindowBeforeDoubleClick(EApplication_WindowBeforeDoubleClickEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_WindowBeforeDoubleClickDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_WindowBeforeDoubleClick(EApplication_WindowBeforeDoubleClickEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			// Index-based ArrayList access and the cast assume the list holds only
			// EApplication_SinkHelper objects, which is true because only the add_ methods put
			// items in it.
			if (applicationSinkHelper.m_WindowBeforeDoubleClickDelegate != null && applicationSinkHelper.m_WindowBeforeDoubleClickDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a PresentationClose handler; the lock is held across the COM Advise call, so other
	  /// adds and removes on this provider wait until it returns.
	  /// </summary>
	  public void add_PresentationClose(EApplication_PresentationCloseEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_PresentationCloseDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_PresentationClose(EApplication_PresentationCloseEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_PresentationCloseDelegate != null && applicationSinkHelper.m_PresentationCloseDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  // Removing the last PresentationClose helper keeps the connection point alive while
			  // helpers for other events remain, because count includes helpers of all events.
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Registers a PresentationSave handler with its own helper and cookie; the stored handler is
	  /// the exact delegate passed in, which later remove calls compare against.
	  /// </summary>
	  public void add_PresentationSave(EApplication_PresentationSaveEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_PresentationSaveDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_PresentationSave(EApplication_PresentationSaveEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  // Removing before any add, or after the provider fell back to its initial state, simply
		  // returns without touching the connection point.
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_PresentationSaveDelegate != null && applicationSinkHelper.m_PresentationSaveDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a PresentationOpen handler; if Init has to run and FindConnectionPoint fails, the
	  /// exception leaves the method before any helper is created.
	  /// </summary>
	  public void add_PresentationOpen(EApplication_PresentationOpenEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_PresentationOpenDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_PresentationOpen(EApplication_PresentationOpenEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_PresentationOpenDelegate != null && applicationSinkHelper.m_PresentationOpenDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  // Reached only when this helper was the only entry: with a list of one
			  // PresentationOpen helper, count is 1, the test count > 1 fails, and the release
			  // path runs.
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a NewPresentation handler by advising a new helper and recording on it the cookie
	  /// that Advise returned.
	  /// </summary>
	  public void add_NewPresentation(EApplication_NewPresentationEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_NewPresentationDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_NewPresentation(EApplication_NewPresentationEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			// When two helpers hold equal NewPresentation delegates, the one added earlier sits at
			// the lower index and is removed first.
			if (applicationSinkHelper.m_NewPresentationDelegate != null && applicationSinkHelper.m_NewPresentationDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a PresentationNewSlide handler; like every add, it does not check for an existing
	  /// equal delegate.
	  /// </summary>
	  public void add_PresentationNewSlide(EApplication_PresentationNewSlideEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_PresentationNewSlideDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_PresentationNewSlide(EApplication_PresentationNewSlideEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  // Reading Count here is valid because a non-null list was just confirmed under the lock,
		  // so no other add or remove on this instance can change it during the loop.
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_PresentationNewSlideDelegate != null && applicationSinkHelper.m_PresentationNewSlideDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a WindowActivate handler; the list keeps the helper object referenced from managed
	  /// code for as long as it stays advised.
	  /// </summary>
	  public void add_WindowActivate(EApplication_WindowActivateEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_WindowActivateDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_WindowActivate(EApplication_WindowActivateEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_WindowActivateDelegate != null && applicationSinkHelper.m_WindowActivateDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  // Once the connection point is released and set to null, later remove calls return
			  // at the list check and never reach this released reference.
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a WindowDeactivate handler under the same lock and lazy Init as the other events.
	  /// </summary>
	  public void add_WindowDeactivate(EApplication_WindowDeactivateEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_WindowDeactivateDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_WindowDeactivate(EApplication_WindowDeactivateEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_WindowDeactivateDelegate != null && applicationSinkHelper.m_WindowDeactivateDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  // Unadvise receives the cookie this same connection point returned at Advise time;
			  // the connection point cannot have been replaced in between, because it is set to
			  // null only together with the list.
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a SlideShowBegin handler; helpers for all events live in one list, so its size grows
	  /// with every add of any event.
	  /// </summary>
	  public void add_SlideShowBegin(EApplication_SlideShowBeginEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_SlideShowBeginDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_SlideShowBegin(EApplication_SlideShowBeginEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  // Unsubscribing SlideShowBegin when only other events were added finds no match, and the
		  // loop ends with the list and connection point unchanged.
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_SlideShowBeginDelegate != null && applicationSinkHelper.m_SlideShowBeginDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a SlideShowNextBuild handler with one helper and one Advise call.
	  /// </summary>
	  public void add_SlideShowNextBuild(EApplication_SlideShowNextBuildEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_SlideShowNextBuildDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_SlideShowNextBuild(EApplication_SlideShowNextBuildEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_SlideShowNextBuildDelegate != null && applicationSinkHelper.m_SlideShowNextBuildDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  // The helper has already left the list at this point, so this disconnect is the last
			  // use of its cookie.
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a SlideShowNextSlide handler through the shared lazy-init and Advise steps.
	  /// </summary>
	  public void add_SlideShowNextSlide(EApplication_SlideShowNextSlideEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_SlideShowNextSlideDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_SlideShowNextSlide(EApplication_SlideShowNextSlideEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			// Matching for SlideShowNextSlide depends only on delegate equality between this field
			// and the argument.
			if (applicationSinkHelper.m_SlideShowNextSlideDelegate != null && applicationSinkHelper.m_SlideShowNextSlideDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a SlideShowEnd handler, with one advised helper per call.
	  /// </summary>
	  public void add_SlideShowEnd(EApplication_SlideShowEndEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_SlideShowEndDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_SlideShowEnd(EApplication_SlideShowEndEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_SlideShowEndDelegate != null && applicationSinkHelper.m_SlideShowEndDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  // With count equal to 1, this SlideShowEnd helper was the only helper of any event,
			  // so the connection point is released here.
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds a PresentationPrint handler and appends its helper at the end of the shared list.
	  /// </summary>
	  public void add_PresentationPrint(EApplication_PresentationPrintEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_PresentationPrintDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_PresentationPrint(EApplication_PresentationPrintEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_PresentationPrintDelegate != null && applicationSinkHelper.m_PresentationPrintDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  // With count 2, the list still keeps one helper for some event, so the method stops
			  // here and leaves the connection point advised for it.
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds an AfterNewPresentation handler through the same per-handler Advise.
	  /// </summary>
	  public void add_AfterNewPresentation(EApplication_AfterNewPresentationEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_AfterNewPresentationDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_AfterNewPresentation(EApplication_AfterNewPresentationEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_AfterNewPresentationDelegate != null && applicationSinkHelper.m_AfterNewPresentationDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  // After this, m_ConnectionPoint and m_aEventSinkHelpers are both null, matching the
			  // state the constructor leaves.
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Adds an AfterPresentationOpen handler; it too can trigger Init when no connection point is
	  /// held.
	  /// </summary>
	  public void add_AfterPresentationOpen(EApplication_AfterPresentationOpenEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_ConnectionPoint == null)
			this.Init();
		  EApplication_SinkHelper applicationSinkHelper = new EApplication_SinkHelper();
		  int pdwCookie = 0;
		  this.m_ConnectionPoint.Advise((object) applicationSinkHelper, out pdwCookie);
		  applicationSinkHelper.m_dwCookie = pdwCookie;
		  applicationSinkHelper.m_AfterPresentationOpenDelegate = handler;
		  this.m_aEventSinkHelpers.Add((object) applicationSinkHelper);
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  public void remove_AfterPresentationOpen(EApplication_AfterPresentationOpenEventHandler handler)
	  {
		Monitor.Enter((object) this);
		try
		{
		  if (this.m_aEventSinkHelpers == null)
			return;
		  // The loop visits at most count entries and stops at the first match, so one call
		  // removes at most one helper.
		  int count = this.m_aEventSinkHelpers.Count;
		  for (int index = 0; index < count; ++index)
		  {
			EApplication_SinkHelper applicationSinkHelper = (EApplication_SinkHelper) this.m_aEventSinkHelpers[index];
			if (applicationSinkHelper.m_AfterPresentationOpenDelegate != null && applicationSinkHelper.m_AfterPresentationOpenDelegate.Equals((object) handler))
			{
			  this.m_aEventSinkHelpers.RemoveAt(index);
			  this.m_ConnectionPoint.Unadvise(applicationSinkHelper.m_dwCookie);
			  if (count > 1)
				break;
			  Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
			  this.m_ConnectionPoint = null;
			  this.m_aEventSinkHelpers = null;
			  break;
			}
		  }
		}
		finally
		{
		  Monitor.Exit((object) this);
		}
	  }

	  /// <summary>
	  /// Stores the source object as a connection point container without looking up the connection
	  /// point; that lookup waits until the first add. The cast throws InvalidCastException when
	  /// obj does not provide the interface.
	  /// </summary>
	  public EApplication_EventProvider(object obj)
	  {
		this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) obj;
	  }

	  /// <summary>
	  /// Runs Cleanup, then GC.SuppressFinalize tells the runtime not to run a finalizer for this
	  /// instance.
	  /// </summary>
	  public void Dispose()
	  {
		this.Cleanup();
		GC.SuppressFinalize((object) this);
	  }
	}
}
