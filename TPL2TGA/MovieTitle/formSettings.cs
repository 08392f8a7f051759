/*
 * A modal settings dialog that loads the first text entry, the first movie entry and several file
 * paths from the caller's Settings into controls, and writes them back only when OK passes
 * validation. The constructor stores the caller's object, builds the controls and calls
 * InitSettings, which fills every field and then lists template entries read through the Work
 * template. Edits to the prefix, date, digit and postfix fields rebuild a sample file name, gated
 * by bActive so this waits until loading is done. OK copies the controls into a clone with
 * ApplySettings, validates that clone and only then applies the same values to the caller's
 * object. Closing the dialog ends every file view opened from it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TPL2TGA.MovieTitle
{
  /// <summary>
  /// Settings dialog. It edits a copy of the settings, and the caller's settings object changes
  /// only after validation passes; Applied then becomes true.
  /// </summary>
  public class formSettings : System.Windows.Forms.Form
  {
    private System.Windows.Forms.GroupBox groupBoxWork;
    private System.Windows.Forms.TextBox textBoxWork;
    private System.Windows.Forms.Button buttonBrowseWork;
    private System.Windows.Forms.TabControl tabControlWork;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.GroupBox groupBoxPictureName1;
    private System.Windows.Forms.ComboBox comboBoxDate1;
    private System.Windows.Forms.TextBox textBoxResult1;
    private System.Windows.Forms.TextBox textBoxPrefix1;
    private System.Windows.Forms.ComboBox comboBoxNum1;
    private System.Windows.Forms.TextBox textBoxPostfix1;
    private System.Windows.Forms.TabPage tabPage2;
      
    /// <summary>
    /// The caller's Settings object. ApplySettings writes to it only from OK, but the Begin and End
    /// browse handlers update its pathAir at once.
    /// </summary>
    private TPL2TGA.Base.Settings sRef;
    private System.Windows.Forms.ComboBox comboBoxTemplate1;
    /// <summary>
    /// False while InitSettings loads fields. UpdatePictureNameResult1 returns at once until it is
    /// true.
    /// </summary>
    private bool bActive;
    private System.Windows.Forms.ComboBox comboBoxTemplate2;
    /// <summary>
    /// Template read from the path in textBoxWork. SetTemplates points it at that path, and the
    /// movie combo index is looked up in it by ApplySettings and
    /// comboBoxTemplate2_SelectedIndexChanged.
    /// </summary>
    public TPL2TGA.Base.Template Work;
    private System.Windows.Forms.Button buttonBrowseFolder2;
    private System.Windows.Forms.TextBox textBoxFolder2;
    private System.Windows.Forms.GroupBox groupBoxBegin;
    private System.Windows.Forms.Button buttonViewBegin;
    private System.Windows.Forms.TextBox textBoxBegin;
    private System.Windows.Forms.Button buttonClearBegin;
    private System.Windows.Forms.Button buttonBrowseBegin;
    private System.Windows.Forms.Button buttonViewWork;
    private System.Windows.Forms.GroupBox groupBoxFolder;
    private System.Windows.Forms.GroupBox groupBoxFrwTitle;
    private System.Windows.Forms.TextBox textBoxFrwTitle;
    private System.Windows.Forms.Button buttonBrowseFrwTitle;
    private System.Windows.Forms.GroupBox groupBoxEnd;
    private System.Windows.Forms.TextBox textBoxEnd;
    private System.Windows.Forms.Button buttonViewEnd;
    private System.Windows.Forms.Button buttonClearEnd;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.TextBox textBoxStyle1;
    private System.Windows.Forms.TextBox textBoxRegion1;
    private System.Windows.Forms.Button buttonRegionFile1;
    private System.Windows.Forms.Button buttonStyleFile1;
    /// <summary>
    /// Read by Module.ChangeSettings after ShowDialog returns. It decides whether settings are
    /// saved.
    /// </summary>
    public  bool Applied;
    private System.Windows.Forms.Button buttonBrowseEnd;
    private System.Windows.Forms.ComboBox comboBoxType1;
    private System.Windows.Forms.Label labelNoWait;
    private System.Windows.Forms.Label labelCrossfade;
    private System.Windows.Forms.Button buttonClearBaseFolder2;
    private const string AIR_FILES = "AIR Files(*.air)|*.air";
    private System.Windows.Forms.Label labelStyle1;
    private System.Windows.Forms.Label labelRegion1;
    private System.Windows.Forms.Label labelPattern1;
    private System.Windows.Forms.Label labelPostfix1;
    private System.Windows.Forms.Label labelNum1;
    private System.Windows.Forms.Label labelDate1;
    private System.Windows.Forms.Label labelPrefix1;
    private System.Windows.Forms.GroupBox groupBoxParameters;
    private System.Windows.Forms.GroupBox groupBoxTitleType1;
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Work and sRef are assigned before InitSettings runs, because InitSettings reads sRef and
    /// SetTemplates uses Work. InitializeComponent must come first so the controls exist.
    /// </summary>
    public formSettings(TPL2TGA.Base.Settings s)
    {
        Work = new TPL2TGA.Base.Template();
        sRef = s;
        Applied = false;

      //
      // Windows フォーム デザイナ サポートに必要です。
      //
      InitializeComponent();
      InitSettings();
    }

    public void InitSettings()
    {
      // Keeps UpdatePictureNameResult1 from running while fields are filled one by one, which
      // would raise change events on half-loaded values.
      bActive = false;

      textBoxBegin.Text = sRef.Begin;
      // Called directly because assigning the same text raises no TextChanged, and the Clear/View
      // buttons must still match the loaded value.
      textBoxBegin_TextChanged(null, null);

      textBoxWork.Text = sRef.Work;
      textBoxWork_TextChanged(null, null);

      textBoxEnd.Text = sRef.End;
      textBoxEnd_TextChanged(null, null);

      textBoxFrwTitle.Text = sRef.FrwTitle;

      TPL2TGA.Base.Settings.TextInfo ti = sRef.Texts[0];

      textBoxPrefix1.Text = ti.prefix;
      textBoxPostfix1.Text = ti.postfix;
      // The stored date is used directly as the item index. The combo holds ten items, so the
      // valid values are 0 to 9.
      comboBoxDate1.SelectedIndex = ti.date;

      // Index is the digit count beyond the length of the first item. If the first item has 1
      // character and ciphers is 3, index 2 is picked. Out-of-range counts fall back to index 0.
      int numIndex = ti.ciphers - comboBoxNum1.Items[0].ToString().Length;
      if((0<=numIndex) && (numIndex<comboBoxNum1.Items.Count))
      {
        comboBoxNum1.SelectedIndex = numIndex;
      }
      else
      {
        comboBoxNum1.SelectedIndex = 0;
      }
      textBoxRegion1.Text = ti.region;
      textBoxStyle1.Text = ti.style;
      // There are three type items, so the valid values are 0 to 2.
      comboBoxType1.SelectedIndex = ti.type;

      TPL2TGA.Base.Settings.MovieInfo mi = sRef.Movies[0];
      textBoxFolder2.Text = mi.basePath;
      // Kept by hand because this box has no TextChanged handler; the browse and clear buttons
      // update it too.
      buttonClearBaseFolder2.Enabled = "" != textBoxFolder2.Text;
            
      bActive = true;

      // Runs only after bActive is set, so the preview is built once from the fully loaded fields.
      UpdatePictureNameResult1();
      SetTemplates();
      // Must follow SetTemplates, which clears both lists and selects the first entry. Setting the
      // saved names afterwards reselects them.
      comboBoxTemplate1.Text = ti.template;
      comboBoxTemplate2.Text = mi.template;
      UpdateOk();
    }

    /// <summary>
    /// Copies control values into the given object's first text and movie entries and its path
    /// fields. buttonOk_Click calls it twice, on a clone and then on sRef, so it must not depend on
    /// state it changes itself.
    /// </summary>
    public void ApplySettings(TPL2TGA.Base.Settings s)
    {
      s.Begin = textBoxBegin.Text;
      s.Work = textBoxWork.Text;
      s.End = textBoxEnd.Text;
      s.FrwTitle = textBoxFrwTitle.Text;

      TPL2TGA.Base.Settings.TextInfo ti = s.Texts[0];

      ti.prefix = textBoxPrefix1.Text;
      ti.postfix = textBoxPostfix1.Text;
      // Stored as the item index, which matches how InitSettings reads it back.
      ti.date = comboBoxDate1.SelectedIndex;
      // Stores the digit count as the length of the chosen item's text, the inverse of the index
      // mapping in InitSettings.
      ti.ciphers = comboBoxNum1.Text.Length;
      ti.region = textBoxRegion1.Text;
      ti.style = textBoxStyle1.Text;

      // comboBoxTemplate1 keeps the default DropDown style, so this can be text the user typed
      // rather than a listed entry.
      ti.template = comboBoxTemplate1.Text;
      ti.type = comboBoxType1.SelectedIndex;

      // A null result keeps the existing Movies[0] entry. Otherwise it is replaced by a copy of
      // the template's entry.
      TPL2TGA.Base.Settings.MovieInfo ml = Work.GetMovieWordByIndex(comboBoxTemplate2.SelectedIndex);

      if(null != ml)
      {
        s.Movies[0] = new TPL2TGA.Base.Settings.MovieInfo(ml);
      }

      // Set after the replacement above, or the chosen folder would be overwritten by the copied
      // entry.
      s.Movies[0].basePath = textBoxFolder2.Text;
    }

    private void UpdateOk()
    {
    }

    /// <summary>
    /// Disposes the designer component container before the base form cleanup.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
#region Windows フォーム デザイナで生成されたコード 
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで修正しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(formSettings));
      this.groupBoxWork = new System.Windows.Forms.GroupBox();
      this.buttonViewWork = new System.Windows.Forms.Button();
      this.tabControlWork = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.comboBoxType1 = new System.Windows.Forms.ComboBox();
      this.labelStyle1 = new System.Windows.Forms.Label();
      this.labelRegion1 = new System.Windows.Forms.Label();
      this.textBoxStyle1 = new System.Windows.Forms.TextBox();
      this.textBoxRegion1 = new System.Windows.Forms.TextBox();
      this.buttonRegionFile1 = new System.Windows.Forms.Button();
      this.buttonStyleFile1 = new System.Windows.Forms.Button();
      this.comboBoxTemplate1 = new System.Windows.Forms.ComboBox();
      this.labelPattern1 = new System.Windows.Forms.Label();
      this.groupBoxPictureName1 = new System.Windows.Forms.GroupBox();
      this.comboBoxDate1 = new System.Windows.Forms.ComboBox();
      this.textBoxResult1 = new System.Windows.Forms.TextBox();
      this.textBoxPrefix1 = new System.Windows.Forms.TextBox();
      this.labelPostfix1 = new System.Windows.Forms.Label();
      this.labelNum1 = new System.Windows.Forms.Label();
      this.labelDate1 = new System.Windows.Forms.Label();
      this.labelPrefix1 = new System.Windows.Forms.Label();
      this.comboBoxNum1 = new System.Windows.Forms.ComboBox();
      this.textBoxPostfix1 = new System.Windows.Forms.TextBox();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.groupBoxParameters = new System.Windows.Forms.GroupBox();
      this.labelCrossfade = new System.Windows.Forms.Label();
      this.labelNoWait = new System.Windows.Forms.Label();
      this.comboBoxTemplate2 = new System.Windows.Forms.ComboBox();
      this.groupBoxFolder = new System.Windows.Forms.GroupBox();
      this.textBoxFolder2 = new System.Windows.Forms.TextBox();
      this.buttonBrowseFolder2 = new System.Windows.Forms.Button();
      this.buttonClearBaseFolder2 = new System.Windows.Forms.Button();
      this.textBoxWork = new System.Windows.Forms.TextBox();
      this.buttonBrowseWork = new System.Windows.Forms.Button();
      this.groupBoxBegin = new System.Windows.Forms.GroupBox();
      this.buttonViewBegin = new System.Windows.Forms.Button();
      this.textBoxBegin = new System.Windows.Forms.TextBox();
      this.buttonClearBegin = new System.Windows.Forms.Button();
      this.buttonBrowseBegin = new System.Windows.Forms.Button();
      this.groupBoxFrwTitle = new System.Windows.Forms.GroupBox();
      this.textBoxFrwTitle = new System.Windows.Forms.TextBox();
      this.buttonBrowseFrwTitle = new System.Windows.Forms.Button();
      this.groupBoxEnd = new System.Windows.Forms.GroupBox();
      this.textBoxEnd = new System.Windows.Forms.TextBox();
      this.buttonViewEnd = new System.Windows.Forms.Button();
      this.buttonClearEnd = new System.Windows.Forms.Button();
      this.buttonBrowseEnd = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOk = new System.Windows.Forms.Button();
      this.groupBoxTitleType1 = new System.Windows.Forms.GroupBox();
	  this.groupBoxWork.SuspendLayout();
      this.tabControlWork.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBoxPictureName1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBoxParameters.SuspendLayout();
      this.groupBoxFolder.SuspendLayout();
      this.groupBoxBegin.SuspendLayout();
      this.groupBoxFrwTitle.SuspendLayout();
      this.groupBoxEnd.SuspendLayout();
	  this.groupBoxTitleType1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxWork
			// 
			this.groupBoxWork.AccessibleDescription = resources.GetString("groupBoxWork.AccessibleDescription");
			this.groupBoxWork.AccessibleName = resources.GetString("groupBoxWork.AccessibleName");
			this.groupBoxWork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxWork.Anchor")));
			this.groupBoxWork.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxWork.BackgroundImage")));
			this.groupBoxWork.Controls.Add(this.buttonViewWork);
			this.groupBoxWork.Controls.Add(this.tabControlWork);
			this.groupBoxWork.Controls.Add(this.textBoxWork);
			this.groupBoxWork.Controls.Add(this.buttonBrowseWork);
			this.groupBoxWork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxWork.Dock")));
			this.groupBoxWork.Enabled = ((bool)(resources.GetObject("groupBoxWork.Enabled")));
			this.groupBoxWork.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxWork.Font")));
			this.groupBoxWork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxWork.ImeMode")));
			this.groupBoxWork.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxWork.Location")));
			this.groupBoxWork.Name = "groupBoxWork";
			this.groupBoxWork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxWork.RightToLeft")));
			this.groupBoxWork.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxWork.Size")));
			this.groupBoxWork.TabIndex = ((int)(resources.GetObject("groupBoxWork.TabIndex")));
			this.groupBoxWork.TabStop = false;
			this.groupBoxWork.Text = resources.GetString("groupBoxWork.Text");
			this.groupBoxWork.Visible = ((bool)(resources.GetObject("groupBoxWork.Visible")));
			// 
			// buttonViewWork
			// 
			this.buttonViewWork.AccessibleDescription = resources.GetString("buttonViewWork.AccessibleDescription");
			this.buttonViewWork.AccessibleName = resources.GetString("buttonViewWork.AccessibleName");
			this.buttonViewWork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonViewWork.Anchor")));
			this.buttonViewWork.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonViewWork.BackgroundImage")));
			this.buttonViewWork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonViewWork.Dock")));
			this.buttonViewWork.Enabled = ((bool)(resources.GetObject("buttonViewWork.Enabled")));
			this.buttonViewWork.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonViewWork.FlatStyle")));
			this.buttonViewWork.Font = ((System.Drawing.Font)(resources.GetObject("buttonViewWork.Font")));
			this.buttonViewWork.Image = ((System.Drawing.Image)(resources.GetObject("buttonViewWork.Image")));
			this.buttonViewWork.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonViewWork.ImageAlign")));
			this.buttonViewWork.ImageIndex = ((int)(resources.GetObject("buttonViewWork.ImageIndex")));
			this.buttonViewWork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonViewWork.ImeMode")));
			this.buttonViewWork.Location = ((System.Drawing.Point)(resources.GetObject("buttonViewWork.Location")));
			this.buttonViewWork.Name = "buttonViewWork";
			this.buttonViewWork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonViewWork.RightToLeft")));
			this.buttonViewWork.Size = ((System.Drawing.Size)(resources.GetObject("buttonViewWork.Size")));
			this.buttonViewWork.TabIndex = ((int)(resources.GetObject("buttonViewWork.TabIndex")));
			this.buttonViewWork.Text = resources.GetString("buttonViewWork.Text");
			this.buttonViewWork.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonViewWork.TextAlign")));
			this.buttonViewWork.Visible = ((bool)(resources.GetObject("buttonViewWork.Visible")));
			this.buttonViewWork.Click += new System.EventHandler(this.buttonViewWork_Click);
			// 
			// tabControlWork
			// 
			this.tabControlWork.AccessibleDescription = resources.GetString("tabControlWork.AccessibleDescription");
			this.tabControlWork.AccessibleName = resources.GetString("tabControlWork.AccessibleName");
			this.tabControlWork.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControlWork.Alignment")));
			this.tabControlWork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlWork.Anchor")));
			this.tabControlWork.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControlWork.Appearance")));
			this.tabControlWork.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControlWork.BackgroundImage")));
			this.tabControlWork.Controls.Add(this.tabPage1);
			this.tabControlWork.Controls.Add(this.tabPage2);
			this.tabControlWork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlWork.Dock")));
			this.tabControlWork.Enabled = ((bool)(resources.GetObject("tabControlWork.Enabled")));
			this.tabControlWork.Font = ((System.Drawing.Font)(resources.GetObject("tabControlWork.Font")));
			this.tabControlWork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlWork.ImeMode")));
			this.tabControlWork.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControlWork.ItemSize")));
			this.tabControlWork.Location = ((System.Drawing.Point)(resources.GetObject("tabControlWork.Location")));
			this.tabControlWork.Name = "tabControlWork";
			this.tabControlWork.Padding = ((System.Drawing.Point)(resources.GetObject("tabControlWork.Padding")));
			this.tabControlWork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlWork.RightToLeft")));
			this.tabControlWork.SelectedIndex = 0;
			this.tabControlWork.ShowToolTips = ((bool)(resources.GetObject("tabControlWork.ShowToolTips")));
			this.tabControlWork.Size = ((System.Drawing.Size)(resources.GetObject("tabControlWork.Size")));
			this.tabControlWork.TabIndex = ((int)(resources.GetObject("tabControlWork.TabIndex")));
			this.tabControlWork.Text = resources.GetString("tabControlWork.Text");
			this.tabControlWork.Visible = ((bool)(resources.GetObject("tabControlWork.Visible")));
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleDescription = resources.GetString("tabPage1.AccessibleDescription");
			this.tabPage1.AccessibleName = resources.GetString("tabPage1.AccessibleName");
			this.tabPage1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPage1.Anchor")));
			this.tabPage1.AutoScroll = ((bool)(resources.GetObject("tabPage1.AutoScroll")));
			this.tabPage1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPage1.AutoScrollMargin")));
			this.tabPage1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPage1.AutoScrollMinSize")));
			this.tabPage1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage1.BackgroundImage")));
			this.tabPage1.Controls.Add(this.groupBoxTitleType1);
			this.tabPage1.Controls.Add(this.labelStyle1);
			this.tabPage1.Controls.Add(this.labelRegion1);
			this.tabPage1.Controls.Add(this.textBoxStyle1);
			this.tabPage1.Controls.Add(this.textBoxRegion1);
			this.tabPage1.Controls.Add(this.buttonRegionFile1);
			this.tabPage1.Controls.Add(this.buttonStyleFile1);
			this.tabPage1.Controls.Add(this.comboBoxTemplate1);
			this.tabPage1.Controls.Add(this.labelPattern1);
			this.tabPage1.Controls.Add(this.groupBoxPictureName1);
			this.tabPage1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPage1.Dock")));
			this.tabPage1.Enabled = ((bool)(resources.GetObject("tabPage1.Enabled")));
			this.tabPage1.Font = ((System.Drawing.Font)(resources.GetObject("tabPage1.Font")));
			this.tabPage1.ImageIndex = ((int)(resources.GetObject("tabPage1.ImageIndex")));
			this.tabPage1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPage1.ImeMode")));
			this.tabPage1.Location = ((System.Drawing.Point)(resources.GetObject("tabPage1.Location")));
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPage1.RightToLeft")));
			this.tabPage1.Size = ((System.Drawing.Size)(resources.GetObject("tabPage1.Size")));
			this.tabPage1.TabIndex = ((int)(resources.GetObject("tabPage1.TabIndex")));
			this.tabPage1.Text = resources.GetString("tabPage1.Text");
			this.tabPage1.ToolTipText = resources.GetString("tabPage1.ToolTipText");
			this.tabPage1.Visible = ((bool)(resources.GetObject("tabPage1.Visible")));
			// 
			// comboBoxType1
			// 
			this.comboBoxType1.AccessibleDescription = resources.GetString("comboBoxType1.AccessibleDescription");
			this.comboBoxType1.AccessibleName = resources.GetString("comboBoxType1.AccessibleName");
			this.comboBoxType1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxType1.Anchor")));
			this.comboBoxType1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxType1.BackgroundImage")));
			this.comboBoxType1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxType1.Dock")));
			this.comboBoxType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType1.Enabled = ((bool)(resources.GetObject("comboBoxType1.Enabled")));
			this.comboBoxType1.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxType1.Font")));
			this.comboBoxType1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxType1.ImeMode")));
			this.comboBoxType1.IntegralHeight = ((bool)(resources.GetObject("comboBoxType1.IntegralHeight")));
			this.comboBoxType1.ItemHeight = ((int)(resources.GetObject("comboBoxType1.ItemHeight")));
			this.comboBoxType1.Items.AddRange(new object[] {
																 resources.GetString("comboBoxType1.Items"),
																 resources.GetString("comboBoxType1.Items1"),
																 resources.GetString("comboBoxType1.Items2")});
			this.comboBoxType1.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxType1.Location")));
			this.comboBoxType1.MaxDropDownItems = ((int)(resources.GetObject("comboBoxType1.MaxDropDownItems")));
			this.comboBoxType1.MaxLength = ((int)(resources.GetObject("comboBoxType1.MaxLength")));
			this.comboBoxType1.Name = "comboBoxType1";
			this.comboBoxType1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxType1.RightToLeft")));
			this.comboBoxType1.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxType1.Size")));
			this.comboBoxType1.TabIndex = ((int)(resources.GetObject("comboBoxType1.TabIndex")));
			this.comboBoxType1.Text = resources.GetString("comboBoxType1.Text");
			this.comboBoxType1.Visible = ((bool)(resources.GetObject("comboBoxType1.Visible")));
			// 
			// labelStyle1
			// 
			this.labelStyle1.AccessibleDescription = resources.GetString("labelStyle1.AccessibleDescription");
			this.labelStyle1.AccessibleName = resources.GetString("labelStyle1.AccessibleName");
			this.labelStyle1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelStyle1.Anchor")));
			this.labelStyle1.AutoSize = ((bool)(resources.GetObject("labelStyle1.AutoSize")));
			this.labelStyle1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelStyle1.Dock")));
			this.labelStyle1.Enabled = ((bool)(resources.GetObject("labelStyle1.Enabled")));
			this.labelStyle1.Font = ((System.Drawing.Font)(resources.GetObject("labelStyle1.Font")));
			this.labelStyle1.Image = ((System.Drawing.Image)(resources.GetObject("labelStyle1.Image")));
			this.labelStyle1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStyle1.ImageAlign")));
			this.labelStyle1.ImageIndex = ((int)(resources.GetObject("labelStyle1.ImageIndex")));
			this.labelStyle1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelStyle1.ImeMode")));
			this.labelStyle1.Location = ((System.Drawing.Point)(resources.GetObject("labelStyle1.Location")));
			this.labelStyle1.Name = "labelStyle1";
			this.labelStyle1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelStyle1.RightToLeft")));
			this.labelStyle1.Size = ((System.Drawing.Size)(resources.GetObject("labelStyle1.Size")));
			this.labelStyle1.TabIndex = ((int)(resources.GetObject("labelStyle1.TabIndex")));
			this.labelStyle1.Text = resources.GetString("labelStyle1.Text");
			this.labelStyle1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelStyle1.TextAlign")));
			this.labelStyle1.Visible = ((bool)(resources.GetObject("labelStyle1.Visible")));
			// 
			// labelRegion1
			// 
			this.labelRegion1.AccessibleDescription = resources.GetString("labelRegion1.AccessibleDescription");
			this.labelRegion1.AccessibleName = resources.GetString("labelRegion1.AccessibleName");
			this.labelRegion1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelRegion1.Anchor")));
			this.labelRegion1.AutoSize = ((bool)(resources.GetObject("labelRegion1.AutoSize")));
			this.labelRegion1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelRegion1.Dock")));
			this.labelRegion1.Enabled = ((bool)(resources.GetObject("labelRegion1.Enabled")));
			this.labelRegion1.Font = ((System.Drawing.Font)(resources.GetObject("labelRegion1.Font")));
			this.labelRegion1.Image = ((System.Drawing.Image)(resources.GetObject("labelRegion1.Image")));
			this.labelRegion1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelRegion1.ImageAlign")));
			this.labelRegion1.ImageIndex = ((int)(resources.GetObject("labelRegion1.ImageIndex")));
			this.labelRegion1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelRegion1.ImeMode")));
			this.labelRegion1.Location = ((System.Drawing.Point)(resources.GetObject("labelRegion1.Location")));
			this.labelRegion1.Name = "labelRegion1";
			this.labelRegion1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelRegion1.RightToLeft")));
			this.labelRegion1.Size = ((System.Drawing.Size)(resources.GetObject("labelRegion1.Size")));
			this.labelRegion1.TabIndex = ((int)(resources.GetObject("labelRegion1.TabIndex")));
			this.labelRegion1.Text = resources.GetString("labelRegion1.Text");
			this.labelRegion1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelRegion1.TextAlign")));
			this.labelRegion1.Visible = ((bool)(resources.GetObject("labelRegion1.Visible")));
			// 
			// textBoxStyle1
			// 
			this.textBoxStyle1.AccessibleDescription = resources.GetString("textBoxStyle1.AccessibleDescription");
			this.textBoxStyle1.AccessibleName = resources.GetString("textBoxStyle1.AccessibleName");
			this.textBoxStyle1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxStyle1.Anchor")));
			this.textBoxStyle1.AutoSize = ((bool)(resources.GetObject("textBoxStyle1.AutoSize")));
			this.textBoxStyle1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxStyle1.BackgroundImage")));
			this.textBoxStyle1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxStyle1.Dock")));
			this.textBoxStyle1.Enabled = ((bool)(resources.GetObject("textBoxStyle1.Enabled")));
			this.textBoxStyle1.Font = ((System.Drawing.Font)(resources.GetObject("textBoxStyle1.Font")));
			this.textBoxStyle1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxStyle1.ImeMode")));
			this.textBoxStyle1.Location = ((System.Drawing.Point)(resources.GetObject("textBoxStyle1.Location")));
			this.textBoxStyle1.MaxLength = ((int)(resources.GetObject("textBoxStyle1.MaxLength")));
			this.textBoxStyle1.Multiline = ((bool)(resources.GetObject("textBoxStyle1.Multiline")));
			this.textBoxStyle1.Name = "textBoxStyle1";
			this.textBoxStyle1.PasswordChar = ((char)(resources.GetObject("textBoxStyle1.PasswordChar")));
			this.textBoxStyle1.ReadOnly = true;
			this.textBoxStyle1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxStyle1.RightToLeft")));
			this.textBoxStyle1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxStyle1.ScrollBars")));
			this.textBoxStyle1.Size = ((System.Drawing.Size)(resources.GetObject("textBoxStyle1.Size")));
			this.textBoxStyle1.TabIndex = ((int)(resources.GetObject("textBoxStyle1.TabIndex")));
			this.textBoxStyle1.Text = resources.GetString("textBoxStyle1.Text");
			this.textBoxStyle1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxStyle1.TextAlign")));
			this.textBoxStyle1.Visible = ((bool)(resources.GetObject("textBoxStyle1.Visible")));
			this.textBoxStyle1.WordWrap = ((bool)(resources.GetObject("textBoxStyle1.WordWrap")));
			this.textBoxStyle1.TextChanged += new System.EventHandler(this.textBoxStyle1_TextChanged);
			// 
			// textBoxRegion1
			// 
			this.textBoxRegion1.AccessibleDescription = resources.GetString("textBoxRegion1.AccessibleDescription");
			this.textBoxRegion1.AccessibleName = resources.GetString("textBoxRegion1.AccessibleName");
			this.textBoxRegion1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxRegion1.Anchor")));
			this.textBoxRegion1.AutoSize = ((bool)(resources.GetObject("textBoxRegion1.AutoSize")));
			this.textBoxRegion1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxRegion1.BackgroundImage")));
			this.textBoxRegion1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxRegion1.Dock")));
			this.textBoxRegion1.Enabled = ((bool)(resources.GetObject("textBoxRegion1.Enabled")));
			this.textBoxRegion1.Font = ((System.Drawing.Font)(resources.GetObject("textBoxRegion1.Font")));
			this.textBoxRegion1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxRegion1.ImeMode")));
			this.textBoxRegion1.Location = ((System.Drawing.Point)(resources.GetObject("textBoxRegion1.Location")));
			this.textBoxRegion1.MaxLength = ((int)(resources.GetObject("textBoxRegion1.MaxLength")));
			this.textBoxRegion1.Multiline = ((bool)(resources.GetObject("textBoxRegion1.Multiline")));
			this.textBoxRegion1.Name = "textBoxRegion1";
			this.textBoxRegion1.PasswordChar = ((char)(resources.GetObject("textBoxRegion1.PasswordChar")));
			this.textBoxRegion1.ReadOnly = true;
			this.textBoxRegion1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxRegion1.RightToLeft")));
			this.textBoxRegion1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxRegion1.ScrollBars")));
			this.textBoxRegion1.Size = ((System.Drawing.Size)(resources.GetObject("textBoxRegion1.Size")));
			this.textBoxRegion1.TabIndex = ((int)(resources.GetObject("textBoxRegion1.TabIndex")));
			this.textBoxRegion1.Text = resources.GetString("textBoxRegion1.Text");
			this.textBoxRegion1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxRegion1.TextAlign")));
			this.textBoxRegion1.Visible = ((bool)(resources.GetObject("textBoxRegion1.Visible")));
			this.textBoxRegion1.WordWrap = ((bool)(resources.GetObject("textBoxRegion1.WordWrap")));
			this.textBoxRegion1.TextChanged += new System.EventHandler(this.textBoxRegion1_TextChanged);
			// 
			// buttonRegionFile1
			// 
			this.buttonRegionFile1.AccessibleDescription = resources.GetString("buttonRegionFile1.AccessibleDescription");
			this.buttonRegionFile1.AccessibleName = resources.GetString("buttonRegionFile1.AccessibleName");
			this.buttonRegionFile1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonRegionFile1.Anchor")));
			this.buttonRegionFile1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRegionFile1.BackgroundImage")));
			this.buttonRegionFile1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonRegionFile1.Dock")));
			this.buttonRegionFile1.Enabled = ((bool)(resources.GetObject("buttonRegionFile1.Enabled")));
			this.buttonRegionFile1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonRegionFile1.FlatStyle")));
			this.buttonRegionFile1.Font = ((System.Drawing.Font)(resources.GetObject("buttonRegionFile1.Font")));
			this.buttonRegionFile1.Image = ((System.Drawing.Image)(resources.GetObject("buttonRegionFile1.Image")));
			this.buttonRegionFile1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRegionFile1.ImageAlign")));
			this.buttonRegionFile1.ImageIndex = ((int)(resources.GetObject("buttonRegionFile1.ImageIndex")));
			this.buttonRegionFile1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonRegionFile1.ImeMode")));
			this.buttonRegionFile1.Location = ((System.Drawing.Point)(resources.GetObject("buttonRegionFile1.Location")));
			this.buttonRegionFile1.Name = "buttonRegionFile1";
			this.buttonRegionFile1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonRegionFile1.RightToLeft")));
			this.buttonRegionFile1.Size = ((System.Drawing.Size)(resources.GetObject("buttonRegionFile1.Size")));
			this.buttonRegionFile1.TabIndex = ((int)(resources.GetObject("buttonRegionFile1.TabIndex")));
			this.buttonRegionFile1.Text = resources.GetString("buttonRegionFile1.Text");
			this.buttonRegionFile1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRegionFile1.TextAlign")));
			this.buttonRegionFile1.Visible = ((bool)(resources.GetObject("buttonRegionFile1.Visible")));
			this.buttonRegionFile1.Click += new System.EventHandler(this.buttonRegionFile1_Click);
			// 
			// buttonStyleFile1
			// 
			this.buttonStyleFile1.AccessibleDescription = resources.GetString("buttonStyleFile1.AccessibleDescription");
			this.buttonStyleFile1.AccessibleName = resources.GetString("buttonStyleFile1.AccessibleName");
			this.buttonStyleFile1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonStyleFile1.Anchor")));
			this.buttonStyleFile1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonStyleFile1.BackgroundImage")));
			this.buttonStyleFile1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonStyleFile1.Dock")));
			this.buttonStyleFile1.Enabled = ((bool)(resources.GetObject("buttonStyleFile1.Enabled")));
			this.buttonStyleFile1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonStyleFile1.FlatStyle")));
			this.buttonStyleFile1.Font = ((System.Drawing.Font)(resources.GetObject("buttonStyleFile1.Font")));
			this.buttonStyleFile1.Image = ((System.Drawing.Image)(resources.GetObject("buttonStyleFile1.Image")));
			this.buttonStyleFile1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonStyleFile1.ImageAlign")));
			this.buttonStyleFile1.ImageIndex = ((int)(resources.GetObject("buttonStyleFile1.ImageIndex")));
			this.buttonStyleFile1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonStyleFile1.ImeMode")));
			this.buttonStyleFile1.Location = ((System.Drawing.Point)(resources.GetObject("buttonStyleFile1.Location")));
			this.buttonStyleFile1.Name = "buttonStyleFile1";
			this.buttonStyleFile1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonStyleFile1.RightToLeft")));
			this.buttonStyleFile1.Size = ((System.Drawing.Size)(resources.GetObject("buttonStyleFile1.Size")));
			this.buttonStyleFile1.TabIndex = ((int)(resources.GetObject("buttonStyleFile1.TabIndex")));
			this.buttonStyleFile1.Text = resources.GetString("buttonStyleFile1.Text");
			this.buttonStyleFile1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonStyleFile1.TextAlign")));
			this.buttonStyleFile1.Visible = ((bool)(resources.GetObject("buttonStyleFile1.Visible")));
			this.buttonStyleFile1.Click += new System.EventHandler(this.buttonStyleFile1_Click);
			// 
			// comboBoxTemplate1
			// 
			this.comboBoxTemplate1.AccessibleDescription = resources.GetString("comboBoxTemplate1.AccessibleDescription");
			this.comboBoxTemplate1.AccessibleName = resources.GetString("comboBoxTemplate1.AccessibleName");
			this.comboBoxTemplate1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxTemplate1.Anchor")));
			this.comboBoxTemplate1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxTemplate1.BackgroundImage")));
			this.comboBoxTemplate1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxTemplate1.Dock")));
			this.comboBoxTemplate1.Enabled = ((bool)(resources.GetObject("comboBoxTemplate1.Enabled")));
			this.comboBoxTemplate1.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxTemplate1.Font")));
			this.comboBoxTemplate1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxTemplate1.ImeMode")));
			this.comboBoxTemplate1.IntegralHeight = ((bool)(resources.GetObject("comboBoxTemplate1.IntegralHeight")));
			this.comboBoxTemplate1.ItemHeight = ((int)(resources.GetObject("comboBoxTemplate1.ItemHeight")));
			this.comboBoxTemplate1.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxTemplate1.Location")));
			this.comboBoxTemplate1.MaxDropDownItems = ((int)(resources.GetObject("comboBoxTemplate1.MaxDropDownItems")));
			this.comboBoxTemplate1.MaxLength = ((int)(resources.GetObject("comboBoxTemplate1.MaxLength")));
			this.comboBoxTemplate1.Name = "comboBoxTemplate1";
			this.comboBoxTemplate1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxTemplate1.RightToLeft")));
			this.comboBoxTemplate1.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxTemplate1.Size")));
			this.comboBoxTemplate1.TabIndex = ((int)(resources.GetObject("comboBoxTemplate1.TabIndex")));
			this.comboBoxTemplate1.Text = resources.GetString("comboBoxTemplate1.Text");
			this.comboBoxTemplate1.Visible = ((bool)(resources.GetObject("comboBoxTemplate1.Visible")));
			this.comboBoxTemplate1.TextChanged += new System.EventHandler(this.comboBoxTemplate1_TextChanged);
			this.comboBoxTemplate1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplate1_SelectedIndexChanged);
			// 
			// labelPattern1
			// 
			this.labelPattern1.AccessibleDescription = resources.GetString("labelPattern1.AccessibleDescription");
			this.labelPattern1.AccessibleName = resources.GetString("labelPattern1.AccessibleName");
			this.labelPattern1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelPattern1.Anchor")));
			this.labelPattern1.AutoSize = ((bool)(resources.GetObject("labelPattern1.AutoSize")));
			this.labelPattern1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelPattern1.Dock")));
			this.labelPattern1.Enabled = ((bool)(resources.GetObject("labelPattern1.Enabled")));
			this.labelPattern1.Font = ((System.Drawing.Font)(resources.GetObject("labelPattern1.Font")));
			this.labelPattern1.Image = ((System.Drawing.Image)(resources.GetObject("labelPattern1.Image")));
			this.labelPattern1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPattern1.ImageAlign")));
			this.labelPattern1.ImageIndex = ((int)(resources.GetObject("labelPattern1.ImageIndex")));
			this.labelPattern1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelPattern1.ImeMode")));
			this.labelPattern1.Location = ((System.Drawing.Point)(resources.GetObject("labelPattern1.Location")));
			this.labelPattern1.Name = "labelPattern1";
			this.labelPattern1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelPattern1.RightToLeft")));
			this.labelPattern1.Size = ((System.Drawing.Size)(resources.GetObject("labelPattern1.Size")));
			this.labelPattern1.TabIndex = ((int)(resources.GetObject("labelPattern1.TabIndex")));
			this.labelPattern1.Text = resources.GetString("labelPattern1.Text");
			this.labelPattern1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPattern1.TextAlign")));
			this.labelPattern1.Visible = ((bool)(resources.GetObject("labelPattern1.Visible")));
			// 
			// groupBoxPictureName1
			// 
			this.groupBoxPictureName1.AccessibleDescription = resources.GetString("groupBoxPictureName1.AccessibleDescription");
			this.groupBoxPictureName1.AccessibleName = resources.GetString("groupBoxPictureName1.AccessibleName");
			this.groupBoxPictureName1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxPictureName1.Anchor")));
			this.groupBoxPictureName1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxPictureName1.BackgroundImage")));
			this.groupBoxPictureName1.Controls.Add(this.comboBoxDate1);
			this.groupBoxPictureName1.Controls.Add(this.textBoxResult1);
			this.groupBoxPictureName1.Controls.Add(this.textBoxPrefix1);
			this.groupBoxPictureName1.Controls.Add(this.labelPostfix1);
			this.groupBoxPictureName1.Controls.Add(this.labelNum1);
			this.groupBoxPictureName1.Controls.Add(this.labelDate1);
			this.groupBoxPictureName1.Controls.Add(this.labelPrefix1);
			this.groupBoxPictureName1.Controls.Add(this.comboBoxNum1);
			this.groupBoxPictureName1.Controls.Add(this.textBoxPostfix1);
			this.groupBoxPictureName1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxPictureName1.Dock")));
			this.groupBoxPictureName1.Enabled = ((bool)(resources.GetObject("groupBoxPictureName1.Enabled")));
			this.groupBoxPictureName1.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxPictureName1.Font")));
			this.groupBoxPictureName1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxPictureName1.ImeMode")));
			this.groupBoxPictureName1.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxPictureName1.Location")));
			this.groupBoxPictureName1.Name = "groupBoxPictureName1";
			this.groupBoxPictureName1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxPictureName1.RightToLeft")));
			this.groupBoxPictureName1.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxPictureName1.Size")));
			this.groupBoxPictureName1.TabIndex = ((int)(resources.GetObject("groupBoxPictureName1.TabIndex")));
			this.groupBoxPictureName1.TabStop = false;
			this.groupBoxPictureName1.Text = resources.GetString("groupBoxPictureName1.Text");
			this.groupBoxPictureName1.Visible = ((bool)(resources.GetObject("groupBoxPictureName1.Visible")));
			// 
			// comboBoxDate1
			// 
			this.comboBoxDate1.AccessibleDescription = resources.GetString("comboBoxDate1.AccessibleDescription");
			this.comboBoxDate1.AccessibleName = resources.GetString("comboBoxDate1.AccessibleName");
			this.comboBoxDate1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxDate1.Anchor")));
			this.comboBoxDate1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxDate1.BackgroundImage")));
			this.comboBoxDate1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxDate1.Dock")));
			this.comboBoxDate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDate1.Enabled = ((bool)(resources.GetObject("comboBoxDate1.Enabled")));
			this.comboBoxDate1.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxDate1.Font")));
			this.comboBoxDate1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxDate1.ImeMode")));
			this.comboBoxDate1.IntegralHeight = ((bool)(resources.GetObject("comboBoxDate1.IntegralHeight")));
			this.comboBoxDate1.ItemHeight = ((int)(resources.GetObject("comboBoxDate1.ItemHeight")));
			this.comboBoxDate1.Items.AddRange(new object[] {
															 resources.GetString("comboBoxDate1.Items"),
															 resources.GetString("comboBoxDate1.Items1"),
															 resources.GetString("comboBoxDate1.Items2"),
															 resources.GetString("comboBoxDate1.Items3"),
															 resources.GetString("comboBoxDate1.Items4"),
															 resources.GetString("comboBoxDate1.Items5"),
															 resources.GetString("comboBoxDate1.Items6"),
															 resources.GetString("comboBoxDate1.Items7"),
															 resources.GetString("comboBoxDate1.Items8"),
															 resources.GetString("comboBoxDate1.Items9")});
			this.comboBoxDate1.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxDate1.Location")));
			this.comboBoxDate1.MaxDropDownItems = ((int)(resources.GetObject("comboBoxDate1.MaxDropDownItems")));
			this.comboBoxDate1.MaxLength = ((int)(resources.GetObject("comboBoxDate1.MaxLength")));
			this.comboBoxDate1.Name = "comboBoxDate1";
			this.comboBoxDate1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxDate1.RightToLeft")));
			this.comboBoxDate1.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxDate1.Size")));
			this.comboBoxDate1.TabIndex = ((int)(resources.GetObject("comboBoxDate1.TabIndex")));
			this.comboBoxDate1.Text = resources.GetString("comboBoxDate1.Text");
			this.comboBoxDate1.Visible = ((bool)(resources.GetObject("comboBoxDate1.Visible")));
			this.comboBoxDate1.SelectedIndexChanged += new System.EventHandler(this.comboBoxDate1_SelectedIndexChanged);
			// 
			// textBoxResult1
			// 
			this.textBoxResult1.AccessibleDescription = resources.GetString("textBoxResult1.AccessibleDescription");
			this.textBoxResult1.AccessibleName = resources.GetString("textBoxResult1.AccessibleName");
			this.textBoxResult1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxResult1.Anchor")));
			this.textBoxResult1.AutoSize = ((bool)(resources.GetObject("textBoxResult1.AutoSize")));
			this.textBoxResult1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxResult1.BackgroundImage")));
			this.textBoxResult1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxResult1.Dock")));
			this.textBoxResult1.Enabled = ((bool)(resources.GetObject("textBoxResult1.Enabled")));
			this.textBoxResult1.Font = ((System.Drawing.Font)(resources.GetObject("textBoxResult1.Font")));
			this.textBoxResult1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxResult1.ImeMode")));
			this.textBoxResult1.Location = ((System.Drawing.Point)(resources.GetObject("textBoxResult1.Location")));
			this.textBoxResult1.MaxLength = ((int)(resources.GetObject("textBoxResult1.MaxLength")));
			this.textBoxResult1.Multiline = ((bool)(resources.GetObject("textBoxResult1.Multiline")));
			this.textBoxResult1.Name = "textBoxResult1";
			this.textBoxResult1.PasswordChar = ((char)(resources.GetObject("textBoxResult1.PasswordChar")));
			this.textBoxResult1.ReadOnly = true;
			this.textBoxResult1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxResult1.RightToLeft")));
			this.textBoxResult1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxResult1.ScrollBars")));
			this.textBoxResult1.Size = ((System.Drawing.Size)(resources.GetObject("textBoxResult1.Size")));
			this.textBoxResult1.TabIndex = ((int)(resources.GetObject("textBoxResult1.TabIndex")));
			this.textBoxResult1.Text = resources.GetString("textBoxResult1.Text");
			this.textBoxResult1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxResult1.TextAlign")));
			this.textBoxResult1.Visible = ((bool)(resources.GetObject("textBoxResult1.Visible")));
			this.textBoxResult1.WordWrap = ((bool)(resources.GetObject("textBoxResult1.WordWrap")));
			// 
			// textBoxPrefix1
			// 
			this.textBoxPrefix1.AccessibleDescription = resources.GetString("textBoxPrefix1.AccessibleDescription");
			this.textBoxPrefix1.AccessibleName = resources.GetString("textBoxPrefix1.AccessibleName");
			this.textBoxPrefix1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxPrefix1.Anchor")));
			this.textBoxPrefix1.AutoSize = ((bool)(resources.GetObject("textBoxPrefix1.AutoSize")));
			this.textBoxPrefix1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxPrefix1.BackgroundImage")));
			this.textBoxPrefix1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxPrefix1.Dock")));
			this.textBoxPrefix1.Enabled = ((bool)(resources.GetObject("textBoxPrefix1.Enabled")));
			this.textBoxPrefix1.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPrefix1.Font")));
			this.textBoxPrefix1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxPrefix1.ImeMode")));
			this.textBoxPrefix1.Location = ((System.Drawing.Point)(resources.GetObject("textBoxPrefix1.Location")));
			this.textBoxPrefix1.MaxLength = ((int)(resources.GetObject("textBoxPrefix1.MaxLength")));
			this.textBoxPrefix1.Multiline = ((bool)(resources.GetObject("textBoxPrefix1.Multiline")));
			this.textBoxPrefix1.Name = "textBoxPrefix1";
			this.textBoxPrefix1.PasswordChar = ((char)(resources.GetObject("textBoxPrefix1.PasswordChar")));
			this.textBoxPrefix1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxPrefix1.RightToLeft")));
			this.textBoxPrefix1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxPrefix1.ScrollBars")));
			this.textBoxPrefix1.Size = ((System.Drawing.Size)(resources.GetObject("textBoxPrefix1.Size")));
			this.textBoxPrefix1.TabIndex = ((int)(resources.GetObject("textBoxPrefix1.TabIndex")));
			this.textBoxPrefix1.Text = resources.GetString("textBoxPrefix1.Text");
			this.textBoxPrefix1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxPrefix1.TextAlign")));
			this.textBoxPrefix1.Visible = ((bool)(resources.GetObject("textBoxPrefix1.Visible")));
			this.textBoxPrefix1.WordWrap = ((bool)(resources.GetObject("textBoxPrefix1.WordWrap")));
			this.textBoxPrefix1.TextChanged += new System.EventHandler(this.textBoxPrefix1_TextChanged);
			// 
			// labelPostfix1
			// 
			this.labelPostfix1.AccessibleDescription = resources.GetString("labelPostfix1.AccessibleDescription");
			this.labelPostfix1.AccessibleName = resources.GetString("labelPostfix1.AccessibleName");
			this.labelPostfix1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelPostfix1.Anchor")));
			this.labelPostfix1.AutoSize = ((bool)(resources.GetObject("labelPostfix1.AutoSize")));
			this.labelPostfix1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelPostfix1.Dock")));
			this.labelPostfix1.Enabled = ((bool)(resources.GetObject("labelPostfix1.Enabled")));
			this.labelPostfix1.Font = ((System.Drawing.Font)(resources.GetObject("labelPostfix1.Font")));
			this.labelPostfix1.Image = ((System.Drawing.Image)(resources.GetObject("labelPostfix1.Image")));
			this.labelPostfix1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPostfix1.ImageAlign")));
			this.labelPostfix1.ImageIndex = ((int)(resources.GetObject("labelPostfix1.ImageIndex")));
			this.labelPostfix1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelPostfix1.ImeMode")));
			this.labelPostfix1.Location = ((System.Drawing.Point)(resources.GetObject("labelPostfix1.Location")));
			this.labelPostfix1.Name = "labelPostfix1";
			this.labelPostfix1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelPostfix1.RightToLeft")));
			this.labelPostfix1.Size = ((System.Drawing.Size)(resources.GetObject("labelPostfix1.Size")));
			this.labelPostfix1.TabIndex = ((int)(resources.GetObject("labelPostfix1.TabIndex")));
			this.labelPostfix1.Text = resources.GetString("labelPostfix1.Text");
			this.labelPostfix1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPostfix1.TextAlign")));
			this.labelPostfix1.Visible = ((bool)(resources.GetObject("labelPostfix1.Visible")));
			// 
			// labelNum1
			// 
			this.labelNum1.AccessibleDescription = resources.GetString("labelNum1.AccessibleDescription");
			this.labelNum1.AccessibleName = resources.GetString("labelNum1.AccessibleName");
			this.labelNum1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelNum1.Anchor")));
			this.labelNum1.AutoSize = ((bool)(resources.GetObject("labelNum1.AutoSize")));
			this.labelNum1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelNum1.Dock")));
			this.labelNum1.Enabled = ((bool)(resources.GetObject("labelNum1.Enabled")));
			this.labelNum1.Font = ((System.Drawing.Font)(resources.GetObject("labelNum1.Font")));
			this.labelNum1.Image = ((System.Drawing.Image)(resources.GetObject("labelNum1.Image")));
			this.labelNum1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNum1.ImageAlign")));
			this.labelNum1.ImageIndex = ((int)(resources.GetObject("labelNum1.ImageIndex")));
			this.labelNum1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelNum1.ImeMode")));
			this.labelNum1.Location = ((System.Drawing.Point)(resources.GetObject("labelNum1.Location")));
			this.labelNum1.Name = "labelNum1";
			this.labelNum1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelNum1.RightToLeft")));
			this.labelNum1.Size = ((System.Drawing.Size)(resources.GetObject("labelNum1.Size")));
			this.labelNum1.TabIndex = ((int)(resources.GetObject("labelNum1.TabIndex")));
			this.labelNum1.Text = resources.GetString("labelNum1.Text");
			this.labelNum1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNum1.TextAlign")));
			this.labelNum1.Visible = ((bool)(resources.GetObject("labelNum1.Visible")));
			// 
			// labelDate1
			// 
			this.labelDate1.AccessibleDescription = resources.GetString("labelDate1.AccessibleDescription");
			this.labelDate1.AccessibleName = resources.GetString("labelDate1.AccessibleName");
			this.labelDate1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDate1.Anchor")));
			this.labelDate1.AutoSize = ((bool)(resources.GetObject("labelDate1.AutoSize")));
			this.labelDate1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDate1.Dock")));
			this.labelDate1.Enabled = ((bool)(resources.GetObject("labelDate1.Enabled")));
			this.labelDate1.Font = ((System.Drawing.Font)(resources.GetObject("labelDate1.Font")));
			this.labelDate1.Image = ((System.Drawing.Image)(resources.GetObject("labelDate1.Image")));
			this.labelDate1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDate1.ImageAlign")));
			this.labelDate1.ImageIndex = ((int)(resources.GetObject("labelDate1.ImageIndex")));
			this.labelDate1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDate1.ImeMode")));
			this.labelDate1.Location = ((System.Drawing.Point)(resources.GetObject("labelDate1.Location")));
			this.labelDate1.Name = "labelDate1";
			this.labelDate1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDate1.RightToLeft")));
			this.labelDate1.Size = ((System.Drawing.Size)(resources.GetObject("labelDate1.Size")));
			this.labelDate1.TabIndex = ((int)(resources.GetObject("labelDate1.TabIndex")));
			this.labelDate1.Text = resources.GetString("labelDate1.Text");
			this.labelDate1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDate1.TextAlign")));
			this.labelDate1.Visible = ((bool)(resources.GetObject("labelDate1.Visible")));
			// 
			// labelPrefix1
			// 
			this.labelPrefix1.AccessibleDescription = resources.GetString("labelPrefix1.AccessibleDescription");
			this.labelPrefix1.AccessibleName = resources.GetString("labelPrefix1.AccessibleName");
			this.labelPrefix1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelPrefix1.Anchor")));
			this.labelPrefix1.AutoSize = ((bool)(resources.GetObject("labelPrefix1.AutoSize")));
			this.labelPrefix1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelPrefix1.Dock")));
			this.labelPrefix1.Enabled = ((bool)(resources.GetObject("labelPrefix1.Enabled")));
			this.labelPrefix1.Font = ((System.Drawing.Font)(resources.GetObject("labelPrefix1.Font")));
			this.labelPrefix1.Image = ((System.Drawing.Image)(resources.GetObject("labelPrefix1.Image")));
			this.labelPrefix1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPrefix1.ImageAlign")));
			this.labelPrefix1.ImageIndex = ((int)(resources.GetObject("labelPrefix1.ImageIndex")));
			this.labelPrefix1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelPrefix1.ImeMode")));
			this.labelPrefix1.Location = ((System.Drawing.Point)(resources.GetObject("labelPrefix1.Location")));
			this.labelPrefix1.Name = "labelPrefix1";
			this.labelPrefix1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelPrefix1.RightToLeft")));
			this.labelPrefix1.Size = ((System.Drawing.Size)(resources.GetObject("labelPrefix1.Size")));
			this.labelPrefix1.TabIndex = ((int)(resources.GetObject("labelPrefix1.TabIndex")));
			this.labelPrefix1.Text = resources.GetString("labelPrefix1.Text");
			this.labelPrefix1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPrefix1.TextAlign")));
			this.labelPrefix1.Visible = ((bool)(resources.GetObject("labelPrefix1.Visible")));
			// 
			// comboBoxNum1
			// 
			this.comboBoxNum1.AccessibleDescription = resources.GetString("comboBoxNum1.AccessibleDescription");
			this.comboBoxNum1.AccessibleName = resources.GetString("comboBoxNum1.AccessibleName");
			this.comboBoxNum1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxNum1.Anchor")));
			this.comboBoxNum1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxNum1.BackgroundImage")));
			this.comboBoxNum1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxNum1.Dock")));
			this.comboBoxNum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNum1.Enabled = ((bool)(resources.GetObject("comboBoxNum1.Enabled")));
			this.comboBoxNum1.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxNum1.Font")));
			this.comboBoxNum1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxNum1.ImeMode")));
			this.comboBoxNum1.IntegralHeight = ((bool)(resources.GetObject("comboBoxNum1.IntegralHeight")));
			this.comboBoxNum1.ItemHeight = ((int)(resources.GetObject("comboBoxNum1.ItemHeight")));
			this.comboBoxNum1.Items.AddRange(new object[] {
															resources.GetString("comboBoxNum1.Items"),
															resources.GetString("comboBoxNum1.Items1"),
															resources.GetString("comboBoxNum1.Items2"),
															resources.GetString("comboBoxNum1.Items3"),
															resources.GetString("comboBoxNum1.Items4"),
															resources.GetString("comboBoxNum1.Items5"),
															resources.GetString("comboBoxNum1.Items6")});
			this.comboBoxNum1.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxNum1.Location")));
			this.comboBoxNum1.MaxDropDownItems = ((int)(resources.GetObject("comboBoxNum1.MaxDropDownItems")));
			this.comboBoxNum1.MaxLength = ((int)(resources.GetObject("comboBoxNum1.MaxLength")));
			this.comboBoxNum1.Name = "comboBoxNum1";
			this.comboBoxNum1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxNum1.RightToLeft")));
			this.comboBoxNum1.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxNum1.Size")));
			this.comboBoxNum1.TabIndex = ((int)(resources.GetObject("comboBoxNum1.TabIndex")));
			this.comboBoxNum1.Text = resources.GetString("comboBoxNum1.Text");
			this.comboBoxNum1.Visible = ((bool)(resources.GetObject("comboBoxNum1.Visible")));
			this.comboBoxNum1.SelectedIndexChanged += new System.EventHandler(this.comboBoxNum1_SelectedIndexChanged);
			// 
			// textBoxPostfix1
			// 
			this.textBoxPostfix1.AccessibleDescription = resources.GetString("textBoxPostfix1.AccessibleDescription");
			this.textBoxPostfix1.AccessibleName = resources.GetString("textBoxPostfix1.AccessibleName");
			this.textBoxPostfix1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxPostfix1.Anchor")));
			this.textBoxPostfix1.AutoSize = ((bool)(resources.GetObject("textBoxPostfix1.AutoSize")));
			this.textBoxPostfix1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxPostfix1.BackgroundImage")));
			this.textBoxPostfix1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxPostfix1.Dock")));
			this.textBoxPostfix1.Enabled = ((bool)(resources.GetObject("textBoxPostfix1.Enabled")));
			this.textBoxPostfix1.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPostfix1.Font")));
			this.textBoxPostfix1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxPostfix1.ImeMode")));
			this.textBoxPostfix1.Location = ((System.Drawing.Point)(resources.GetObject("textBoxPostfix1.Location")));
			this.textBoxPostfix1.MaxLength = ((int)(resources.GetObject("textBoxPostfix1.MaxLength")));
			this.textBoxPostfix1.Multiline = ((bool)(resources.GetObject("textBoxPostfix1.Multiline")));
			this.textBoxPostfix1.Name = "textBoxPostfix1";
			this.textBoxPostfix1.PasswordChar = ((char)(resources.GetObject("textBoxPostfix1.PasswordChar")));
			this.textBoxPostfix1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxPostfix1.RightToLeft")));
			this.textBoxPostfix1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxPostfix1.ScrollBars")));
			this.textBoxPostfix1.Size = ((System.Drawing.Size)(resources.GetObject("textBoxPostfix1.Size")));
			this.textBoxPostfix1.TabIndex = ((int)(resources.GetObject("textBoxPostfix1.TabIndex")));
			this.textBoxPostfix1.Text = resources.GetString("textBoxPostfix1.Text");
			this.textBoxPostfix1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxPostfix1.TextAlign")));
			this.textBoxPostfix1.Visible = ((bool)(resources.GetObject("textBoxPostfix1.Visible")));
			this.textBoxPostfix1.WordWrap = ((bool)(resources.GetObject("textBoxPostfix1.WordWrap")));
			this.textBoxPostfix1.TextChanged += new System.EventHandler(this.textBoxPostfix1_TextChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.AccessibleDescription = resources.GetString("tabPage2.AccessibleDescription");
			this.tabPage2.AccessibleName = resources.GetString("tabPage2.AccessibleName");
			this.tabPage2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPage2.Anchor")));
			this.tabPage2.AutoScroll = ((bool)(resources.GetObject("tabPage2.AutoScroll")));
			this.tabPage2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPage2.AutoScrollMargin")));
			this.tabPage2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPage2.AutoScrollMinSize")));
			this.tabPage2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage2.BackgroundImage")));
			this.tabPage2.Controls.Add(this.groupBoxParameters);
			this.tabPage2.Controls.Add(this.groupBoxFolder);
			this.tabPage2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPage2.Dock")));
			this.tabPage2.Enabled = ((bool)(resources.GetObject("tabPage2.Enabled")));
			this.tabPage2.Font = ((System.Drawing.Font)(resources.GetObject("tabPage2.Font")));
			this.tabPage2.ImageIndex = ((int)(resources.GetObject("tabPage2.ImageIndex")));
			this.tabPage2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPage2.ImeMode")));
			this.tabPage2.Location = ((System.Drawing.Point)(resources.GetObject("tabPage2.Location")));
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPage2.RightToLeft")));
			this.tabPage2.Size = ((System.Drawing.Size)(resources.GetObject("tabPage2.Size")));
			this.tabPage2.TabIndex = ((int)(resources.GetObject("tabPage2.TabIndex")));
			this.tabPage2.Text = resources.GetString("tabPage2.Text");
			this.tabPage2.ToolTipText = resources.GetString("tabPage2.ToolTipText");
			this.tabPage2.Visible = ((bool)(resources.GetObject("tabPage2.Visible")));
			// 
			// groupBoxParameters
			// 
			this.groupBoxParameters.AccessibleDescription = resources.GetString("groupBoxParameters.AccessibleDescription");
			this.groupBoxParameters.AccessibleName = resources.GetString("groupBoxParameters.AccessibleName");
			this.groupBoxParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxParameters.Anchor")));
			this.groupBoxParameters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxParameters.BackgroundImage")));
			this.groupBoxParameters.Controls.Add(this.labelCrossfade);
			this.groupBoxParameters.Controls.Add(this.labelNoWait);
			this.groupBoxParameters.Controls.Add(this.comboBoxTemplate2);
			this.groupBoxParameters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxParameters.Dock")));
			this.groupBoxParameters.Enabled = ((bool)(resources.GetObject("groupBoxParameters.Enabled")));
			this.groupBoxParameters.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxParameters.Font")));
			this.groupBoxParameters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxParameters.ImeMode")));
			this.groupBoxParameters.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxParameters.Location")));
			this.groupBoxParameters.Name = "groupBoxParameters";
			this.groupBoxParameters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxParameters.RightToLeft")));
			this.groupBoxParameters.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxParameters.Size")));
			this.groupBoxParameters.TabIndex = ((int)(resources.GetObject("groupBoxParameters.TabIndex")));
			this.groupBoxParameters.TabStop = false;
			this.groupBoxParameters.Text = resources.GetString("groupBoxParameters.Text");
			this.groupBoxParameters.Visible = ((bool)(resources.GetObject("groupBoxParameters.Visible")));
			// 
			// labelCrossfade
			// 
			this.labelCrossfade.AccessibleDescription = resources.GetString("labelCrossfade.AccessibleDescription");
			this.labelCrossfade.AccessibleName = resources.GetString("labelCrossfade.AccessibleName");
			this.labelCrossfade.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelCrossfade.Anchor")));
			this.labelCrossfade.AutoSize = ((bool)(resources.GetObject("labelCrossfade.AutoSize")));
			this.labelCrossfade.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelCrossfade.Dock")));
			this.labelCrossfade.Enabled = ((bool)(resources.GetObject("labelCrossfade.Enabled")));
			this.labelCrossfade.Font = ((System.Drawing.Font)(resources.GetObject("labelCrossfade.Font")));
			this.labelCrossfade.Image = ((System.Drawing.Image)(resources.GetObject("labelCrossfade.Image")));
			this.labelCrossfade.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelCrossfade.ImageAlign")));
			this.labelCrossfade.ImageIndex = ((int)(resources.GetObject("labelCrossfade.ImageIndex")));
			this.labelCrossfade.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelCrossfade.ImeMode")));
			this.labelCrossfade.Location = ((System.Drawing.Point)(resources.GetObject("labelCrossfade.Location")));
			this.labelCrossfade.Name = "labelCrossfade";
			this.labelCrossfade.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelCrossfade.RightToLeft")));
			this.labelCrossfade.Size = ((System.Drawing.Size)(resources.GetObject("labelCrossfade.Size")));
			this.labelCrossfade.TabIndex = ((int)(resources.GetObject("labelCrossfade.TabIndex")));
			this.labelCrossfade.Text = resources.GetString("labelCrossfade.Text");
			this.labelCrossfade.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelCrossfade.TextAlign")));
			this.labelCrossfade.Visible = ((bool)(resources.GetObject("labelCrossfade.Visible")));
			// 
			// labelNoWait
			// 
			this.labelNoWait.AccessibleDescription = resources.GetString("labelNoWait.AccessibleDescription");
			this.labelNoWait.AccessibleName = resources.GetString("labelNoWait.AccessibleName");
			this.labelNoWait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelNoWait.Anchor")));
			this.labelNoWait.AutoSize = ((bool)(resources.GetObject("labelNoWait.AutoSize")));
			this.labelNoWait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelNoWait.Dock")));
			this.labelNoWait.Enabled = ((bool)(resources.GetObject("labelNoWait.Enabled")));
			this.labelNoWait.Font = ((System.Drawing.Font)(resources.GetObject("labelNoWait.Font")));
			this.labelNoWait.Image = ((System.Drawing.Image)(resources.GetObject("labelNoWait.Image")));
			this.labelNoWait.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNoWait.ImageAlign")));
			this.labelNoWait.ImageIndex = ((int)(resources.GetObject("labelNoWait.ImageIndex")));
			this.labelNoWait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelNoWait.ImeMode")));
			this.labelNoWait.Location = ((System.Drawing.Point)(resources.GetObject("labelNoWait.Location")));
			this.labelNoWait.Name = "labelNoWait";
			this.labelNoWait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelNoWait.RightToLeft")));
			this.labelNoWait.Size = ((System.Drawing.Size)(resources.GetObject("labelNoWait.Size")));
			this.labelNoWait.TabIndex = ((int)(resources.GetObject("labelNoWait.TabIndex")));
			this.labelNoWait.Text = resources.GetString("labelNoWait.Text");
			this.labelNoWait.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNoWait.TextAlign")));
			this.labelNoWait.Visible = ((bool)(resources.GetObject("labelNoWait.Visible")));
			// 
			// comboBoxTemplate2
			// 
			this.comboBoxTemplate2.AccessibleDescription = resources.GetString("comboBoxTemplate2.AccessibleDescription");
			this.comboBoxTemplate2.AccessibleName = resources.GetString("comboBoxTemplate2.AccessibleName");
			this.comboBoxTemplate2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxTemplate2.Anchor")));
			this.comboBoxTemplate2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxTemplate2.BackgroundImage")));
			this.comboBoxTemplate2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxTemplate2.Dock")));
			this.comboBoxTemplate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTemplate2.Enabled = ((bool)(resources.GetObject("comboBoxTemplate2.Enabled")));
			this.comboBoxTemplate2.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxTemplate2.Font")));
			this.comboBoxTemplate2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxTemplate2.ImeMode")));
			this.comboBoxTemplate2.IntegralHeight = ((bool)(resources.GetObject("comboBoxTemplate2.IntegralHeight")));
			this.comboBoxTemplate2.ItemHeight = ((int)(resources.GetObject("comboBoxTemplate2.ItemHeight")));
			this.comboBoxTemplate2.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxTemplate2.Location")));
			this.comboBoxTemplate2.MaxDropDownItems = ((int)(resources.GetObject("comboBoxTemplate2.MaxDropDownItems")));
			this.comboBoxTemplate2.MaxLength = ((int)(resources.GetObject("comboBoxTemplate2.MaxLength")));
			this.comboBoxTemplate2.Name = "comboBoxTemplate2";
			this.comboBoxTemplate2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxTemplate2.RightToLeft")));
			this.comboBoxTemplate2.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxTemplate2.Size")));
			this.comboBoxTemplate2.TabIndex = ((int)(resources.GetObject("comboBoxTemplate2.TabIndex")));
			this.comboBoxTemplate2.Text = resources.GetString("comboBoxTemplate2.Text");
			this.comboBoxTemplate2.Visible = ((bool)(resources.GetObject("comboBoxTemplate2.Visible")));
			this.comboBoxTemplate2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplate2_SelectedIndexChanged);
			// 
			// groupBoxFolder
			// 
			this.groupBoxFolder.AccessibleDescription = resources.GetString("groupBoxFolder.AccessibleDescription");
			this.groupBoxFolder.AccessibleName = resources.GetString("groupBoxFolder.AccessibleName");
			this.groupBoxFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxFolder.Anchor")));
			this.groupBoxFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxFolder.BackgroundImage")));
			this.groupBoxFolder.Controls.Add(this.textBoxFolder2);
			this.groupBoxFolder.Controls.Add(this.buttonBrowseFolder2);
			this.groupBoxFolder.Controls.Add(this.buttonClearBaseFolder2);
			this.groupBoxFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxFolder.Dock")));
			this.groupBoxFolder.Enabled = ((bool)(resources.GetObject("groupBoxFolder.Enabled")));
			this.groupBoxFolder.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxFolder.Font")));
			this.groupBoxFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxFolder.ImeMode")));
			this.groupBoxFolder.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxFolder.Location")));
			this.groupBoxFolder.Name = "groupBoxFolder";
			this.groupBoxFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxFolder.RightToLeft")));
			this.groupBoxFolder.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxFolder.Size")));
			this.groupBoxFolder.TabIndex = ((int)(resources.GetObject("groupBoxFolder.TabIndex")));
			this.groupBoxFolder.TabStop = false;
			this.groupBoxFolder.Text = resources.GetString("groupBoxFolder.Text");
			this.groupBoxFolder.Visible = ((bool)(resources.GetObject("groupBoxFolder.Visible")));
			// 
			// textBoxFolder2
			// 
			this.textBoxFolder2.AccessibleDescription = resources.GetString("textBoxFolder2.AccessibleDescription");
			this.textBoxFolder2.AccessibleName = resources.GetString("textBoxFolder2.AccessibleName");
			this.textBoxFolder2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxFolder2.Anchor")));
			this.textBoxFolder2.AutoSize = ((bool)(resources.GetObject("textBoxFolder2.AutoSize")));
			this.textBoxFolder2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxFolder2.BackgroundImage")));
			this.textBoxFolder2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxFolder2.Dock")));
			this.textBoxFolder2.Enabled = ((bool)(resources.GetObject("textBoxFolder2.Enabled")));
			this.textBoxFolder2.Font = ((System.Drawing.Font)(resources.GetObject("textBoxFolder2.Font")));
			this.textBoxFolder2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxFolder2.ImeMode")));
			this.textBoxFolder2.Location = ((System.Drawing.Point)(resources.GetObject("textBoxFolder2.Location")));
			this.textBoxFolder2.MaxLength = ((int)(resources.GetObject("textBoxFolder2.MaxLength")));
			this.textBoxFolder2.Multiline = ((bool)(resources.GetObject("textBoxFolder2.Multiline")));
			this.textBoxFolder2.Name = "textBoxFolder2";
			this.textBoxFolder2.PasswordChar = ((char)(resources.GetObject("textBoxFolder2.PasswordChar")));
			this.textBoxFolder2.ReadOnly = true;
			this.textBoxFolder2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxFolder2.RightToLeft")));
			this.textBoxFolder2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxFolder2.ScrollBars")));
			this.textBoxFolder2.Size = ((System.Drawing.Size)(resources.GetObject("textBoxFolder2.Size")));
			this.textBoxFolder2.TabIndex = ((int)(resources.GetObject("textBoxFolder2.TabIndex")));
			this.textBoxFolder2.Text = resources.GetString("textBoxFolder2.Text");
			this.textBoxFolder2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxFolder2.TextAlign")));
			this.textBoxFolder2.Visible = ((bool)(resources.GetObject("textBoxFolder2.Visible")));
			this.textBoxFolder2.WordWrap = ((bool)(resources.GetObject("textBoxFolder2.WordWrap")));
			// 
			// buttonBrowseFolder2
			// 
			this.buttonBrowseFolder2.AccessibleDescription = resources.GetString("buttonBrowseFolder2.AccessibleDescription");
			this.buttonBrowseFolder2.AccessibleName = resources.GetString("buttonBrowseFolder2.AccessibleName");
			this.buttonBrowseFolder2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBrowseFolder2.Anchor")));
			this.buttonBrowseFolder2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBrowseFolder2.BackgroundImage")));
			this.buttonBrowseFolder2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBrowseFolder2.Dock")));
			this.buttonBrowseFolder2.Enabled = ((bool)(resources.GetObject("buttonBrowseFolder2.Enabled")));
			this.buttonBrowseFolder2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBrowseFolder2.FlatStyle")));
			this.buttonBrowseFolder2.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseFolder2.Font")));
			this.buttonBrowseFolder2.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseFolder2.Image")));
			this.buttonBrowseFolder2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseFolder2.ImageAlign")));
			this.buttonBrowseFolder2.ImageIndex = ((int)(resources.GetObject("buttonBrowseFolder2.ImageIndex")));
			this.buttonBrowseFolder2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBrowseFolder2.ImeMode")));
			this.buttonBrowseFolder2.Location = ((System.Drawing.Point)(resources.GetObject("buttonBrowseFolder2.Location")));
			this.buttonBrowseFolder2.Name = "buttonBrowseFolder2";
			this.buttonBrowseFolder2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBrowseFolder2.RightToLeft")));
			this.buttonBrowseFolder2.Size = ((System.Drawing.Size)(resources.GetObject("buttonBrowseFolder2.Size")));
			this.buttonBrowseFolder2.TabIndex = ((int)(resources.GetObject("buttonBrowseFolder2.TabIndex")));
			this.buttonBrowseFolder2.Text = resources.GetString("buttonBrowseFolder2.Text");
			this.buttonBrowseFolder2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseFolder2.TextAlign")));
			this.buttonBrowseFolder2.Visible = ((bool)(resources.GetObject("buttonBrowseFolder2.Visible")));
			this.buttonBrowseFolder2.Click += new System.EventHandler(this.buttonBrowseFolder2_Click);
			// 
			// buttonClearBaseFolder2
			// 
			this.buttonClearBaseFolder2.AccessibleDescription = resources.GetString("buttonClearBaseFolder2.AccessibleDescription");
			this.buttonClearBaseFolder2.AccessibleName = resources.GetString("buttonClearBaseFolder2.AccessibleName");
			this.buttonClearBaseFolder2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonClearBaseFolder2.Anchor")));
			this.buttonClearBaseFolder2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClearBaseFolder2.BackgroundImage")));
			this.buttonClearBaseFolder2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonClearBaseFolder2.Dock")));
			this.buttonClearBaseFolder2.Enabled = ((bool)(resources.GetObject("buttonClearBaseFolder2.Enabled")));
			this.buttonClearBaseFolder2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonClearBaseFolder2.FlatStyle")));
			this.buttonClearBaseFolder2.Font = ((System.Drawing.Font)(resources.GetObject("buttonClearBaseFolder2.Font")));
			this.buttonClearBaseFolder2.Image = ((System.Drawing.Image)(resources.GetObject("buttonClearBaseFolder2.Image")));
			this.buttonClearBaseFolder2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearBaseFolder2.ImageAlign")));
			this.buttonClearBaseFolder2.ImageIndex = ((int)(resources.GetObject("buttonClearBaseFolder2.ImageIndex")));
			this.buttonClearBaseFolder2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonClearBaseFolder2.ImeMode")));
			this.buttonClearBaseFolder2.Location = ((System.Drawing.Point)(resources.GetObject("buttonClearBaseFolder2.Location")));
			this.buttonClearBaseFolder2.Name = "buttonClearBaseFolder2";
			this.buttonClearBaseFolder2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonClearBaseFolder2.RightToLeft")));
			this.buttonClearBaseFolder2.Size = ((System.Drawing.Size)(resources.GetObject("buttonClearBaseFolder2.Size")));
			this.buttonClearBaseFolder2.TabIndex = ((int)(resources.GetObject("buttonClearBaseFolder2.TabIndex")));
			this.buttonClearBaseFolder2.Text = resources.GetString("buttonClearBaseFolder2.Text");
			this.buttonClearBaseFolder2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearBaseFolder2.TextAlign")));
			this.buttonClearBaseFolder2.Visible = ((bool)(resources.GetObject("buttonClearBaseFolder2.Visible")));
			this.buttonClearBaseFolder2.Click += new System.EventHandler(this.buttonClearBaseFolder2_Click);
			// 
			// textBoxWork
			// 
			this.textBoxWork.AccessibleDescription = resources.GetString("textBoxWork.AccessibleDescription");
			this.textBoxWork.AccessibleName = resources.GetString("textBoxWork.AccessibleName");
			this.textBoxWork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxWork.Anchor")));
			this.textBoxWork.AutoSize = ((bool)(resources.GetObject("textBoxWork.AutoSize")));
			this.textBoxWork.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxWork.BackgroundImage")));
			this.textBoxWork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxWork.Dock")));
			this.textBoxWork.Enabled = ((bool)(resources.GetObject("textBoxWork.Enabled")));
			this.textBoxWork.Font = ((System.Drawing.Font)(resources.GetObject("textBoxWork.Font")));
			this.textBoxWork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxWork.ImeMode")));
			this.textBoxWork.Location = ((System.Drawing.Point)(resources.GetObject("textBoxWork.Location")));
			this.textBoxWork.MaxLength = ((int)(resources.GetObject("textBoxWork.MaxLength")));
			this.textBoxWork.Multiline = ((bool)(resources.GetObject("textBoxWork.Multiline")));
			this.textBoxWork.Name = "textBoxWork";
			this.textBoxWork.PasswordChar = ((char)(resources.GetObject("textBoxWork.PasswordChar")));
			this.textBoxWork.ReadOnly = true;
			this.textBoxWork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxWork.RightToLeft")));
			this.textBoxWork.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxWork.ScrollBars")));
			this.textBoxWork.Size = ((System.Drawing.Size)(resources.GetObject("textBoxWork.Size")));
			this.textBoxWork.TabIndex = ((int)(resources.GetObject("textBoxWork.TabIndex")));
			this.textBoxWork.Text = resources.GetString("textBoxWork.Text");
			this.textBoxWork.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxWork.TextAlign")));
			this.textBoxWork.Visible = ((bool)(resources.GetObject("textBoxWork.Visible")));
			this.textBoxWork.WordWrap = ((bool)(resources.GetObject("textBoxWork.WordWrap")));
			this.textBoxWork.TextChanged += new System.EventHandler(this.textBoxWork_TextChanged);
			// 
			// buttonBrowseWork
			// 
			this.buttonBrowseWork.AccessibleDescription = resources.GetString("buttonBrowseWork.AccessibleDescription");
			this.buttonBrowseWork.AccessibleName = resources.GetString("buttonBrowseWork.AccessibleName");
			this.buttonBrowseWork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBrowseWork.Anchor")));
			this.buttonBrowseWork.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBrowseWork.BackgroundImage")));
			this.buttonBrowseWork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBrowseWork.Dock")));
			this.buttonBrowseWork.Enabled = ((bool)(resources.GetObject("buttonBrowseWork.Enabled")));
			this.buttonBrowseWork.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBrowseWork.FlatStyle")));
			this.buttonBrowseWork.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseWork.Font")));
			this.buttonBrowseWork.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseWork.Image")));
			this.buttonBrowseWork.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseWork.ImageAlign")));
			this.buttonBrowseWork.ImageIndex = ((int)(resources.GetObject("buttonBrowseWork.ImageIndex")));
			this.buttonBrowseWork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBrowseWork.ImeMode")));
			this.buttonBrowseWork.Location = ((System.Drawing.Point)(resources.GetObject("buttonBrowseWork.Location")));
			this.buttonBrowseWork.Name = "buttonBrowseWork";
			this.buttonBrowseWork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBrowseWork.RightToLeft")));
			this.buttonBrowseWork.Size = ((System.Drawing.Size)(resources.GetObject("buttonBrowseWork.Size")));
			this.buttonBrowseWork.TabIndex = ((int)(resources.GetObject("buttonBrowseWork.TabIndex")));
			this.buttonBrowseWork.Text = resources.GetString("buttonBrowseWork.Text");
			this.buttonBrowseWork.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseWork.TextAlign")));
			this.buttonBrowseWork.Visible = ((bool)(resources.GetObject("buttonBrowseWork.Visible")));
			this.buttonBrowseWork.Click += new System.EventHandler(this.buttonBrowseWork_Click);
			// 
			// groupBoxBegin
			// 
			this.groupBoxBegin.AccessibleDescription = resources.GetString("groupBoxBegin.AccessibleDescription");
			this.groupBoxBegin.AccessibleName = resources.GetString("groupBoxBegin.AccessibleName");
			this.groupBoxBegin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxBegin.Anchor")));
			this.groupBoxBegin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxBegin.BackgroundImage")));
			this.groupBoxBegin.Controls.Add(this.buttonViewBegin);
			this.groupBoxBegin.Controls.Add(this.textBoxBegin);
			this.groupBoxBegin.Controls.Add(this.buttonClearBegin);
			this.groupBoxBegin.Controls.Add(this.buttonBrowseBegin);
			this.groupBoxBegin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxBegin.Dock")));
			this.groupBoxBegin.Enabled = ((bool)(resources.GetObject("groupBoxBegin.Enabled")));
			this.groupBoxBegin.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxBegin.Font")));
			this.groupBoxBegin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxBegin.ImeMode")));
			this.groupBoxBegin.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxBegin.Location")));
			this.groupBoxBegin.Name = "groupBoxBegin";
			this.groupBoxBegin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxBegin.RightToLeft")));
			this.groupBoxBegin.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxBegin.Size")));
			this.groupBoxBegin.TabIndex = ((int)(resources.GetObject("groupBoxBegin.TabIndex")));
			this.groupBoxBegin.TabStop = false;
			this.groupBoxBegin.Text = resources.GetString("groupBoxBegin.Text");
			this.groupBoxBegin.Visible = ((bool)(resources.GetObject("groupBoxBegin.Visible")));
			// 
			// buttonViewBegin
			// 
			this.buttonViewBegin.AccessibleDescription = resources.GetString("buttonViewBegin.AccessibleDescription");
			this.buttonViewBegin.AccessibleName = resources.GetString("buttonViewBegin.AccessibleName");
			this.buttonViewBegin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonViewBegin.Anchor")));
			this.buttonViewBegin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonViewBegin.BackgroundImage")));
			this.buttonViewBegin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonViewBegin.Dock")));
			this.buttonViewBegin.Enabled = ((bool)(resources.GetObject("buttonViewBegin.Enabled")));
			this.buttonViewBegin.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonViewBegin.FlatStyle")));
			this.buttonViewBegin.Font = ((System.Drawing.Font)(resources.GetObject("buttonViewBegin.Font")));
			this.buttonViewBegin.Image = ((System.Drawing.Image)(resources.GetObject("buttonViewBegin.Image")));
			this.buttonViewBegin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonViewBegin.ImageAlign")));
			this.buttonViewBegin.ImageIndex = ((int)(resources.GetObject("buttonViewBegin.ImageIndex")));
			this.buttonViewBegin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonViewBegin.ImeMode")));
			this.buttonViewBegin.Location = ((System.Drawing.Point)(resources.GetObject("buttonViewBegin.Location")));
			this.buttonViewBegin.Name = "buttonViewBegin";
			this.buttonViewBegin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonViewBegin.RightToLeft")));
			this.buttonViewBegin.Size = ((System.Drawing.Size)(resources.GetObject("buttonViewBegin.Size")));
			this.buttonViewBegin.TabIndex = ((int)(resources.GetObject("buttonViewBegin.TabIndex")));
			this.buttonViewBegin.Text = resources.GetString("buttonViewBegin.Text");
			this.buttonViewBegin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonViewBegin.TextAlign")));
			this.buttonViewBegin.Visible = ((bool)(resources.GetObject("buttonViewBegin.Visible")));
			this.buttonViewBegin.Click += new System.EventHandler(this.buttonViewBegin_Click);
			// 
			// textBoxBegin
			// 
			this.textBoxBegin.AccessibleDescription = resources.GetString("textBoxBegin.AccessibleDescription");
			this.textBoxBegin.AccessibleName = resources.GetString("textBoxBegin.AccessibleName");
			this.textBoxBegin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxBegin.Anchor")));
			this.textBoxBegin.AutoSize = ((bool)(resources.GetObject("textBoxBegin.AutoSize")));
			this.textBoxBegin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxBegin.BackgroundImage")));
			this.textBoxBegin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxBegin.Dock")));
			this.textBoxBegin.Enabled = ((bool)(resources.GetObject("textBoxBegin.Enabled")));
			this.textBoxBegin.Font = ((System.Drawing.Font)(resources.GetObject("textBoxBegin.Font")));
			this.textBoxBegin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxBegin.ImeMode")));
			this.textBoxBegin.Location = ((System.Drawing.Point)(resources.GetObject("textBoxBegin.Location")));
			this.textBoxBegin.MaxLength = ((int)(resources.GetObject("textBoxBegin.MaxLength")));
			this.textBoxBegin.Multiline = ((bool)(resources.GetObject("textBoxBegin.Multiline")));
			this.textBoxBegin.Name = "textBoxBegin";
			this.textBoxBegin.PasswordChar = ((char)(resources.GetObject("textBoxBegin.PasswordChar")));
			this.textBoxBegin.ReadOnly = true;
			this.textBoxBegin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxBegin.RightToLeft")));
			this.textBoxBegin.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxBegin.ScrollBars")));
			this.textBoxBegin.Size = ((System.Drawing.Size)(resources.GetObject("textBoxBegin.Size")));
			this.textBoxBegin.TabIndex = ((int)(resources.GetObject("textBoxBegin.TabIndex")));
			this.textBoxBegin.Text = resources.GetString("textBoxBegin.Text");
			this.textBoxBegin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxBegin.TextAlign")));
			this.textBoxBegin.Visible = ((bool)(resources.GetObject("textBoxBegin.Visible")));
			this.textBoxBegin.WordWrap = ((bool)(resources.GetObject("textBoxBegin.WordWrap")));
			this.textBoxBegin.TextChanged += new System.EventHandler(this.textBoxBegin_TextChanged);
			// 
			// buttonClearBegin
			// 
			this.buttonClearBegin.AccessibleDescription = resources.GetString("buttonClearBegin.AccessibleDescription");
			this.buttonClearBegin.AccessibleName = resources.GetString("buttonClearBegin.AccessibleName");
			this.buttonClearBegin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonClearBegin.Anchor")));
			this.buttonClearBegin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClearBegin.BackgroundImage")));
			this.buttonClearBegin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonClearBegin.Dock")));
			this.buttonClearBegin.Enabled = ((bool)(resources.GetObject("buttonClearBegin.Enabled")));
			this.buttonClearBegin.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonClearBegin.FlatStyle")));
			this.buttonClearBegin.Font = ((System.Drawing.Font)(resources.GetObject("buttonClearBegin.Font")));
			this.buttonClearBegin.Image = ((System.Drawing.Image)(resources.GetObject("buttonClearBegin.Image")));
			this.buttonClearBegin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearBegin.ImageAlign")));
			this.buttonClearBegin.ImageIndex = ((int)(resources.GetObject("buttonClearBegin.ImageIndex")));
			this.buttonClearBegin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonClearBegin.ImeMode")));
			this.buttonClearBegin.Location = ((System.Drawing.Point)(resources.GetObject("buttonClearBegin.Location")));
			this.buttonClearBegin.Name = "buttonClearBegin";
			this.buttonClearBegin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonClearBegin.RightToLeft")));
			this.buttonClearBegin.Size = ((System.Drawing.Size)(resources.GetObject("buttonClearBegin.Size")));
			this.buttonClearBegin.TabIndex = ((int)(resources.GetObject("buttonClearBegin.TabIndex")));
			this.buttonClearBegin.Text = resources.GetString("buttonClearBegin.Text");
			this.buttonClearBegin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearBegin.TextAlign")));
			this.buttonClearBegin.Visible = ((bool)(resources.GetObject("buttonClearBegin.Visible")));
			this.buttonClearBegin.Click += new System.EventHandler(this.buttonClearBegin_Click);
			// 
			// buttonBrowseBegin
			// 
			this.buttonBrowseBegin.AccessibleDescription = resources.GetString("buttonBrowseBegin.AccessibleDescription");
			this.buttonBrowseBegin.AccessibleName = resources.GetString("buttonBrowseBegin.AccessibleName");
			this.buttonBrowseBegin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBrowseBegin.Anchor")));
			this.buttonBrowseBegin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBrowseBegin.BackgroundImage")));
			this.buttonBrowseBegin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBrowseBegin.Dock")));
			this.buttonBrowseBegin.Enabled = ((bool)(resources.GetObject("buttonBrowseBegin.Enabled")));
			this.buttonBrowseBegin.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBrowseBegin.FlatStyle")));
			this.buttonBrowseBegin.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseBegin.Font")));
			this.buttonBrowseBegin.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseBegin.Image")));
			this.buttonBrowseBegin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseBegin.ImageAlign")));
			this.buttonBrowseBegin.ImageIndex = ((int)(resources.GetObject("buttonBrowseBegin.ImageIndex")));
			this.buttonBrowseBegin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBrowseBegin.ImeMode")));
			this.buttonBrowseBegin.Location = ((System.Drawing.Point)(resources.GetObject("buttonBrowseBegin.Location")));
			this.buttonBrowseBegin.Name = "buttonBrowseBegin";
			this.buttonBrowseBegin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBrowseBegin.RightToLeft")));
			this.buttonBrowseBegin.Size = ((System.Drawing.Size)(resources.GetObject("buttonBrowseBegin.Size")));
			this.buttonBrowseBegin.TabIndex = ((int)(resources.GetObject("buttonBrowseBegin.TabIndex")));
			this.buttonBrowseBegin.Text = resources.GetString("buttonBrowseBegin.Text");
			this.buttonBrowseBegin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseBegin.TextAlign")));
			this.buttonBrowseBegin.Visible = ((bool)(resources.GetObject("buttonBrowseBegin.Visible")));
			this.buttonBrowseBegin.Click += new System.EventHandler(this.buttonBrowseBegin_Click);
			// 
			// groupBoxFrwTitle
			// 
			this.groupBoxFrwTitle.AccessibleDescription = resources.GetString("groupBoxFrwTitle.AccessibleDescription");
			this.groupBoxFrwTitle.AccessibleName = resources.GetString("groupBoxFrwTitle.AccessibleName");
			this.groupBoxFrwTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxFrwTitle.Anchor")));
			this.groupBoxFrwTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxFrwTitle.BackgroundImage")));
			this.groupBoxFrwTitle.Controls.Add(this.textBoxFrwTitle);
			this.groupBoxFrwTitle.Controls.Add(this.buttonBrowseFrwTitle);
			this.groupBoxFrwTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxFrwTitle.Dock")));
			this.groupBoxFrwTitle.Enabled = ((bool)(resources.GetObject("groupBoxFrwTitle.Enabled")));
			this.groupBoxFrwTitle.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxFrwTitle.Font")));
			this.groupBoxFrwTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxFrwTitle.ImeMode")));
			this.groupBoxFrwTitle.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxFrwTitle.Location")));
			this.groupBoxFrwTitle.Name = "groupBoxFrwTitle";
			this.groupBoxFrwTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxFrwTitle.RightToLeft")));
			this.groupBoxFrwTitle.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxFrwTitle.Size")));
			this.groupBoxFrwTitle.TabIndex = ((int)(resources.GetObject("groupBoxFrwTitle.TabIndex")));
			this.groupBoxFrwTitle.TabStop = false;
			this.groupBoxFrwTitle.Text = resources.GetString("groupBoxFrwTitle.Text");
			this.groupBoxFrwTitle.Visible = ((bool)(resources.GetObject("groupBoxFrwTitle.Visible")));
			// 
			// textBoxFrwTitle
			// 
			this.textBoxFrwTitle.AccessibleDescription = resources.GetString("textBoxFrwTitle.AccessibleDescription");
			this.textBoxFrwTitle.AccessibleName = resources.GetString("textBoxFrwTitle.AccessibleName");
			this.textBoxFrwTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxFrwTitle.Anchor")));
			this.textBoxFrwTitle.AutoSize = ((bool)(resources.GetObject("textBoxFrwTitle.AutoSize")));
			this.textBoxFrwTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxFrwTitle.BackgroundImage")));
			this.textBoxFrwTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxFrwTitle.Dock")));
			this.textBoxFrwTitle.Enabled = ((bool)(resources.GetObject("textBoxFrwTitle.Enabled")));
			this.textBoxFrwTitle.Font = ((System.Drawing.Font)(resources.GetObject("textBoxFrwTitle.Font")));
			this.textBoxFrwTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxFrwTitle.ImeMode")));
			this.textBoxFrwTitle.Location = ((System.Drawing.Point)(resources.GetObject("textBoxFrwTitle.Location")));
			this.textBoxFrwTitle.MaxLength = ((int)(resources.GetObject("textBoxFrwTitle.MaxLength")));
			this.textBoxFrwTitle.Multiline = ((bool)(resources.GetObject("textBoxFrwTitle.Multiline")));
			this.textBoxFrwTitle.Name = "textBoxFrwTitle";
			this.textBoxFrwTitle.PasswordChar = ((char)(resources.GetObject("textBoxFrwTitle.PasswordChar")));
			this.textBoxFrwTitle.ReadOnly = true;
			this.textBoxFrwTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxFrwTitle.RightToLeft")));
			this.textBoxFrwTitle.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxFrwTitle.ScrollBars")));
			this.textBoxFrwTitle.Size = ((System.Drawing.Size)(resources.GetObject("textBoxFrwTitle.Size")));
			this.textBoxFrwTitle.TabIndex = ((int)(resources.GetObject("textBoxFrwTitle.TabIndex")));
			this.textBoxFrwTitle.Text = resources.GetString("textBoxFrwTitle.Text");
			this.textBoxFrwTitle.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxFrwTitle.TextAlign")));
			this.textBoxFrwTitle.Visible = ((bool)(resources.GetObject("textBoxFrwTitle.Visible")));
			this.textBoxFrwTitle.WordWrap = ((bool)(resources.GetObject("textBoxFrwTitle.WordWrap")));
			this.textBoxFrwTitle.TextChanged += new System.EventHandler(this.textBoxFrwTitle_TextChanged);
			// 
			// buttonBrowseFrwTitle
			// 
			this.buttonBrowseFrwTitle.AccessibleDescription = resources.GetString("buttonBrowseFrwTitle.AccessibleDescription");
			this.buttonBrowseFrwTitle.AccessibleName = resources.GetString("buttonBrowseFrwTitle.AccessibleName");
			this.buttonBrowseFrwTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBrowseFrwTitle.Anchor")));
			this.buttonBrowseFrwTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBrowseFrwTitle.BackgroundImage")));
			this.buttonBrowseFrwTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBrowseFrwTitle.Dock")));
			this.buttonBrowseFrwTitle.Enabled = ((bool)(resources.GetObject("buttonBrowseFrwTitle.Enabled")));
			this.buttonBrowseFrwTitle.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBrowseFrwTitle.FlatStyle")));
			this.buttonBrowseFrwTitle.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseFrwTitle.Font")));
			this.buttonBrowseFrwTitle.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseFrwTitle.Image")));
			this.buttonBrowseFrwTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseFrwTitle.ImageAlign")));
			this.buttonBrowseFrwTitle.ImageIndex = ((int)(resources.GetObject("buttonBrowseFrwTitle.ImageIndex")));
			this.buttonBrowseFrwTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBrowseFrwTitle.ImeMode")));
			this.buttonBrowseFrwTitle.Location = ((System.Drawing.Point)(resources.GetObject("buttonBrowseFrwTitle.Location")));
			this.buttonBrowseFrwTitle.Name = "buttonBrowseFrwTitle";
			this.buttonBrowseFrwTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBrowseFrwTitle.RightToLeft")));
			this.buttonBrowseFrwTitle.Size = ((System.Drawing.Size)(resources.GetObject("buttonBrowseFrwTitle.Size")));
			this.buttonBrowseFrwTitle.TabIndex = ((int)(resources.GetObject("buttonBrowseFrwTitle.TabIndex")));
			this.buttonBrowseFrwTitle.Text = resources.GetString("buttonBrowseFrwTitle.Text");
			this.buttonBrowseFrwTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseFrwTitle.TextAlign")));
			this.buttonBrowseFrwTitle.Visible = ((bool)(resources.GetObject("buttonBrowseFrwTitle.Visible")));
			this.buttonBrowseFrwTitle.Click += new System.EventHandler(this.buttonBrowseFrwTitle_Click);
			// 
			// groupBoxEnd
			// 
			this.groupBoxEnd.AccessibleDescription = resources.GetString("groupBoxEnd.AccessibleDescription");
			this.groupBoxEnd.AccessibleName = resources.GetString("groupBoxEnd.AccessibleName");
			this.groupBoxEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxEnd.Anchor")));
			this.groupBoxEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxEnd.BackgroundImage")));
			this.groupBoxEnd.Controls.Add(this.textBoxEnd);
			this.groupBoxEnd.Controls.Add(this.buttonViewEnd);
			this.groupBoxEnd.Controls.Add(this.buttonClearEnd);
			this.groupBoxEnd.Controls.Add(this.buttonBrowseEnd);
			this.groupBoxEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxEnd.Dock")));
			this.groupBoxEnd.Enabled = ((bool)(resources.GetObject("groupBoxEnd.Enabled")));
			this.groupBoxEnd.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxEnd.Font")));
			this.groupBoxEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxEnd.ImeMode")));
			this.groupBoxEnd.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxEnd.Location")));
			this.groupBoxEnd.Name = "groupBoxEnd";
			this.groupBoxEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxEnd.RightToLeft")));
			this.groupBoxEnd.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxEnd.Size")));
			this.groupBoxEnd.TabIndex = ((int)(resources.GetObject("groupBoxEnd.TabIndex")));
			this.groupBoxEnd.TabStop = false;
			this.groupBoxEnd.Text = resources.GetString("groupBoxEnd.Text");
			this.groupBoxEnd.Visible = ((bool)(resources.GetObject("groupBoxEnd.Visible")));
			// 
			// textBoxEnd
			// 
			this.textBoxEnd.AccessibleDescription = resources.GetString("textBoxEnd.AccessibleDescription");
			this.textBoxEnd.AccessibleName = resources.GetString("textBoxEnd.AccessibleName");
			this.textBoxEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxEnd.Anchor")));
			this.textBoxEnd.AutoSize = ((bool)(resources.GetObject("textBoxEnd.AutoSize")));
			this.textBoxEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxEnd.BackgroundImage")));
			this.textBoxEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxEnd.Dock")));
			this.textBoxEnd.Enabled = ((bool)(resources.GetObject("textBoxEnd.Enabled")));
			this.textBoxEnd.Font = ((System.Drawing.Font)(resources.GetObject("textBoxEnd.Font")));
			this.textBoxEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxEnd.ImeMode")));
			this.textBoxEnd.Location = ((System.Drawing.Point)(resources.GetObject("textBoxEnd.Location")));
			this.textBoxEnd.MaxLength = ((int)(resources.GetObject("textBoxEnd.MaxLength")));
			this.textBoxEnd.Multiline = ((bool)(resources.GetObject("textBoxEnd.Multiline")));
			this.textBoxEnd.Name = "textBoxEnd";
			this.textBoxEnd.PasswordChar = ((char)(resources.GetObject("textBoxEnd.PasswordChar")));
			this.textBoxEnd.ReadOnly = true;
			this.textBoxEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxEnd.RightToLeft")));
			this.textBoxEnd.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxEnd.ScrollBars")));
			this.textBoxEnd.Size = ((System.Drawing.Size)(resources.GetObject("textBoxEnd.Size")));
			this.textBoxEnd.TabIndex = ((int)(resources.GetObject("textBoxEnd.TabIndex")));
			this.textBoxEnd.Text = resources.GetString("textBoxEnd.Text");
			this.textBoxEnd.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxEnd.TextAlign")));
			this.textBoxEnd.Visible = ((bool)(resources.GetObject("textBoxEnd.Visible")));
			this.textBoxEnd.WordWrap = ((bool)(resources.GetObject("textBoxEnd.WordWrap")));
			this.textBoxEnd.TextChanged += new System.EventHandler(this.textBoxEnd_TextChanged);
			// 
			// buttonViewEnd
			// 
			this.buttonViewEnd.AccessibleDescription = resources.GetString("buttonViewEnd.AccessibleDescription");
			this.buttonViewEnd.AccessibleName = resources.GetString("buttonViewEnd.AccessibleName");
			this.buttonViewEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonViewEnd.Anchor")));
			this.buttonViewEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonViewEnd.BackgroundImage")));
			this.buttonViewEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonViewEnd.Dock")));
			this.buttonViewEnd.Enabled = ((bool)(resources.GetObject("buttonViewEnd.Enabled")));
			this.buttonViewEnd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonViewEnd.FlatStyle")));
			this.buttonViewEnd.Font = ((System.Drawing.Font)(resources.GetObject("buttonViewEnd.Font")));
			this.buttonViewEnd.Image = ((System.Drawing.Image)(resources.GetObject("buttonViewEnd.Image")));
			this.buttonViewEnd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonViewEnd.ImageAlign")));
			this.buttonViewEnd.ImageIndex = ((int)(resources.GetObject("buttonViewEnd.ImageIndex")));
			this.buttonViewEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonViewEnd.ImeMode")));
			this.buttonViewEnd.Location = ((System.Drawing.Point)(resources.GetObject("buttonViewEnd.Location")));
			this.buttonViewEnd.Name = "buttonViewEnd";
			this.buttonViewEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonViewEnd.RightToLeft")));
			this.buttonViewEnd.Size = ((System.Drawing.Size)(resources.GetObject("buttonViewEnd.Size")));
			this.buttonViewEnd.TabIndex = ((int)(resources.GetObject("buttonViewEnd.TabIndex")));
			this.buttonViewEnd.Text = resources.GetString("buttonViewEnd.Text");
			this.buttonViewEnd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonViewEnd.TextAlign")));
			this.buttonViewEnd.Visible = ((bool)(resources.GetObject("buttonViewEnd.Visible")));
			this.buttonViewEnd.Click += new System.EventHandler(this.buttonViewEnd_Click);
			// 
			// buttonClearEnd
			// 
			this.buttonClearEnd.AccessibleDescription = resources.GetString("buttonClearEnd.AccessibleDescription");
			this.buttonClearEnd.AccessibleName = resources.GetString("buttonClearEnd.AccessibleName");
			this.buttonClearEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonClearEnd.Anchor")));
			this.buttonClearEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClearEnd.BackgroundImage")));
			this.buttonClearEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonClearEnd.Dock")));
			this.buttonClearEnd.Enabled = ((bool)(resources.GetObject("buttonClearEnd.Enabled")));
			this.buttonClearEnd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonClearEnd.FlatStyle")));
			this.buttonClearEnd.Font = ((System.Drawing.Font)(resources.GetObject("buttonClearEnd.Font")));
			this.buttonClearEnd.Image = ((System.Drawing.Image)(resources.GetObject("buttonClearEnd.Image")));
			this.buttonClearEnd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearEnd.ImageAlign")));
			this.buttonClearEnd.ImageIndex = ((int)(resources.GetObject("buttonClearEnd.ImageIndex")));
			this.buttonClearEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonClearEnd.ImeMode")));
			this.buttonClearEnd.Location = ((System.Drawing.Point)(resources.GetObject("buttonClearEnd.Location")));
			this.buttonClearEnd.Name = "buttonClearEnd";
			this.buttonClearEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonClearEnd.RightToLeft")));
			this.buttonClearEnd.Size = ((System.Drawing.Size)(resources.GetObject("buttonClearEnd.Size")));
			this.buttonClearEnd.TabIndex = ((int)(resources.GetObject("buttonClearEnd.TabIndex")));
			this.buttonClearEnd.Text = resources.GetString("buttonClearEnd.Text");
			this.buttonClearEnd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearEnd.TextAlign")));
			this.buttonClearEnd.Visible = ((bool)(resources.GetObject("buttonClearEnd.Visible")));
			this.buttonClearEnd.Click += new System.EventHandler(this.buttonClearEnd_Click);
			// 
			// buttonBrowseEnd
			// 
			this.buttonBrowseEnd.AccessibleDescription = resources.GetString("buttonBrowseEnd.AccessibleDescription");
			this.buttonBrowseEnd.AccessibleName = resources.GetString("buttonBrowseEnd.AccessibleName");
			this.buttonBrowseEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBrowseEnd.Anchor")));
			this.buttonBrowseEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBrowseEnd.BackgroundImage")));
			this.buttonBrowseEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBrowseEnd.Dock")));
			this.buttonBrowseEnd.Enabled = ((bool)(resources.GetObject("buttonBrowseEnd.Enabled")));
			this.buttonBrowseEnd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBrowseEnd.FlatStyle")));
			this.buttonBrowseEnd.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseEnd.Font")));
			this.buttonBrowseEnd.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseEnd.Image")));
			this.buttonBrowseEnd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseEnd.ImageAlign")));
			this.buttonBrowseEnd.ImageIndex = ((int)(resources.GetObject("buttonBrowseEnd.ImageIndex")));
			this.buttonBrowseEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBrowseEnd.ImeMode")));
			this.buttonBrowseEnd.Location = ((System.Drawing.Point)(resources.GetObject("buttonBrowseEnd.Location")));
			this.buttonBrowseEnd.Name = "buttonBrowseEnd";
			this.buttonBrowseEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBrowseEnd.RightToLeft")));
			this.buttonBrowseEnd.Size = ((System.Drawing.Size)(resources.GetObject("buttonBrowseEnd.Size")));
			this.buttonBrowseEnd.TabIndex = ((int)(resources.GetObject("buttonBrowseEnd.TabIndex")));
			this.buttonBrowseEnd.Text = resources.GetString("buttonBrowseEnd.Text");
			this.buttonBrowseEnd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseEnd.TextAlign")));
			this.buttonBrowseEnd.Visible = ((bool)(resources.GetObject("buttonBrowseEnd.Visible")));
			this.buttonBrowseEnd.Click += new System.EventHandler(this.buttonBrowseEnd_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = resources.GetString("buttonCancel.AccessibleDescription");
			this.buttonCancel.AccessibleName = resources.GetString("buttonCancel.AccessibleName");
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCancel.Anchor")));
			this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
			this.buttonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonCancel.Dock")));
			this.buttonCancel.Enabled = ((bool)(resources.GetObject("buttonCancel.Enabled")));
			this.buttonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonCancel.FlatStyle")));
			this.buttonCancel.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Font")));
			this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.ImageAlign")));
			this.buttonCancel.ImageIndex = ((int)(resources.GetObject("buttonCancel.ImageIndex")));
			this.buttonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonCancel.ImeMode")));
			this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonCancel.RightToLeft")));
			this.buttonCancel.Size = ((System.Drawing.Size)(resources.GetObject("buttonCancel.Size")));
			this.buttonCancel.TabIndex = ((int)(resources.GetObject("buttonCancel.TabIndex")));
			this.buttonCancel.Text = resources.GetString("buttonCancel.Text");
			this.buttonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.TextAlign")));
			this.buttonCancel.Visible = ((bool)(resources.GetObject("buttonCancel.Visible")));
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.AccessibleDescription = resources.GetString("buttonOk.AccessibleDescription");
			this.buttonOk.AccessibleName = resources.GetString("buttonOk.AccessibleName");
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOk.Anchor")));
			this.buttonOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOk.BackgroundImage")));
			this.buttonOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonOk.Dock")));
			this.buttonOk.Enabled = ((bool)(resources.GetObject("buttonOk.Enabled")));
			this.buttonOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonOk.FlatStyle")));
			this.buttonOk.Font = ((System.Drawing.Font)(resources.GetObject("buttonOk.Font")));
			this.buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("buttonOk.Image")));
			this.buttonOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOk.ImageAlign")));
			this.buttonOk.ImageIndex = ((int)(resources.GetObject("buttonOk.ImageIndex")));
			this.buttonOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonOk.ImeMode")));
			this.buttonOk.Location = ((System.Drawing.Point)(resources.GetObject("buttonOk.Location")));
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonOk.RightToLeft")));
			this.buttonOk.Size = ((System.Drawing.Size)(resources.GetObject("buttonOk.Size")));
			this.buttonOk.TabIndex = ((int)(resources.GetObject("buttonOk.TabIndex")));
			this.buttonOk.Text = resources.GetString("buttonOk.Text");
			this.buttonOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOk.TextAlign")));
			this.buttonOk.Visible = ((bool)(resources.GetObject("buttonOk.Visible")));
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// groupBoxTitleType1
			// 
			this.groupBoxTitleType1.AccessibleDescription = resources.GetString("groupBoxTitleType1.AccessibleDescription");
			this.groupBoxTitleType1.AccessibleName = resources.GetString("groupBoxTitleType1.AccessibleName");
			this.groupBoxTitleType1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxTitleType1.Anchor")));
			this.groupBoxTitleType1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxTitleType1.BackgroundImage")));
			this.groupBoxTitleType1.Controls.Add(this.comboBoxType1);
			this.groupBoxTitleType1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxTitleType1.Dock")));
			this.groupBoxTitleType1.Enabled = ((bool)(resources.GetObject("groupBoxTitleType1.Enabled")));
			this.groupBoxTitleType1.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxTitleType1.Font")));
			this.groupBoxTitleType1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxTitleType1.ImeMode")));
			this.groupBoxTitleType1.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxTitleType1.Location")));
			this.groupBoxTitleType1.Name = "groupBoxTitleType1";
			this.groupBoxTitleType1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxTitleType1.RightToLeft")));
			this.groupBoxTitleType1.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxTitleType1.Size")));
			this.groupBoxTitleType1.TabIndex = ((int)(resources.GetObject("groupBoxTitleType1.TabIndex")));
			this.groupBoxTitleType1.TabStop = false;
			this.groupBoxTitleType1.Text = resources.GetString("groupBoxTitleType1.Text");
			this.groupBoxTitleType1.Visible = ((bool)(resources.GetObject("groupBoxTitleType1.Visible")));
			// 
			// formSettings
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxFrwTitle);
			this.Controls.Add(this.groupBoxEnd);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.groupBoxBegin);
			this.Controls.Add(this.groupBoxWork);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "formSettings";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closed += new System.EventHandler(this.formSettings_Closed);
			this.groupBoxWork.ResumeLayout(false);
			this.tabControlWork.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBoxPictureName1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBoxParameters.ResumeLayout(false);
			this.groupBoxFolder.ResumeLayout(false);
			this.groupBoxBegin.ResumeLayout(false);
			this.groupBoxFrwTitle.ResumeLayout(false);
			this.groupBoxEnd.ResumeLayout(false);
			this.groupBoxTitleType1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

    /// <summary>
    /// Rebuilds the sample name from the current naming fields through Settings.PictureFileName.
    /// For example, with prefix "a", digit index 2 and postfix "b", the name is built from three
    /// digits and the sample number 0.
    /// </summary>
    private void UpdatePictureNameResult1()
    {
      if(!bActive)
      {
        return;
      }
      string pre = textBoxPrefix1.Text;
      int date = comboBoxDate1.SelectedIndex;
      // Index 0 maps to 1 digit here. The preview uses sample number 0.
      int cipher = 1 + comboBoxNum1.SelectedIndex;
      int num = 0;
      string post = textBoxPostfix1.Text;
      textBoxResult1.Text = TPL2TGA.Base.Settings.PictureFileName(pre, date, cipher, num, post);
    }
    private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      UpdatePictureNameResult1();
    }

    /// <summary>
    /// This handler and the three that follow only refresh the sample name, so any change to a
    /// naming field updates the preview.
    /// </summary>
    private void textBoxPrefix1_TextChanged(object sender, System.EventArgs e)
    {
      UpdatePictureNameResult1();
    }

    private void comboBoxNum1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      UpdatePictureNameResult1();
    }

    private void textBoxPostfix1_TextChanged(object sender, System.EventArgs e)
    {
      UpdatePictureNameResult1();
    }

    private void comboBoxDate1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      UpdatePictureNameResult1();
    }

    private void buttonBrowseBegin_Click(object sender, System.EventArgs e)
    {
      // The starting folder comes from sRef.pathAir, which both the Begin and End browse handlers
      // share. An empty result means the user picked nothing.
      string s = TPL2TGA.Base.Utility.DoOpenDialog(TPL2TGA.Base.Utility.AIR_FILTER, textBoxBegin.Text, sRef.pathAir);

      if(0<s.Length)
      {
        // Takes the old path first, so it must run before the text box is updated.
        TPL2TGA.Base.Utility.ReloadFileShow(textBoxBegin.Text, s);
        textBoxBegin.Text = s;
        // Remembers the folder for the next dialog right away, even if the settings dialog is
        // later cancelled.
        sRef.pathAir = TPL2TGA.Base.Utility.GetFolderOfFile(s);
      }
    }
    /// <summary>
    /// Reloads Work from the current work path and rebuilds both template lists. Each list starts
    /// on its first entry, which discards any earlier selection.
    /// </summary>
    private void SetTemplates()
    {
      Work.FileName = textBoxWork.Text;
      comboBoxTemplate1.Items.Clear();
      comboBoxTemplate2.Items.Clear();

      // A null list leaves both template lists empty.
      string[] tp = Work.GetTextWords();

      if(null==tp)
      {
        return;
      }
      for(int i=0; i<tp.Length; i++)
      {
        comboBoxTemplate1.Items.Add(tp[i]);
      }
      if(0<tp.Length)
      {
        comboBoxTemplate1.SelectedIndex = 0;
      }

      // Reached only when the text word list was not null.
      tp = Work.GetMovieWords();

      for(int i=0; i<tp.Length; i++)
      {
        comboBoxTemplate2.Items.Add(tp[i]);
      }
      if(0<tp.Length)
      {
        // Setting the index raises comboBoxTemplate2_SelectedIndexChanged, which refreshes the
        // wait and crossfade labels from Work.
        comboBoxTemplate2.SelectedIndex = 0;
      }
    }

    private void buttonBrowseWork_Click(object sender, System.EventArgs e)
    {
      // No starting folder is passed here, and pathAir is not updated by this handler.
      string s = TPL2TGA.Base.Utility.DoOpenDialog(TPL2TGA.Base.Utility.AIR_FILTER, textBoxWork.Text);

      if(0<s.Length)
      {
        // The candidate file is loaded into a separate Template. On rejection, Work and both lists
        // keep the previous file.
        TPL2TGA.Base.Template w = new TPL2TGA.Base.Template();
        w.FileName = s;
        if(w.NoTitles())
        {
          TPL2TGA.Base.Utility.ShowError(
            TPL2TGA.Base.Utility.baseRes.GetString("errorNoTitleEntries"),
            TPL2TGA.Base.Utility.baseRes.GetString("captionSetTemplate"));
          return;
        }
        if(w.NoMovies())
        {
          TPL2TGA.Base.Utility.ShowError(
            TPL2TGA.Base.Utility.baseRes.GetString("errorNoMovieEntries"),
            TPL2TGA.Base.Utility.baseRes.GetString("captionSetTemplate"));
          return;
        }
        // The old path is passed before the text box changes, in the same order as in
        // buttonBrowseBegin_Click.
        TPL2TGA.Base.Utility.ReloadFileShow(textBoxWork.Text, s);
        textBoxWork.Text = s;
        // Runs only after both checks pass. It replaces the template selections with the first
        // entries of the new file.
        SetTemplates();
      }
    }

    /// <summary>
    /// The region box is read-only and has no clear button, so a browse that returns a path is the
    /// only way the user changes it.
    /// </summary>
    private void buttonRegionFile1_Click(object sender, System.EventArgs e)
    {
      string s = TPL2TGA.Base.Utility.DoOpenDialog(TPL2TGA.Base.Utility.RGN_FILTER, textBoxRegion1.Text);

      if(0<s.Length)
      {
        textBoxRegion1.Text = s;
      }
    }

    /// <summary>
    /// Same pattern as the region browse, using the style file filter.
    /// </summary>
    private void buttonStyleFile1_Click(object sender, System.EventArgs e)
    {
      string s = TPL2TGA.Base.Utility.DoOpenDialog(TPL2TGA.Base.Utility.EFC_FILTER, textBoxStyle1.Text);

      if(0<s.Length)
      {
        textBoxStyle1.Text = s;
      }
    }

    private void buttonOk_Click(object sender, System.EventArgs e)
    {
      // Validates a copy, so sRef is untouched when an entry is rejected. Only the first message
      // is shown.
      TPL2TGA.Base.Settings s = new TPL2TGA.Base.Settings(sRef);
      ApplySettings(s);

      ArrayList vlist;
      // On failure, vlist holds the messages and only its first entry is read.
      if(!s.isValid(out vlist))
      {
        TPL2TGA.Base.Utility.ShowError(vlist[0].ToString(), TPL2TGA.Base.Utility.baseRes.GetString("captionApplySettings"));

        return;
      }

      // Applied to sRef only after the copy passed validation.
      ApplySettings(sRef);
      // Set before Close, so ChangeSettings sees it once ShowDialog returns.
      Applied=true;
      // Closing raises formSettings_Closed, which ends the file views.
      this.Close();
    }
    /// <summary>
    /// Applied stays false, so ChangeSettings does not save. Any pathAir change already made by a
    /// browse remains in sRef.
    /// </summary>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void comboBoxTemplate1_TextChanged(object sender, System.EventArgs e)
    {
      UpdateOk();
    }

    private void buttonBrowseFrwTitle_Click(object sender, System.EventArgs e)
    {
      string s = TPL2TGA.Base.Utility.DoOpenDialog(TPL2TGA.Base.Utility.FRW_FILTER, textBoxFrwTitle.Text);
      // Unlike the other browse buttons, an empty result is stored too and clears the field.
      textBoxFrwTitle.Text = s;
    }

    private void buttonBrowseFolder2_Click(object sender, System.EventArgs e)
    {
      System.Windows.Forms.FolderBrowserDialog dlg = new FolderBrowserDialog();
      // The dialog opens on the current folder, and only an OK result replaces it.
      dlg.SelectedPath = textBoxFolder2.Text;
      System.Windows.Forms.DialogResult result = dlg.ShowDialog();

      if(result == DialogResult.OK)
      {
        textBoxFolder2.Text = dlg.SelectedPath;
        buttonClearBaseFolder2.Enabled = true;
      }
      dlg.Dispose();
    }

    /// <summary>
    /// Shows the wait and crossfade settings of the movie entry chosen in Work. The text comes from
    /// baseRes.
    /// </summary>
    private void comboBoxTemplate2_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      TPL2TGA.Base.Settings.MovieInfo ml = Work.GetMovieWordByIndex(comboBoxTemplate2.SelectedIndex);
      // Null when nothing is selected, so both parameter labels are blanked.
      if(null == ml)
      {
        labelNoWait.Text = "";
        labelCrossfade.Text = "";
      }
      else
      {
        // A noWait of 1 means no wait. Any other value shows the wait text.
        if(1==ml.noWait)
        {
          labelNoWait.Text = TPL2TGA.Base.Utility.baseRes.GetString("paramNoWait");
        }
        else
        {
          labelNoWait.Text = TPL2TGA.Base.Utility.baseRes.GetString("paramWait");
        }
        // An empty crossfade string means no crossfade.
        if(ml.crossfade != "")
        {
          labelCrossfade.Text = TPL2TGA.Base.Utility.baseRes.GetString("paramCrossfade");
        }
        else
        {
          labelCrossfade.Text = TPL2TGA.Base.Utility.baseRes.GetString("paramNoCrossfade");
        }
      }
      UpdateOk();
    }

    /// <summary>
    /// Only View depends on this text, because the work file has no clear button.
    /// </summary>
    private void textBoxWork_TextChanged(object sender, System.EventArgs e)
    {
      if(textBoxWork.Text != "")
      {
        buttonViewWork.Enabled = true;
      }
      else
      {
        buttonViewWork.Enabled = false;
      }

      UpdateOk();
    }

    private void comboBoxTemplate1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      UpdateOk();
    }

    private void buttonViewBegin_Click(object sender, System.EventArgs e)
    {
      // The button is already disabled for an empty path, and this check guards the call as well.
      if(textBoxBegin.Text != "")
      {
        TPL2TGA.Base.Utility.ShowFile(textBoxBegin.Text);
      }
    }

    private void buttonClearBegin_Click(object sender, System.EventArgs e)
    {
      // Ends any view of the file before its path is dropped.
      TPL2TGA.Base.Utility.EndFileShow(textBoxBegin.Text);
      // Setting an empty text raises textBoxBegin_TextChanged, which disables Clear and View.
      textBoxBegin.Text = "";
    }

    private void textBoxBegin_TextChanged(object sender, System.EventArgs e)
    {
      if(textBoxBegin.Text != "")
      {
        buttonClearBegin.Enabled = true;
        buttonViewBegin.Enabled = true;
      }
      else
      {
        buttonClearBegin.Enabled = false;
        buttonViewBegin.Enabled = false;
      }
    }
    private void buttonBrowseEnd_Click(object sender, System.EventArgs e)
    {
      // Mirrors buttonBrowseBegin_Click and updates the same shared pathAir.
      string s = TPL2TGA.Base.Utility.DoOpenDialog(TPL2TGA.Base.Utility.AIR_FILTER, textBoxEnd.Text, sRef.pathAir);

      if(0<s.Length)
      {
        TPL2TGA.Base.Utility.ReloadFileShow(textBoxEnd.Text, s);
        textBoxEnd.Text = s;
        sRef.pathAir = TPL2TGA.Base.Utility.GetFolderOfFile(s);
      }
    }

    private void buttonViewEnd_Click(object sender, System.EventArgs e)
    {
      if(textBoxEnd.Text != "")
      {
        TPL2TGA.Base.Utility.ShowFile(textBoxEnd.Text);
      }
    }

    private void buttonClearEnd_Click(object sender, System.EventArgs e)
    {
      // Same order as buttonClearBegin_Click: the view ends before the path is cleared.
      TPL2TGA.Base.Utility.EndFileShow(textBoxEnd.Text);
      textBoxEnd.Text = "";
    }

    /// <summary>
    /// Called directly by InitSettings as well as by the event, so Clear and View match the loaded
    /// path.
    /// </summary>
    private void textBoxEnd_TextChanged(object sender, System.EventArgs e)
    {
      if(textBoxEnd.Text != "")
      {
        buttonClearEnd.Enabled = true;
        buttonViewEnd.Enabled = true;
      }
      else
      {
        buttonClearEnd.Enabled = false;
        buttonViewEnd.Enabled = false;
      }
    }

    private void textBoxFrwTitle_TextChanged(object sender, System.EventArgs e)
    {
      UpdateOk();
    }

    private void textBoxRegion1_TextChanged(object sender, System.EventArgs e)
    {
      UpdateOk();
    }

    private void textBoxStyle1_TextChanged(object sender, System.EventArgs e)
    {
      UpdateOk();
    }

    private void buttonViewWork_Click(object sender, System.EventArgs e)
    {
      if(textBoxWork.Text != "")
      {
        TPL2TGA.Base.Utility.ShowFile(textBoxWork.Text);
      }
    }

    private void formSettings_Closed(object sender, System.EventArgs e)
    {
      // Runs on both OK and Cancel, so no file view opened from this dialog stays open.
      TPL2TGA.Base.Utility.EndFileShowAll();
    }

    /// <summary>
    /// textBoxFolder2 has no TextChanged handler, so the Clear button is disabled here by hand.
    /// </summary>
    private void buttonClearBaseFolder2_Click(object sender, System.EventArgs e)
    {
      textBoxFolder2.Text = "";
      buttonClearBaseFolder2.Enabled = false;
    }
  }
}
