/*
 * Checks, against HostApplication, that each subscription becomes its own advised sink and that
 * raising an event reaches exactly its handler. Further tests show that a remove detaches one
 * matching subscription, that Dispose and the finalizer unadvise everything, and that connection
 * failures surface as exceptions. Connect builds the provider from the attribute as Program does,
 * so each test starts from a fresh provider over a fresh host.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using PowerPoint;
using Stubs;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The provider as .NET makes it for a COM object, used through EApplication_Event and
	/// IDisposable against the host stand-in.
	/// </summary>
	public class EventProviderTests
	{
	  /// <summary>
	  /// Creates the provider that EApplication_Event's ComEventInterface attribute names.
	  /// </summary>
	  private static EApplication_Event Connect(object host)
	  {
		ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute) Attribute.GetCustomAttribute(typeof(EApplication_Event), typeof(ComEventInterfaceAttribute));
		// The provider's constructor receives the host; a host that is not a connection-point
		// container fails here, as the last test shows.
		return (EApplication_Event) Activator.CreateInstance(attribute.EventProvider, host);
	  }

	  /// <summary>
	  /// A container with no connection point for EApplication.
	  /// </summary>
	  private sealed class NoConnectionPoints : IConnectionPointContainer
	  {
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
		  throw new NotImplementedException();
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
		  // Same HRESULT that HostApplication uses for an unknown interface id, so adding a
		  // handler fails in the same way.
		  throw new COMException("No connection point.", unchecked((int) 0x80040200));
		}
	  }

	  [Fact]
	  public void EachEventReachesItsOwnHandler()
	  {
		HostApplication host = new HostApplication();
		EApplication_Event events = Connect(host);
		List<string> hits = new List<string>();
		events.WindowSelectionChange += () => hits.Add("WindowSelectionChange");
		events.WindowBeforeRightClick += () => hits.Add("WindowBeforeRightClick");
		events.WindowBeforeDoubleClick += () => hits.Add("WindowBeforeDoubleClick");
		events.PresentationClose += () => hits.Add("PresentationClose");
		events.PresentationSave += () => hits.Add("PresentationSave");
		events.PresentationOpen += () => hits.Add("PresentationOpen");
		events.NewPresentation += () => hits.Add("NewPresentation");
		events.PresentationNewSlide += () => hits.Add("PresentationNewSlide");
		events.WindowActivate += () => hits.Add("WindowActivate");
		events.WindowDeactivate += () => hits.Add("WindowDeactivate");
		events.SlideShowBegin += () => hits.Add("SlideShowBegin");
		events.SlideShowNextBuild += () => hits.Add("SlideShowNextBuild");
		events.SlideShowNextSlide += () => hits.Add("SlideShowNextSlide");
		events.SlideShowEnd += () => hits.Add("SlideShowEnd");
		events.PresentationPrint += () => hits.Add("PresentationPrint");
		events.AfterNewPresentation += () => hits.Add("AfterNewPresentation");
		events.AfterPresentationOpen += () => hits.Add("AfterPresentationOpen");
		// Seventeen handlers on seventeen events give seventeen Advise calls, one helper each.
		Assert.Equal(17, host.Connections);

		MethodInfo[] raises = typeof(EApplication).GetMethods();
		Assert.Equal(17, raises.Length);
		foreach (MethodInfo raise in raises)
		{
		  hits.Clear();
		  // Each of the 17 EApplication methods is called on all 17 sinks; exactly one handler
		  // answers, and its name matches the method's.
		  host.Raise(sink => raise.Invoke(sink, null));
		  Assert.Equal(new string[] { raise.Name }, hits);
		}
	  }

	  [Fact]
	  public void RemoveDetachesTheFirstMatchOnly()
	  {
		HostApplication host = new HostApplication();
		EApplication_Event events = Connect(host);
		int activated = 0;
		int ended = 0;
		EApplication_WindowActivateEventHandler onActivate = () => ++activated;
		EApplication_SlideShowEndEventHandler onEnd = () => ++ended;
		// Removing before any add finds nothing and must not throw.
		events.WindowActivate -= onActivate;
		events.WindowActivate += onActivate;
		events.WindowActivate += onActivate;
		events.SlideShowEnd += onEnd;

		events.WindowActivate -= onActivate;
		// A new lambda is a different delegate from onActivate, so this remove matches nothing; of
		// three connections, the first remove leaves two: one onActivate and onEnd.
		events.WindowActivate -= () => ++activated;
		Assert.Equal(2, host.Connections);
		host.Raise(sink => sink.WindowActivate());
		Assert.Equal(1, activated);

		// Drops the last onActivate helper, so activated stays 1 while SlideShowEnd still reaches
		// onEnd.
		events.WindowActivate -= onActivate;
		host.Raise(sink => sink.WindowActivate());
		host.Raise(sink => sink.SlideShowEnd());
		Assert.Equal(1, activated);
		Assert.Equal(1, ended);

		// The last remove unadvises, then releasing the connection point needs Windows COM.
		Assert.Throws<PlatformNotSupportedException>(() => events.SlideShowEnd -= onEnd);
		// The count is 0 although the remove threw, so the unadvise happened before the failing
		// release.
		Assert.Equal(0, host.Connections);
	  }

	  [Fact]
	  public void DisposeUnadvisesEveryHelper()
	  {
		HostApplication host = new HostApplication();
		EApplication_Event events = Connect(host);
		events.PresentationSave += () => { };
		events.SlideShowBegin += () => { };
		// The same event twice still gives two helpers, so Dispose must unadvise three.
		events.SlideShowBegin += () => { };

		((IDisposable) events).Dispose();
		Assert.Equal(0, host.Connections);

		HostApplication dropped = new HostApplication();
		SubscribeAndDrop(dropped);
		// The host holds only the helpers, so the provider is unreachable; collecting and waiting
		// for finalizers runs its Cleanup.
		GC.Collect();
		GC.WaitForPendingFinalizers();
		Assert.Equal(0, dropped.Connections);
	  }

	  /// <summary>
	  /// Adds a handler through a provider that is then left for the collector, never disposed.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining)]
	  private static void SubscribeAndDrop(HostApplication host)
	  {
		// Kept in a non-inlined method, so no reference to the provider is left in the caller once
		// this returns.
		Connect(host).PresentationSave += () => { };
	  }

	  [Fact]
	  public void ConnectionFailuresPropagateAndAttachNothing()
	  {
		TargetInvocationException notContainer = Assert.Throws<TargetInvocationException>(() => Connect(new object()));
		// Activator.CreateInstance wraps the constructor's InvalidCastException in a
		// TargetInvocationException.
		Assert.IsType<InvalidCastException>(notContainer.InnerException);

		EApplication_Event events = Connect(new NoConnectionPoints());
		EApplication_NewPresentationEventHandler handler = () => { };
		COMException noPoint = Assert.Throws<COMException>(() => events.NewPresentation += handler);
		Assert.Equal(unchecked((int) 0x80040200), noPoint.HResult);
		// The failed add attached nothing, so this remove and the Dispose after it pass only if
		// neither throws.
		events.NewPresentation -= handler;
		((IDisposable) events).Dispose();
	  }
	}
}
