/*
 * Defines exceptions that write their message to a TitleLog as soon as they are built, and a
 * static helper that shows error message boxes. Each exception passes its arguments to the
 * framework base constructor and then, when a log is given, traces the finished Message. The
 * out-of-range exception traces it as a warning and the others as errors; a null log only skips
 * tracing. Error cannot be created, and its Show overloads all lead to the one that fills in a
 * caption and cuts long text before calling MessageBox.
 */
namespace MELVETROTitleCommon
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Resources;
	using System.Xml; 

    public class SLArgumentOutOfRangeException : System.ArgumentOutOfRangeException
    {
        /// <summary>
        /// Traced as a warning, not an error. By this point the base class has built Message, so
        /// the trace includes the parameter name and, when it is not null, the actual value.
        /// </summary>
        public SLArgumentOutOfRangeException(TitleLog titleLog, string paramName, object actualValue, string message)
            : base(paramName, actualValue, message)
        {
            if (titleLog != null)
            {
                titleLog.TraceWarning(this.Message);
            }  
        }
    }

	/// <summary>
	/// Exception occured during title class operation 
	/// </summary>
	public class SLArgumentException: System.ArgumentException
	{
		public SLArgumentException(TitleLog titleLog, string message): base(message)
		{
            if(titleLog != null)
            {
               titleLog.TraceError(this.Message); 
            }   
		}
		public SLArgumentException(TitleLog titleLog, string message, string paramName): base(message, paramName)
		{
            if (titleLog != null)
            {
                titleLog.TraceError(this.Message);
            }  
		}
	}

    /// <summary>
    /// Error processing XML document 
    /// </summary>
    public class SLXmlException : System.Xml.XmlException
    {
        public SLXmlException(TitleLog titleLog, string message, Exception innerException, int lineNumber, int linePosition): 
                    base(message, innerException, lineNumber, linePosition) 
	    {
            // Stored in the protected field, where subclasses can read it after construction.
            _titleLog = titleLog; 

            if (_titleLog != null) 
            {
               _titleLog.TraceError(this.Message); 
            }           
	    }

        /// <summary>
        /// Wraps a reader exception and reuses its message as this one's text. The position is
        /// passed as 0, 0 and is not copied from the inner exception.
        /// </summary>
        public SLXmlException(TitleLog titleLog, XmlException innerException) :
            this(titleLog, innerException.Message, innerException, 0, 0)
        {}

        public SLXmlException(TitleLog titleLog, string message) : base(message)
        {
            _titleLog = titleLog;

            if (_titleLog != null)
            {
                _titleLog.TraceError(this.Message);
            }
        }

        protected TitleLog _titleLog;
    }

	public class Error
	{
		#region Private fields
        /// <summary>
        /// Most lines a message box shows. It is also the piece count passed to Split.
        /// </summary>
        private const int maxLines = 50;
        #endregion 

		#region Constructors
		private Error()
		{
		}
		#endregion
 		
		#region Public methods
		/// <summary>
		/// Shows exception message  
		/// </summary>
		/// <param name="ex">An instance of System.Exception with description of occured error</param>
        [Conditional("DEBUG")]
        public static void DebugShow(Exception ex, string caption)
        {
            // Calls to this method are dropped from builds that lack the DEBUG symbol, so only
            // debug builds show the box.
            Error.Show(ex, caption); 
        }

        public static DialogResult Show(string message, string caption, MessageBoxButtons buttons)
        {
            // A null or empty caption falls back to the literal text Error.
            caption = caption != null && caption != String.Empty ? caption : "Error" ;


            // Splits on both '\r' and '\n' and drops empty pieces. With a count of 50, the 50th
            // piece holds all the remaining text.
            string[] messageLines = message.Split(Environment.NewLine.ToCharArray(), maxLines, StringSplitOptions.RemoveEmptyEntries);

            // An 80-line message splits into 50 pieces: 49 lines plus the remainder, which becomes
            // "...". Any message that reaches 50 pieces is rebuilt without blank lines. A shorter
            // message is shown unchanged, blank lines included.
            if (messageLines.Length == maxLines)
            {
                messageLines[maxLines - 1] = "...";
                message = String.Join(Environment.NewLine, messageLines);
            }

            return MessageBox.Show(message, caption, buttons, MessageBoxIcon.Error);
        }

        public static DialogResult Show(string message, string caption)
        {
            return Error.Show(message, caption, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string message)
        {
            return Error.Show(message, null);
        }

        public static DialogResult Show(Exception ex)
        {
            // The exception's Source is the caption. If it is null or empty, the caption falls
            // through to Error.
            return Error.Show(ex, ex.Source);
        }

        public static DialogResult Show(Exception ex, string caption)
        {
            caption = caption != null && caption != String.Empty ? caption : ex.Source;

            string message = ex.Message;

            return Error.Show(message, caption);
        }
        #endregion
	}
}
