using System;
using System.Drawing;
using System.Windows.Forms;
using TPL2TGA.Base;

namespace TPL2TGA
{
	/// <summary>
	/// Shows one file's text, read-only; Utility's file viewer keeps one window per file.
	/// </summary>
	public class formView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxView;
		private string fileName;

		public formView(string fn, string text)
		{
			textBoxView = new System.Windows.Forms.TextBox();
			textBoxView.Multiline = true;
			textBoxView.ReadOnly = true;
			textBoxView.ScrollBars = ScrollBars.Both;
			textBoxView.WordWrap = false;
			textBoxView.Font = new Font(FontFamily.GenericMonospace, 9);
			textBoxView.Dock = DockStyle.Fill;
			this.Controls.Add(textBoxView);
			this.ClientSize = new Size(600, 400);
			this.Icon = formMain.mainIcon;
			this.Closed += new System.EventHandler(this.OnClosed);
			FileName = fn;
			SetText(text);
		}

		public string FileName
		{
			get { return fileName; }
			set
			{
				fileName = value;
				this.Text = value;
			}
		}

		public void SetText(string text)
		{
			// Single "\n" line ends are widened, since the text box breaks lines only on "\r\n".
			textBoxView.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
			textBoxView.Select(0, 0);
		}

		private void OnClosed(object sender, System.EventArgs e)
		{
			// Utility.EndFileShowAll loops until every closed window has removed itself.
			Utility.OnFileShowFormClose(FileName);
		}
	}
}
