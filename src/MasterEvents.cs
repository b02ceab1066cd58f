using System.Runtime.InteropServices;

namespace PowerPoint
{
	/// <summary>
	/// Outgoing event interface that MasterEvents_SinkHelper implements. It has no events, so it
	/// declares no members.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(true)]
	public interface MasterEvents
	{
	}
}
