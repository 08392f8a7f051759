// Stand-in for the host's log type library SLLogTypeLib (COM interop): the logging interface that
// the title log hands its messages to, with the members the code calls.
using System.Runtime.InteropServices;

namespace SLLogTypeLib
{
	/// <summary>The host's log: takes warnings and errors, each with the name of its source.</summary>
	[Guid("7A3C1E52-4B1D-4F0A-9E61-2C5B8D0F7A11"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLLogging
	{
		void TraceWarning([MarshalAs(UnmanagedType.BStr)] string source, [MarshalAs(UnmanagedType.BStr)] string message);
		void TraceError([MarshalAs(UnmanagedType.BStr)] string source, [MarshalAs(UnmanagedType.BStr)] string message);
	}
}
