using System;
using SLLogTypeLib;

namespace MELVETROTitleCommon
{
	/// <summary>
	/// Hands warnings and errors to the host's log, under the name of the object that writes them.
	/// Without a log set, messages are dropped.
	/// </summary>
	public class TitleLog
	{
		private ISLLogging _logging = null;
		private string _name = string.Empty;

		public ISLLogging ISLLogging
		{
			get { return _logging; }
		}

		/// <summary>
		/// An object that is not the host's log interface (or null) leaves no log set.
		/// </summary>
		public void SetLogObject(object iUnknown, string name)
		{
			_logging = iUnknown as ISLLogging;
			_name = name;
		}

		public void ClearLogObject()
		{
			_logging = null;
		}

		public void TraceWarning(string message)
		{
			if (_logging != null)
				_logging.TraceWarning(_name, message);
		}

		public void TraceError(string message)
		{
			if (_logging != null)
				_logging.TraceError(_name, message);
		}
	}
}
