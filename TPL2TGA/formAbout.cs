/*
 * Builds the About dialog in code: a centered label shows the executing assembly's name and
 * version, the caption shows its name, and the icon comes from the main form's static icon; the
 * fixed border and the missing maximize and minimize boxes keep its size.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TPL2TGA
{
	/// <summary>
	/// The About box: the program's name and version; OK closes it.
	/// </summary>
	public class formAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button buttonOk;

		public formAbout()
		{
			AssemblyName an = Assembly.GetExecutingAssembly().GetName();
			labelName = new System.Windows.Forms.Label();
			labelName.Text = an.Name + " " + an.Version.ToString();
			labelName.TextAlign = ContentAlignment.MiddleCenter;
			labelName.SetBounds(10, 10, 260, 40);
			buttonOk = new System.Windows.Forms.Button();
			buttonOk.Text = "OK";
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.SetBounds(100, 60, 80, 25);
			this.Controls.Add(labelName);
			this.Controls.Add(buttonOk);
			this.AcceptButton = buttonOk;
			// As both the accept and the cancel button, OK makes Enter and Esc close the dialog
			// with DialogResult.OK.
			this.CancelButton = buttonOk;
			this.ClientSize = new Size(280, 95);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = an.Name;
			this.Icon = formMain.mainIcon;
		}
	}
}
