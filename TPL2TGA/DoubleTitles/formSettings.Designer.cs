namespace TPL2TGA.DoubleTitles
{
	partial class formSettings
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSettings));
			this.textBoxBegin = new System.Windows.Forms.TextBox();
			this.buttonBrowseBegin = new System.Windows.Forms.Button();
			this.groupBoxWork = new System.Windows.Forms.GroupBox();
			this.tabControlWork = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.comboBoxType1 = new System.Windows.Forms.ComboBox();
			this.buttonCopyFromText2 = new System.Windows.Forms.Button();
			this.labelStyle1 = new System.Windows.Forms.Label();
			this.comboBoxTemplate1 = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.buttonStyleFile1 = new System.Windows.Forms.Button();
			this.textBoxStyle1 = new System.Windows.Forms.TextBox();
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
			this.textBoxRegion1 = new System.Windows.Forms.TextBox();
			this.buttonRegionFile1 = new System.Windows.Forms.Button();
			this.labelRegion1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.comboBoxType2 = new System.Windows.Forms.ComboBox();
			this.buttonCopyFromText1 = new System.Windows.Forms.Button();
			this.labelStyle2 = new System.Windows.Forms.Label();
			this.labelRegion2 = new System.Windows.Forms.Label();
			this.comboBoxTemplate2 = new System.Windows.Forms.ComboBox();
			this.labelPattern2 = new System.Windows.Forms.Label();
			this.textBoxStyle2 = new System.Windows.Forms.TextBox();
			this.groupBoxPictureName2 = new System.Windows.Forms.GroupBox();
			this.comboBoxDate2 = new System.Windows.Forms.ComboBox();
			this.textBoxResult2 = new System.Windows.Forms.TextBox();
			this.textBoxPrefix2 = new System.Windows.Forms.TextBox();
			this.labelPostfix2 = new System.Windows.Forms.Label();
			this.labelNum2 = new System.Windows.Forms.Label();
			this.labelDate2 = new System.Windows.Forms.Label();
			this.labelPrefix2 = new System.Windows.Forms.Label();
			this.comboBoxNum2 = new System.Windows.Forms.ComboBox();
			this.textBoxPostfix2 = new System.Windows.Forms.TextBox();
			this.textBoxRegion2 = new System.Windows.Forms.TextBox();
			this.buttonRegionFile2 = new System.Windows.Forms.Button();
			this.buttonStyleFile2 = new System.Windows.Forms.Button();
			this.textBoxWork = new System.Windows.Forms.TextBox();
			this.buttonBrowseWork = new System.Windows.Forms.Button();
			this.buttonViewWork = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxEnd = new System.Windows.Forms.TextBox();
			this.buttonEnd = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonClearBegin = new System.Windows.Forms.Button();
			this.buttonClearEnd = new System.Windows.Forms.Button();
			this.buttonBrowseFrwTitle = new System.Windows.Forms.Button();
			this.textBoxFrwTitle = new System.Windows.Forms.TextBox();
			this.groupBoxBegin = new System.Windows.Forms.GroupBox();
			this.buttonViewBegin = new System.Windows.Forms.Button();
			this.groupBoxEnd = new System.Windows.Forms.GroupBox();
			this.buttonViewEnd = new System.Windows.Forms.Button();
			this.groupBoxFrwTitle = new System.Windows.Forms.GroupBox();
			this.groupBoxTitleType1 = new System.Windows.Forms.GroupBox();
			this.groupBoxTitleType2 = new System.Windows.Forms.GroupBox();
			this.groupBoxWork.SuspendLayout();
			this.tabControlWork.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBoxPictureName1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBoxPictureName2.SuspendLayout();
			this.groupBoxBegin.SuspendLayout();
			this.groupBoxEnd.SuspendLayout();
			this.groupBoxFrwTitle.SuspendLayout();
			this.groupBoxTitleType1.SuspendLayout();
			this.groupBoxTitleType2.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxBegin
			// 
			resources.ApplyResources(this.textBoxBegin, "textBoxBegin");
			this.textBoxBegin.Name = "textBoxBegin";
			this.textBoxBegin.ReadOnly = true;
			this.textBoxBegin.TextChanged += new System.EventHandler(this.textBoxBegin_TextChanged);
			// 
			// buttonBrowseBegin
			// 
			resources.ApplyResources(this.buttonBrowseBegin, "buttonBrowseBegin");
			this.buttonBrowseBegin.Name = "buttonBrowseBegin";
			this.buttonBrowseBegin.Click += new System.EventHandler(this.buttonBrowseBegin_Click);
			// 
			// groupBoxWork
			// 
			resources.ApplyResources(this.groupBoxWork, "groupBoxWork");
			this.groupBoxWork.Controls.Add(this.tabControlWork);
			this.groupBoxWork.Controls.Add(this.textBoxWork);
			this.groupBoxWork.Controls.Add(this.buttonBrowseWork);
			this.groupBoxWork.Controls.Add(this.buttonViewWork);
			this.groupBoxWork.Name = "groupBoxWork";
			this.groupBoxWork.TabStop = false;
			// 
			// tabControlWork
			// 
			resources.ApplyResources(this.tabControlWork, "tabControlWork");
			this.tabControlWork.Controls.Add(this.tabPage1);
			this.tabControlWork.Controls.Add(this.tabPage2);
			this.tabControlWork.Name = "tabControlWork";
			this.tabControlWork.SelectedIndex = 0;
			this.tabControlWork.SelectedIndexChanged += new System.EventHandler(this.tabControlWork_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Controls.Add(this.groupBoxTitleType1);
			this.tabPage1.Controls.Add(this.buttonCopyFromText2);
			this.tabPage1.Controls.Add(this.labelStyle1);
			this.tabPage1.Controls.Add(this.comboBoxTemplate1);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.buttonStyleFile1);
			this.tabPage1.Controls.Add(this.textBoxStyle1);
			this.tabPage1.Controls.Add(this.groupBoxPictureName1);
			this.tabPage1.Controls.Add(this.textBoxRegion1);
			this.tabPage1.Controls.Add(this.buttonRegionFile1);
			this.tabPage1.Controls.Add(this.labelRegion1);
			this.tabPage1.Name = "tabPage1";
			// 
			// comboBoxType1
			// 
			resources.ApplyResources(this.comboBoxType1, "comboBoxType1");
			this.comboBoxType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType1.Items.AddRange(new object[] {
            resources.GetString("comboBoxType1.Items"),
            resources.GetString("comboBoxType1.Items1"),
            resources.GetString("comboBoxType1.Items2")});
			this.comboBoxType1.Name = "comboBoxType1";
			// 
			// buttonCopyFromText2
			// 
			resources.ApplyResources(this.buttonCopyFromText2, "buttonCopyFromText2");
			this.buttonCopyFromText2.Name = "buttonCopyFromText2";
			this.buttonCopyFromText2.Click += new System.EventHandler(this.buttonCopyFromText2_Click);
			// 
			// labelStyle1
			// 
			resources.ApplyResources(this.labelStyle1, "labelStyle1");
			this.labelStyle1.Name = "labelStyle1";
			// 
			// comboBoxTemplate1
			// 
			resources.ApplyResources(this.comboBoxTemplate1, "comboBoxTemplate1");
			this.comboBoxTemplate1.Name = "comboBoxTemplate1";
			this.comboBoxTemplate1.TextChanged += new System.EventHandler(this.comboBoxTemplate1_TextChanged);
			this.comboBoxTemplate1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplate1_SelectedIndexChanged);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// buttonStyleFile1
			// 
			resources.ApplyResources(this.buttonStyleFile1, "buttonStyleFile1");
			this.buttonStyleFile1.Name = "buttonStyleFile1";
			this.buttonStyleFile1.Click += new System.EventHandler(this.buttonStyleFile1_Click);
			// 
			// textBoxStyle1
			// 
			resources.ApplyResources(this.textBoxStyle1, "textBoxStyle1");
			this.textBoxStyle1.Name = "textBoxStyle1";
			this.textBoxStyle1.ReadOnly = true;
			this.textBoxStyle1.TextChanged += new System.EventHandler(this.textBoxStyle1_TextChanged);
			// 
			// groupBoxPictureName1
			// 
			resources.ApplyResources(this.groupBoxPictureName1, "groupBoxPictureName1");
			this.groupBoxPictureName1.Controls.Add(this.comboBoxDate1);
			this.groupBoxPictureName1.Controls.Add(this.textBoxResult1);
			this.groupBoxPictureName1.Controls.Add(this.textBoxPrefix1);
			this.groupBoxPictureName1.Controls.Add(this.labelPostfix1);
			this.groupBoxPictureName1.Controls.Add(this.labelNum1);
			this.groupBoxPictureName1.Controls.Add(this.labelDate1);
			this.groupBoxPictureName1.Controls.Add(this.labelPrefix1);
			this.groupBoxPictureName1.Controls.Add(this.comboBoxNum1);
			this.groupBoxPictureName1.Controls.Add(this.textBoxPostfix1);
			this.groupBoxPictureName1.Name = "groupBoxPictureName1";
			this.groupBoxPictureName1.TabStop = false;
			// 
			// comboBoxDate1
			// 
			resources.ApplyResources(this.comboBoxDate1, "comboBoxDate1");
			this.comboBoxDate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
			this.comboBoxDate1.Name = "comboBoxDate1";
			this.comboBoxDate1.SelectedIndexChanged += new System.EventHandler(this.comboBoxDate1_SelectedIndexChanged);
			// 
			// textBoxResult1
			// 
			resources.ApplyResources(this.textBoxResult1, "textBoxResult1");
			this.textBoxResult1.Name = "textBoxResult1";
			this.textBoxResult1.ReadOnly = true;
			// 
			// textBoxPrefix1
			// 
			resources.ApplyResources(this.textBoxPrefix1, "textBoxPrefix1");
			this.textBoxPrefix1.Name = "textBoxPrefix1";
			this.textBoxPrefix1.TextChanged += new System.EventHandler(this.textBoxPrefix1_TextChanged);
			// 
			// labelPostfix1
			// 
			resources.ApplyResources(this.labelPostfix1, "labelPostfix1");
			this.labelPostfix1.Name = "labelPostfix1";
			// 
			// labelNum1
			// 
			resources.ApplyResources(this.labelNum1, "labelNum1");
			this.labelNum1.Name = "labelNum1";
			// 
			// labelDate1
			// 
			resources.ApplyResources(this.labelDate1, "labelDate1");
			this.labelDate1.Name = "labelDate1";
			// 
			// labelPrefix1
			// 
			resources.ApplyResources(this.labelPrefix1, "labelPrefix1");
			this.labelPrefix1.Name = "labelPrefix1";
			// 
			// comboBoxNum1
			// 
			resources.ApplyResources(this.comboBoxNum1, "comboBoxNum1");
			this.comboBoxNum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNum1.Items.AddRange(new object[] {
            resources.GetString("comboBoxNum1.Items"),
            resources.GetString("comboBoxNum1.Items1"),
            resources.GetString("comboBoxNum1.Items2"),
            resources.GetString("comboBoxNum1.Items3"),
            resources.GetString("comboBoxNum1.Items4"),
            resources.GetString("comboBoxNum1.Items5"),
            resources.GetString("comboBoxNum1.Items6")});
			this.comboBoxNum1.Name = "comboBoxNum1";
			this.comboBoxNum1.SelectedIndexChanged += new System.EventHandler(this.comboBoxNum1_SelectedIndexChanged);
			// 
			// textBoxPostfix1
			// 
			resources.ApplyResources(this.textBoxPostfix1, "textBoxPostfix1");
			this.textBoxPostfix1.Name = "textBoxPostfix1";
			this.textBoxPostfix1.TextChanged += new System.EventHandler(this.textBoxPostfix1_TextChanged);
			// 
			// textBoxRegion1
			// 
			resources.ApplyResources(this.textBoxRegion1, "textBoxRegion1");
			this.textBoxRegion1.Name = "textBoxRegion1";
			this.textBoxRegion1.ReadOnly = true;
			this.textBoxRegion1.TextChanged += new System.EventHandler(this.textBoxRegion1_TextChanged);
			// 
			// buttonRegionFile1
			// 
			resources.ApplyResources(this.buttonRegionFile1, "buttonRegionFile1");
			this.buttonRegionFile1.Name = "buttonRegionFile1";
			this.buttonRegionFile1.Click += new System.EventHandler(this.buttonRegionFile1_Click);
			// 
			// labelRegion1
			// 
			resources.ApplyResources(this.labelRegion1, "labelRegion1");
			this.labelRegion1.Name = "labelRegion1";
			// 
			// tabPage2
			// 
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Controls.Add(this.groupBoxTitleType2);
			this.tabPage2.Controls.Add(this.buttonCopyFromText1);
			this.tabPage2.Controls.Add(this.labelStyle2);
			this.tabPage2.Controls.Add(this.labelRegion2);
			this.tabPage2.Controls.Add(this.comboBoxTemplate2);
			this.tabPage2.Controls.Add(this.labelPattern2);
			this.tabPage2.Controls.Add(this.textBoxStyle2);
			this.tabPage2.Controls.Add(this.groupBoxPictureName2);
			this.tabPage2.Controls.Add(this.textBoxRegion2);
			this.tabPage2.Controls.Add(this.buttonRegionFile2);
			this.tabPage2.Controls.Add(this.buttonStyleFile2);
			this.tabPage2.Name = "tabPage2";
			// 
			// comboBoxType2
			// 
			resources.ApplyResources(this.comboBoxType2, "comboBoxType2");
			this.comboBoxType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType2.Items.AddRange(new object[] {
            resources.GetString("comboBoxType2.Items"),
            resources.GetString("comboBoxType2.Items1"),
            resources.GetString("comboBoxType2.Items2")});
			this.comboBoxType2.Name = "comboBoxType2";
			// 
			// buttonCopyFromText1
			// 
			resources.ApplyResources(this.buttonCopyFromText1, "buttonCopyFromText1");
			this.buttonCopyFromText1.Name = "buttonCopyFromText1";
			this.buttonCopyFromText1.Click += new System.EventHandler(this.buttonCopyFromText1_Click);
			// 
			// labelStyle2
			// 
			resources.ApplyResources(this.labelStyle2, "labelStyle2");
			this.labelStyle2.Name = "labelStyle2";
			// 
			// labelRegion2
			// 
			resources.ApplyResources(this.labelRegion2, "labelRegion2");
			this.labelRegion2.Name = "labelRegion2";
			// 
			// comboBoxTemplate2
			// 
			resources.ApplyResources(this.comboBoxTemplate2, "comboBoxTemplate2");
			this.comboBoxTemplate2.Name = "comboBoxTemplate2";
			this.comboBoxTemplate2.TextChanged += new System.EventHandler(this.comboBoxTemplate2_TextChanged);
			this.comboBoxTemplate2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplate2_SelectedIndexChanged);
			// 
			// labelPattern2
			// 
			resources.ApplyResources(this.labelPattern2, "labelPattern2");
			this.labelPattern2.Name = "labelPattern2";
			// 
			// textBoxStyle2
			// 
			resources.ApplyResources(this.textBoxStyle2, "textBoxStyle2");
			this.textBoxStyle2.Name = "textBoxStyle2";
			this.textBoxStyle2.ReadOnly = true;
			this.textBoxStyle2.TextChanged += new System.EventHandler(this.textBoxStyle2_TextChanged);
			// 
			// groupBoxPictureName2
			// 
			resources.ApplyResources(this.groupBoxPictureName2, "groupBoxPictureName2");
			this.groupBoxPictureName2.Controls.Add(this.comboBoxDate2);
			this.groupBoxPictureName2.Controls.Add(this.textBoxResult2);
			this.groupBoxPictureName2.Controls.Add(this.textBoxPrefix2);
			this.groupBoxPictureName2.Controls.Add(this.labelPostfix2);
			this.groupBoxPictureName2.Controls.Add(this.labelNum2);
			this.groupBoxPictureName2.Controls.Add(this.labelDate2);
			this.groupBoxPictureName2.Controls.Add(this.labelPrefix2);
			this.groupBoxPictureName2.Controls.Add(this.comboBoxNum2);
			this.groupBoxPictureName2.Controls.Add(this.textBoxPostfix2);
			this.groupBoxPictureName2.Name = "groupBoxPictureName2";
			this.groupBoxPictureName2.TabStop = false;
			// 
			// comboBoxDate2
			// 
			resources.ApplyResources(this.comboBoxDate2, "comboBoxDate2");
			this.comboBoxDate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDate2.Items.AddRange(new object[] {
            resources.GetString("comboBoxDate2.Items"),
            resources.GetString("comboBoxDate2.Items1"),
            resources.GetString("comboBoxDate2.Items2"),
            resources.GetString("comboBoxDate2.Items3"),
            resources.GetString("comboBoxDate2.Items4"),
            resources.GetString("comboBoxDate2.Items5"),
            resources.GetString("comboBoxDate2.Items6"),
            resources.GetString("comboBoxDate2.Items7"),
            resources.GetString("comboBoxDate2.Items8"),
            resources.GetString("comboBoxDate2.Items9")});
			this.comboBoxDate2.Name = "comboBoxDate2";
			this.comboBoxDate2.SelectedIndexChanged += new System.EventHandler(this.comboBoxDate2_SelectedIndexChanged);
			// 
			// textBoxResult2
			// 
			resources.ApplyResources(this.textBoxResult2, "textBoxResult2");
			this.textBoxResult2.Name = "textBoxResult2";
			this.textBoxResult2.ReadOnly = true;
			// 
			// textBoxPrefix2
			// 
			resources.ApplyResources(this.textBoxPrefix2, "textBoxPrefix2");
			this.textBoxPrefix2.Name = "textBoxPrefix2";
			this.textBoxPrefix2.TextChanged += new System.EventHandler(this.textBoxPrefix2_TextChanged);
			// 
			// labelPostfix2
			// 
			resources.ApplyResources(this.labelPostfix2, "labelPostfix2");
			this.labelPostfix2.Name = "labelPostfix2";
			// 
			// labelNum2
			// 
			resources.ApplyResources(this.labelNum2, "labelNum2");
			this.labelNum2.Name = "labelNum2";
			// 
			// labelDate2
			// 
			resources.ApplyResources(this.labelDate2, "labelDate2");
			this.labelDate2.Name = "labelDate2";
			// 
			// labelPrefix2
			// 
			resources.ApplyResources(this.labelPrefix2, "labelPrefix2");
			this.labelPrefix2.Name = "labelPrefix2";
			// 
			// comboBoxNum2
			// 
			resources.ApplyResources(this.comboBoxNum2, "comboBoxNum2");
			this.comboBoxNum2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNum2.Items.AddRange(new object[] {
            resources.GetString("comboBoxNum2.Items"),
            resources.GetString("comboBoxNum2.Items1"),
            resources.GetString("comboBoxNum2.Items2"),
            resources.GetString("comboBoxNum2.Items3"),
            resources.GetString("comboBoxNum2.Items4"),
            resources.GetString("comboBoxNum2.Items5"),
            resources.GetString("comboBoxNum2.Items6")});
			this.comboBoxNum2.Name = "comboBoxNum2";
			this.comboBoxNum2.SelectedIndexChanged += new System.EventHandler(this.comboBoxNum2_SelectedIndexChanged);
			// 
			// textBoxPostfix2
			// 
			resources.ApplyResources(this.textBoxPostfix2, "textBoxPostfix2");
			this.textBoxPostfix2.Name = "textBoxPostfix2";
			this.textBoxPostfix2.TextChanged += new System.EventHandler(this.textBoxPostfix2_TextChanged);
			// 
			// textBoxRegion2
			// 
			resources.ApplyResources(this.textBoxRegion2, "textBoxRegion2");
			this.textBoxRegion2.Name = "textBoxRegion2";
			this.textBoxRegion2.ReadOnly = true;
			this.textBoxRegion2.TextChanged += new System.EventHandler(this.textBoxRegion2_TextChanged);
			// 
			// buttonRegionFile2
			// 
			resources.ApplyResources(this.buttonRegionFile2, "buttonRegionFile2");
			this.buttonRegionFile2.Name = "buttonRegionFile2";
			this.buttonRegionFile2.Click += new System.EventHandler(this.buttonRegionFile2_Click);
			// 
			// buttonStyleFile2
			// 
			resources.ApplyResources(this.buttonStyleFile2, "buttonStyleFile2");
			this.buttonStyleFile2.Name = "buttonStyleFile2";
			this.buttonStyleFile2.Click += new System.EventHandler(this.buttonStyleFile2_Click);
			// 
			// textBoxWork
			// 
			resources.ApplyResources(this.textBoxWork, "textBoxWork");
			this.textBoxWork.Name = "textBoxWork";
			this.textBoxWork.ReadOnly = true;
			this.textBoxWork.TextChanged += new System.EventHandler(this.textBoxWork_TextChanged);
			// 
			// buttonBrowseWork
			// 
			resources.ApplyResources(this.buttonBrowseWork, "buttonBrowseWork");
			this.buttonBrowseWork.Name = "buttonBrowseWork";
			this.buttonBrowseWork.Click += new System.EventHandler(this.buttonBrowseWork_Click);
			// 
			// buttonViewWork
			// 
			resources.ApplyResources(this.buttonViewWork, "buttonViewWork");
			this.buttonViewWork.Name = "buttonViewWork";
			this.buttonViewWork.Click += new System.EventHandler(this.buttonViewWork_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// textBoxEnd
			// 
			resources.ApplyResources(this.textBoxEnd, "textBoxEnd");
			this.textBoxEnd.Name = "textBoxEnd";
			this.textBoxEnd.ReadOnly = true;
			this.textBoxEnd.TextChanged += new System.EventHandler(this.textBoxEnd_TextChanged);
			// 
			// buttonEnd
			// 
			resources.ApplyResources(this.buttonEnd, "buttonEnd");
			this.buttonEnd.Name = "buttonEnd";
			this.buttonEnd.Click += new System.EventHandler(this.buttonEnd_Click);
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonClearBegin
			// 
			resources.ApplyResources(this.buttonClearBegin, "buttonClearBegin");
			this.buttonClearBegin.Name = "buttonClearBegin";
			this.buttonClearBegin.Click += new System.EventHandler(this.buttonClearBegin_Click);
			// 
			// buttonClearEnd
			// 
			resources.ApplyResources(this.buttonClearEnd, "buttonClearEnd");
			this.buttonClearEnd.Name = "buttonClearEnd";
			this.buttonClearEnd.Click += new System.EventHandler(this.buttonClearEnd_Click);
			// 
			// buttonBrowseFrwTitle
			// 
			resources.ApplyResources(this.buttonBrowseFrwTitle, "buttonBrowseFrwTitle");
			this.buttonBrowseFrwTitle.Name = "buttonBrowseFrwTitle";
			this.buttonBrowseFrwTitle.Click += new System.EventHandler(this.buttonBrowseFrwTitle_Click);
			// 
			// textBoxFrwTitle
			// 
			resources.ApplyResources(this.textBoxFrwTitle, "textBoxFrwTitle");
			this.textBoxFrwTitle.Name = "textBoxFrwTitle";
			this.textBoxFrwTitle.ReadOnly = true;
			this.textBoxFrwTitle.TextChanged += new System.EventHandler(this.textBoxFrwTitle_TextChanged);
			// 
			// groupBoxBegin
			// 
			resources.ApplyResources(this.groupBoxBegin, "groupBoxBegin");
			this.groupBoxBegin.Controls.Add(this.buttonViewBegin);
			this.groupBoxBegin.Controls.Add(this.textBoxBegin);
			this.groupBoxBegin.Controls.Add(this.buttonClearBegin);
			this.groupBoxBegin.Controls.Add(this.buttonBrowseBegin);
			this.groupBoxBegin.Name = "groupBoxBegin";
			this.groupBoxBegin.TabStop = false;
			// 
			// buttonViewBegin
			// 
			resources.ApplyResources(this.buttonViewBegin, "buttonViewBegin");
			this.buttonViewBegin.Name = "buttonViewBegin";
			this.buttonViewBegin.Click += new System.EventHandler(this.buttonViewBegin_Click);
			// 
			// groupBoxEnd
			// 
			resources.ApplyResources(this.groupBoxEnd, "groupBoxEnd");
			this.groupBoxEnd.Controls.Add(this.textBoxEnd);
			this.groupBoxEnd.Controls.Add(this.buttonViewEnd);
			this.groupBoxEnd.Controls.Add(this.buttonClearEnd);
			this.groupBoxEnd.Controls.Add(this.buttonEnd);
			this.groupBoxEnd.Name = "groupBoxEnd";
			this.groupBoxEnd.TabStop = false;
			// 
			// buttonViewEnd
			// 
			resources.ApplyResources(this.buttonViewEnd, "buttonViewEnd");
			this.buttonViewEnd.Name = "buttonViewEnd";
			this.buttonViewEnd.Click += new System.EventHandler(this.buttonViewEnd_Click);
			// 
			// groupBoxFrwTitle
			// 
			resources.ApplyResources(this.groupBoxFrwTitle, "groupBoxFrwTitle");
			this.groupBoxFrwTitle.Controls.Add(this.textBoxFrwTitle);
			this.groupBoxFrwTitle.Controls.Add(this.buttonBrowseFrwTitle);
			this.groupBoxFrwTitle.Name = "groupBoxFrwTitle";
			this.groupBoxFrwTitle.TabStop = false;
			// 
			// groupBoxTitleType1
			// 
			resources.ApplyResources(this.groupBoxTitleType1, "groupBoxTitleType1");
			this.groupBoxTitleType1.Controls.Add(this.comboBoxType1);
			this.groupBoxTitleType1.Name = "groupBoxTitleType1";
			this.groupBoxTitleType1.TabStop = false;
			// 
			// groupBoxTitleType2
			// 
			resources.ApplyResources(this.groupBoxTitleType2, "groupBoxTitleType2");
			this.groupBoxTitleType2.Controls.Add(this.comboBoxType2);
			this.groupBoxTitleType2.Name = "groupBoxTitleType2";
			this.groupBoxTitleType2.TabStop = false;
			// 
			// formSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.groupBoxFrwTitle);
			this.Controls.Add(this.groupBoxEnd);
			this.Controls.Add(this.groupBoxBegin);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.groupBoxWork);
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Name = "formSettings";
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.MaximizeBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.Closed += new System.EventHandler(this.formSettings_Closed);
			this.groupBoxWork.ResumeLayout(false);
			this.tabControlWork.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBoxPictureName1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBoxPictureName2.ResumeLayout(false);
			this.groupBoxBegin.ResumeLayout(false);
			this.groupBoxEnd.ResumeLayout(false);
			this.groupBoxFrwTitle.ResumeLayout(false);
			this.groupBoxTitleType1.ResumeLayout(false);
			this.groupBoxTitleType2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
