// Stand-in for the desktop host application, which is not on these machines. It plays the host's
// side of the COM connection-point protocol for EApplication, so that the library's provider can
// advise and unadvise its sinks and the host's events can be raised on them. It is not the host.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using PowerPoint;

namespace Stubs
{
	/// <summary>
	/// The host's application object: its own connection-point container, with one connection
	/// point, for EApplication.
	/// </summary>
	public sealed class HostApplication : IConnectionPointContainer, IConnectionPoint
	{
	  /// <summary>
	  /// CONNECT_E_NOCONNECTION: no such connection point, or no sink under that cookie.
	  /// </summary>
	  private const int CONNECT_E_NOCONNECTION = unchecked((int) 0x80040200);
	  /// <summary>
	  /// Advised sinks by cookie. Cookies only grow, so the key order is the order of Advise.
	  /// </summary>
	  private SortedDictionary<int, object> m_Sinks = new SortedDictionary<int, object>();
	  /// <summary>
	  /// The last cookie handed out; the first Advise gets 1.
	  /// </summary>
	  private int m_LastCookie;

	  /// <summary>
	  /// Number of sinks advised and not yet unadvised.
	  /// </summary>
	  public int Connections
	  {
		get
		{
		  return this.m_Sinks.Count;
		}
	  }

	  /// <summary>
	  /// Raises an event: calls <paramref name="call" /> on each advised sink, in the order of Advise.
	  /// </summary>
	  public void Raise(Action<EApplication> call)
	  {
		foreach (object sink in this.m_Sinks.Values)
		  call((EApplication) sink);
	  }

	  /// <summary>
	  /// Hands out this object for EApplication's interface id; any other id has no connection point.
	  /// </summary>
	  public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
	  {
		if (riid != typeof(EApplication).GUID)
		  throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
		ppCP = this;
	  }

	  /// <summary>
	  /// Keeps the sink under a new cookie and returns that cookie.
	  /// </summary>
	  public void Advise(object pUnkSink, out int pdwCookie)
	  {
		pdwCookie = ++this.m_LastCookie;
		this.m_Sinks.Add(pdwCookie, pUnkSink);
	  }

	  /// <summary>
	  /// Drops the sink held under the cookie; a cookie not held is an error.
	  /// </summary>
	  public void Unadvise(int dwCookie)
	  {
		if (!this.m_Sinks.Remove(dwCookie))
		  throw new COMException("No sink is advised under this cookie.", CONNECT_E_NOCONNECTION);
	  }

	  /// <summary>
	  /// Not called by the library.
	  /// </summary>
	  public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
	  {
		throw new NotImplementedException();
	  }

	  public void GetConnectionInterface(out Guid pIID)
	  {
		throw new NotImplementedException();
	  }

	  public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
	  {
		throw new NotImplementedException();
	  }

	  public void EnumConnections(out IEnumConnections ppEnum)
	  {
		throw new NotImplementedException();
	  }
	}
}
