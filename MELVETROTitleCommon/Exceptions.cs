using System;

namespace MELVETROTitleCommon
{
	/// <summary>
	/// An error that has already been shown to the user; callers pass it on without showing it
	/// again.
	/// </summary>
	public class ProcessedException : Exception
	{
		public ProcessedException(Exception innerException)
			: base(innerException.Message, innerException)
		{
		}
	}

	/// <summary>
	/// A region's component could not be created. Creating the exception writes its message to the
	/// title log as an error.
	/// </summary>
	public class SLExceptionCreateRegion : Exception
	{
		public SLExceptionCreateRegion(TitleLog titleLog, string message, Exception innerException)
			: base(message, innerException)
		{
			if (titleLog != null)
			{
				titleLog.TraceError(this.Message);
			}
		}
	}
}
