using System;
using System.Runtime.InteropServices;
using PowerPoint;
using Stubs;

namespace Example
{
	/// <summary>
	/// Subscribes handlers to a few of the host's events and shows which of them arrive.
	/// </summary>
	public static class Program
	{
	  public static void Main()
	  {
		HostApplication host = new HostApplication();
		// What .NET does for a COM object: create the provider named by the event interface.
		ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute) Attribute.GetCustomAttribute(typeof(EApplication_Event), typeof(ComEventInterfaceAttribute));
		EApplication_Event events = (EApplication_Event) Activator.CreateInstance(attribute.EventProvider, host);

		EApplication_PresentationOpenEventHandler onOpen = () => Console.WriteLine("PresentationOpen reached its handler");
		events.PresentationOpen += onOpen;
		events.SlideShowBegin += () => Console.WriteLine("SlideShowBegin reached its handler");
		events.WindowActivate += () => Console.WriteLine("WindowActivate reached its handler");
		Console.WriteLine("Host raises PresentationOpen, SlideShowBegin and WindowActivate:");
		host.Raise(sink => sink.PresentationOpen());
		host.Raise(sink => sink.SlideShowBegin());
		host.Raise(sink => sink.WindowActivate());

		events.PresentationOpen -= onOpen;
		Console.WriteLine("After removing the PresentationOpen handler, the host raises the same events:");
		host.Raise(sink => sink.PresentationOpen());
		host.Raise(sink => sink.SlideShowBegin());
		host.Raise(sink => sink.WindowActivate());

		((IDisposable) events).Dispose();
		Console.WriteLine("After Dispose, the host holds " + host.Connections + " connections");
	  }
	}
}
