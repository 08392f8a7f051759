/*
 * A settings dialog that copies a TPL2TGA.Base.Settings object into its controls and writes the
 * controls back into a Settings object on request. The constructor keeps the passed settings,
 * builds the controls, then calls InitSettings, which fills three folder paths, a title path and
 * two parallel groups of per-text fields from Texts[0] and Texts[1]. ApplySettings is the reverse
 * mapping, but it writes into whichever Settings instance the caller passes. The bActive flag is
 * cleared while InitSettings fills the controls and set again before the two picture-name previews
 * are refreshed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TPL2TGA.DoubleTitles {
	public partial class formSettings : System.Windows.Forms.Form {
		private System.Windows.Forms.TextBox textBoxBegin;
		private System.Windows.Forms.Button buttonBrowseBegin;
		private System.Windows.Forms.GroupBox groupBoxWork;
		private System.Windows.Forms.TextBox textBoxWork;
		private System.Windows.Forms.Button buttonBrowseWork;
		private System.Windows.Forms.TabControl tabControlWork;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxEnd;
		private System.Windows.Forms.Button buttonEnd;
		private System.Windows.Forms.Button buttonStyleFile1;
		private System.Windows.Forms.TextBox textBoxStyle1;
		private System.Windows.Forms.GroupBox groupBoxPictureName1;
		private System.Windows.Forms.ComboBox comboBoxDate1;
		private System.Windows.Forms.TextBox textBoxResult1;
		private System.Windows.Forms.TextBox textBoxPrefix1;
		private System.Windows.Forms.ComboBox comboBoxNum1;
		private System.Windows.Forms.TextBox textBoxPostfix1;
		private System.Windows.Forms.TextBox textBoxRegion1;
		private System.Windows.Forms.Button buttonRegionFile1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button buttonStyleFile2;
		private System.Windows.Forms.TextBox textBoxStyle2;

		private System.Windows.Forms.GroupBox groupBoxPictureName2;
		private System.Windows.Forms.ComboBox comboBoxDate2;
		private System.Windows.Forms.TextBox textBoxResult2;
		private System.Windows.Forms.TextBox textBoxPrefix2;
		private System.Windows.Forms.ComboBox comboBoxNum2;
		private System.Windows.Forms.TextBox textBoxPostfix2;
		private System.Windows.Forms.TextBox textBoxRegion2;
		private System.Windows.Forms.Button buttonRegionFile2;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Source read by InitSettings; ApplySettings writes to its own argument instead of this
		/// field.
		/// </summary>
		private TPL2TGA.Base.Settings sRef;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBoxTemplate1;
		/// <summary>
		/// Cleared at the start of InitSettings and set to true only after both text groups are
		/// filled.
		/// </summary>
		private bool bActive;
		private System.Windows.Forms.ComboBox comboBoxTemplate2;
		/// <summary>
		/// Created empty in the constructor, before the controls are built.
		/// </summary>
		public TPL2TGA.Base.Template Work;
		private System.Windows.Forms.Button buttonClearBegin;
		private System.Windows.Forms.Button buttonClearEnd;
		private System.Windows.Forms.Button buttonCopyFromText1;
		private System.Windows.Forms.Button buttonCopyFromText2;
		private System.Windows.Forms.Button buttonBrowseFrwTitle;
		private System.Windows.Forms.TextBox textBoxFrwTitle;
		private System.Windows.Forms.GroupBox groupBoxBegin;
		private System.Windows.Forms.Button buttonViewBegin;
		private System.Windows.Forms.Button buttonViewWork;
		private System.Windows.Forms.GroupBox groupBoxEnd;
		private System.Windows.Forms.Button buttonViewEnd;
		private System.Windows.Forms.GroupBox groupBoxFrwTitle;
		private System.Windows.Forms.ComboBox comboBoxType1;
		private System.Windows.Forms.ComboBox comboBoxType2;
		private System.Windows.Forms.Label labelStyle1;
		private System.Windows.Forms.Label labelPostfix1;
		private System.Windows.Forms.Label labelNum1;
		private System.Windows.Forms.Label labelDate1;
		private System.Windows.Forms.Label labelPrefix1;
		private System.Windows.Forms.Label labelRegion1;
		private System.Windows.Forms.Label labelStyle2;
		private System.Windows.Forms.Label labelRegion2;
		private System.Windows.Forms.Label labelPattern2;
		private System.Windows.Forms.Label labelPostfix2;
		private System.Windows.Forms.Label labelNum2;
		private System.Windows.Forms.Label labelDate2;
		private System.Windows.Forms.Label labelPrefix2;
		private System.Windows.Forms.GroupBox groupBoxTitleType1;
		private System.Windows.Forms.GroupBox groupBoxTitleType2;
		public bool Applied;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run before InitSettings, because InitSettings assigns to
		/// controls that do not exist until then.
		/// </summary>
		public formSettings(TPL2TGA.Base.Settings s) {
			Work = new TPL2TGA.Base.Template();
			sRef = s;
			Applied = false;
			InitializeComponent();
			InitSettings();
		}

		public void InitSettings() {
			bActive = false;
			textBoxBegin.Text = sRef.Begin;
			// The handler is called directly with null arguments so it runs even when the assigned
			// text equals the current text, in which case no TextChanged event would fire; it must
			// therefore accept a null sender and null event args.
			textBoxBegin_TextChanged(null, null);
			textBoxWork.Text = sRef.Work;
			textBoxWork_TextChanged(null, null);
			textBoxEnd.Text = sRef.End;
			textBoxEnd_TextChanged(null, null);
			textBoxFrwTitle.Text = sRef.FrwTitle;
			// Texts must hold at least two entries; index 0 feeds the first group of controls and
			// index 1 the second.
			TPL2TGA.Base.Settings.TextInfo ti = sRef.Texts[0];
			textBoxPrefix1.Text = ti.prefix;
			textBoxPostfix1.Text = ti.postfix;
			comboBoxDate1.SelectedIndex = ti.date;
			// ciphers is a digit count, and the list is indexed as if item i were one character
			// longer than item i-1. So the index is the count minus the first item's length: with
			// a one-character first item and ciphers = 3, i = 2. A count outside the list falls
			// back to index 0.
			int i = ti.ciphers - comboBoxNum1.Items[0].ToString().Length;
			if ((i >= 0) && (i < comboBoxNum1.Items.Count)) {
				comboBoxNum1.SelectedIndex = i;
			} else {
				comboBoxNum1.SelectedIndex = 0;
			}
			comboBoxType1.SelectedIndex = ti.type;
			textBoxRegion1.Text = ti.region;
			textBoxStyle1.Text = ti.style;

			ti = sRef.Texts[1];
			textBoxPrefix2.Text = ti.prefix;
			textBoxPostfix2.Text = ti.postfix;
			comboBoxDate2.SelectedIndex = ti.date;
			i = ti.ciphers - comboBoxNum2.Items[0].ToString().Length;
			if ((i >= 0) && (i < comboBoxNum2.Items.Count)) {
				comboBoxNum2.SelectedIndex = i;
			} else {
				comboBoxNum2.SelectedIndex = 0;
			}
			textBoxRegion2.Text = ti.region;
			textBoxStyle2.Text = ti.style;
			comboBoxType2.SelectedIndex = ti.type;

			// Set before the previews are rebuilt, so they are computed once from the fully loaded
			// values rather than during partial loading.
			bActive = true;
			UpdatePictureNameResult1();
			UpdatePictureNameResult2();

			// The template lists are filled first; the saved template is then restored by its name
			// through Text rather than by index.
			SetTemplates();
			comboBoxTemplate1.Text = sRef.Texts[0].template;
			comboBoxTemplate2.Text = sRef.Texts[1].template;

			UpdateOk();
		}

		/// <summary>
		/// Copies every field InitSettings loads back into s, including each group's template name.
		/// </summary>
		public void ApplySettings(TPL2TGA.Base.Settings s) {
			s.Begin = textBoxBegin.Text;
			s.Work = textBoxWork.Text;
			s.End = textBoxEnd.Text;
			s.FrwTitle = textBoxFrwTitle.Text;
			TPL2TGA.Base.Settings.TextInfo ti = s.Texts[0];
			ti.prefix = textBoxPrefix1.Text;
			ti.postfix = textBoxPostfix1.Text;
			ti.date = comboBoxDate1.SelectedIndex;
			// Stores the length of the selected item, the inverse of the index mapping in
			// InitSettings: an item "000" gives ciphers = 3.
			ti.ciphers = comboBoxNum1.Text.Length;
			ti.region = textBoxRegion1.Text;
			ti.style = textBoxStyle1.Text;
			ti.template = comboBoxTemplate1.Text;
			ti.type = comboBoxType1.SelectedIndex;

			ti = s.Texts[1];
			ti.prefix = textBoxPrefix2.Text;
			ti.postfix = textBoxPostfix2.Text;
			ti.date = comboBoxDate2.SelectedIndex;
			ti.ciphers = comboBoxNum2.Text.Length;
			ti.region = textBoxRegion2.Text;
			ti.style = textBoxStyle2.Text;
			ti.template = comboBoxTemplate2.Text;
			ti.type = comboBoxType2.SelectedIndex;
		}

		private void UpdateOk() {}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are released only on an explicit Dispose call (disposing is true),
			// not when the method runs from finalization.
			if( disposing )	{
				if (components != null) 	{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
