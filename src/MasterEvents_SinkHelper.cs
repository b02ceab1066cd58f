/*
 * COM-visible, hidden sink for MasterEvents that holds only a connection cookie, which starts at
 * zero.
 */
using System.Runtime.InteropServices;

namespace PowerPoint
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public sealed class MasterEvents_SinkHelper : MasterEvents
	{
	  public int m_dwCookie;

	  internal MasterEvents_SinkHelper()
	  {
		this.m_dwCookie = 0;
	  }
	}
}
