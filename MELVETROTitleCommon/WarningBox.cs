using System;
using System.Windows.Forms;
using ExtendedInterface.Localization;

namespace MELVETROTitleCommon
{
	/// <summary>
	/// Shows an error met while loading and asks whether to go on: Yes skips the failed part and
	/// goes on, No stops.
	/// </summary>
	public class WarningBox
	{
		public enum MessageType
		{
			/// <summary>A property or task could not be loaded.</summary>
			Warning,
			/// <summary>A region could not be created.</summary>
			WarningCreation
		}

		private WarningBox()
		{
		}

		public static DialogResult Show(Exception ex, string name)
		{
			return Show(ex, name, MessageType.Warning);
		}

		public static DialogResult Show(Exception ex, string name, MessageType type)
		{
			string question = LocalizationManager.Inst.GetString(typeof(WarningBox),
				type == MessageType.WarningCreation ? "WarningCreationSkip" : "WarningSkip");
			string message = ex.Message + Environment.NewLine + Environment.NewLine + question;
			return MessageBox.Show(message, name, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
		}
	}
}
