// Stand-in for the playout host's log (its SLLogTypeLib.ISLLogging object): writes each message to
// standard error.
using System;
using SLLogTypeLib;

namespace HostStandIns
{
	public class HostLog : ISLLogging
	{
		public void TraceWarning(string source, string message)
		{
			Console.Error.WriteLine("warning [" + source + "]: " + message);
		}

		public void TraceError(string source, string message)
		{
			Console.Error.WriteLine("error [" + source + "]: " + message);
		}
	}
}
