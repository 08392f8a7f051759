/*
 * Lets the user read an input file through one of several conversion modules and run that module's
 * processing, with settings that can come from the module's own store or from preset files. With
 * any command-line arguments, Main skips the window and ConsoleRun picks the module by file
 * extension or by preset, checks its settings, reads the file through Check and processes it, then
 * shows the collected errors in one message box unless "/s" was given. In the window, the combo
 * box, preset buttons and Clear reassign currentModule, while settingsValid and the input file
 * name decide through UpdateStart whether Start is enabled. Check is shared by both paths, and
 * formMain_Load adds About and a Languages submenu to the system menu; picking another language
 * saves it and restarts the program.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Diagnostics;
using TPL2TGA.Base;
using Environment = TPL2TGA.Base.Environment;
using Module = TPL2TGA.Base.Module;

namespace TPL2TGA
{
	public class formMain : System.Windows.Forms.Form
	{
		[DllImport("User32.dll")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
		[DllImport("User32.dll")]
		private static extern bool AppendMenu(IntPtr hMenu, uint uFlags, uint uIDNewItem, string lpNewItem);
		[DllImport("User32.dll")]
		private static extern IntPtr CreatePopupMenu();
		[DllImport("User32.dll")]
		private static extern bool ModifyMenu(IntPtr hMnu, uint uPosition, uint uFlags, uint uIDNewItem, string lpNewItem);
		
		/// <summary>
		/// The MF_ values are Win32 menu flags; the SC_ values are command ids for the items this
		/// form adds to the system menu, and language items take consecutive ids from
		/// SC_LANGUAGE_FIRST upward.
		/// </summary>
		private const int WM_SYSCOMMAND = 0x0112;
		private const int MF_BYCOMMAND = 0x00000000;
		private const int MF_STRING = 0x00000000;
		private const int MF_SEPARATOR = 0x00000800;
		private const int MF_POPUP = 0x00000010;
		private const int MF_CHECKED = 0x00000008;
		private const int SC_LANGUAGES = 50;
		private const int SC_ABOUT = 51;
		private const int SC_SEPARATOR = 52;
		private const int SC_LANGUAGE_FIRST = 60;

		private const string presetFilter = "ScriptProcessor4OnAir Preset file(*.SP4OAPreset)|*.SP4OAPreset";

		private const string DEFAULT_LANG = "English";

		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.TextBox textBoxFile;
		/// <summary>
		/// Loaded in the constructor and saved on close or on a language switch; it carries the UI
		/// culture name and the name of the last selected module between runs.
		/// </summary>
		private Environment envBase;
		/// <summary>
		/// The module that Browse, Start, Settings and the preset buttons act on; while a preset is
		/// loaded it can differ from the module shown in the combo box.
		/// </summary>
		private Module currentModule;
		/// <summary>
		/// Stays null until a file has been read successfully through Browse; Start compares its
		/// module name with the current module.
		/// </summary>
		private Data currentData;
		private ModuleManager ctrlModules;
		private System.Windows.Forms.ComboBox comboBoxModule;
		private System.Windows.Forms.Button buttonSettings;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxPreset;
		private System.Windows.Forms.TextBox textBoxPreset;
		private System.Windows.Forms.Button buttonSavePreset;
		private System.Windows.Forms.Button buttonLoadPreset;
		private System.Windows.Forms.GroupBox groupBoxInput;
		private System.Windows.Forms.GroupBox groupBoxModule;
		private System.Windows.Forms.Button buttonBrowseFile;
		private System.Resources.ResourceManager res;
		public static Icon mainIcon;
		/// <summary>
		/// Result of the latest settings check; together with a non-empty input file name it gates
		/// the Start button.
		/// </summary>
		private bool settingsValid;
		private System.Windows.Forms.ImageList imageListModules;
		private System.Windows.Forms.Button buttonClearPreset;
		/// <summary>
		/// Maps a language menu id, as a string, to a culture name, with "" standing for English.
		/// </summary>
		private Hashtable cultures;
		/// <summary>
		/// Id of the checked language item; choosing that item again is ignored in WndProc.
		/// </summary>
		private uint currentLang;

		public formMain()
		{
			currentData = null;
			settingsValid = false;

			envBase = new Environment();
			envBase.Load();
			// The UI culture must be set before InitializeComponent, since every control reads its
			// text and layout from culture-specific resources.
			CultureInfo ci = new CultureInfo(envBase.cultureName);
			Thread.CurrentThread.CurrentUICulture = ci;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mainIcon = this.Icon;
		}

		/// <summary>
		/// With no input file argument, for example only "/s", file stays "" and new FileInfo("")
		/// throws ArgumentException, which Main shows in a message box even in silent mode.
		/// </summary>
		private static void ConsoleRun(string[] args)
		{
			bool silent = false;
			string file = "";
			string preset="";
			int i;

			// "/s" may appear anywhere. The first other argument is the input file and any later
			// one is the preset, the last one winning. For example "a.tpl /s p.SP4OAPreset" runs
			// silently with that preset.
			for (i=0; i<args.Length; i++)
			{
				if (args[i] == "/s")
				{
					silent = true;
				}
				else if (file=="")
				{
					file = args[i];
				}
				else
				{
					preset = args[i];
				}
			}
			ArrayList log;

			ModuleManager mm = new ModuleManager();
			Module m;
			// Collects errors found here; Check shows its own dialogs for read problems, so those
			// appear even with "/s" and never reach this log.
			ArrayList resultLog = new ArrayList();
			string settingsErrorMessage="";

			// No form exists in this mode, so the saved environment is loaded here and the culture
			// set before any resource string is fetched.
			Environment env = new Environment();
			env.Load();
			CultureInfo ci = new CultureInfo(env.cultureName);
			Thread.CurrentThread.CurrentUICulture = ci;

			// Without a preset the module is chosen by the input file extension and must already
			// have valid settings in the registry; with a preset the module named in the preset is
			// used with the preset's settings.
			if (preset=="")
			{
				FileInfo fi = new FileInfo(file);
				m = mm.getModuleByFileExtension(fi.Extension);
				if (m==null)
				{
					resultLog.Add("Could not find module for file with extension "+fi.Extension);
				}
				else if (!m.SettingsInRegistry())
				{
					resultLog.Add(String.Format(Utility.baseRes.GetString("errorSettingsDontExist"),m.GetFullName()));
				}
				else if (!m.AreSettingsValid(out settingsErrorMessage))
				{
					resultLog.Add(settingsErrorMessage);
				}
				else
				{
					if (Check(file, m))
					{
						m.Process();
					}
				}
			}
			else
			{
				// The preset's settings replace the module's configuration only after they pass
				// isValid.
				Settings s = Module.LoadPreset(preset);
				
				m = mm.getModule(s.Module);
				if (m==null)
				{
					resultLog.Add("Could not find module "+s.Module);
				}
				else
				{
					if (!s.isValid(out log))
					{
						resultLog.Add(Utility.JoinLog(log));
					}
					else
					{
						m.Config = s;
						if (Check(file, m))
						{
							m.Process();
						}
					}
				}
			}

			// Each message ends with "\n", so messages "A" and "B" give "A\nB\n".
			string resultLogStr = "";
			foreach(string r in resultLog)
			{
				resultLogStr+=r;
				resultLogStr+="\n";
			}
			
			// The silent switch suppresses only this summary, not the dialogs raised inside Check.
			if (resultLogStr!="" && !silent)
				System.Windows.Forms.MessageBox.Show(resultLogStr);
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			// Any argument switches to unattended mode with no main window.
			if (args.Length > 0)
			{
				try 
				{
					ConsoleRun(args);	
				}
				catch(Exception ex)
				{
					// Any exception from the unattended run is shown here, regardless of "/s".
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				System.Windows.Forms.Application.Run(new formMain());
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(formMain));
			this.buttonStart = new System.Windows.Forms.Button();
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.comboBoxModule = new System.Windows.Forms.ComboBox();
			this.buttonSettings = new System.Windows.Forms.Button();
			this.groupBoxPreset = new System.Windows.Forms.GroupBox();
			this.buttonLoadPreset = new System.Windows.Forms.Button();
			this.textBoxPreset = new System.Windows.Forms.TextBox();
			this.buttonSavePreset = new System.Windows.Forms.Button();
			this.groupBoxInput = new System.Windows.Forms.GroupBox();
			this.buttonBrowseFile = new System.Windows.Forms.Button();
			this.groupBoxModule = new System.Windows.Forms.GroupBox();
			this.imageListModules = new System.Windows.Forms.ImageList(this.components);
			this.buttonClearPreset = new System.Windows.Forms.Button();
			this.groupBoxPreset.SuspendLayout();
			this.groupBoxInput.SuspendLayout();
			this.groupBoxModule.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonStart
			// 
			this.buttonStart.AccessibleDescription = resources.GetString("buttonStart.AccessibleDescription");
			this.buttonStart.AccessibleName = resources.GetString("buttonStart.AccessibleName");
			this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonStart.Anchor")));
			this.buttonStart.BackColor = System.Drawing.SystemColors.Control;
			this.buttonStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonStart.BackgroundImage")));
			this.buttonStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonStart.Dock")));
			this.buttonStart.Enabled = ((bool)(resources.GetObject("buttonStart.Enabled")));
			this.buttonStart.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonStart.FlatStyle")));
			this.buttonStart.Font = ((System.Drawing.Font)(resources.GetObject("buttonStart.Font")));
			this.buttonStart.Image = ((System.Drawing.Image)(resources.GetObject("buttonStart.Image")));
			this.buttonStart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonStart.ImageAlign")));
			this.buttonStart.ImageIndex = ((int)(resources.GetObject("buttonStart.ImageIndex")));
			this.buttonStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonStart.ImeMode")));
			this.buttonStart.Location = ((System.Drawing.Point)(resources.GetObject("buttonStart.Location")));
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonStart.RightToLeft")));
			this.buttonStart.Size = ((System.Drawing.Size)(resources.GetObject("buttonStart.Size")));
			this.buttonStart.TabIndex = ((int)(resources.GetObject("buttonStart.TabIndex")));
			this.buttonStart.Text = resources.GetString("buttonStart.Text");
			this.buttonStart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonStart.TextAlign")));
			this.buttonStart.Visible = ((bool)(resources.GetObject("buttonStart.Visible")));
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// textBoxFile
			// 
			this.textBoxFile.AccessibleDescription = resources.GetString("textBoxFile.AccessibleDescription");
			this.textBoxFile.AccessibleName = resources.GetString("textBoxFile.AccessibleName");
			this.textBoxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxFile.Anchor")));
			this.textBoxFile.AutoSize = ((bool)(resources.GetObject("textBoxFile.AutoSize")));
			this.textBoxFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxFile.BackgroundImage")));
			this.textBoxFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxFile.Dock")));
			this.textBoxFile.Enabled = ((bool)(resources.GetObject("textBoxFile.Enabled")));
			this.textBoxFile.Font = ((System.Drawing.Font)(resources.GetObject("textBoxFile.Font")));
			this.textBoxFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxFile.ImeMode")));
			this.textBoxFile.Location = ((System.Drawing.Point)(resources.GetObject("textBoxFile.Location")));
			this.textBoxFile.MaxLength = ((int)(resources.GetObject("textBoxFile.MaxLength")));
			this.textBoxFile.Multiline = ((bool)(resources.GetObject("textBoxFile.Multiline")));
			this.textBoxFile.Name = "textBoxFile";
			this.textBoxFile.PasswordChar = ((char)(resources.GetObject("textBoxFile.PasswordChar")));
			this.textBoxFile.ReadOnly = true;
			this.textBoxFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxFile.RightToLeft")));
			this.textBoxFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxFile.ScrollBars")));
			this.textBoxFile.Size = ((System.Drawing.Size)(resources.GetObject("textBoxFile.Size")));
			this.textBoxFile.TabIndex = ((int)(resources.GetObject("textBoxFile.TabIndex")));
			this.textBoxFile.Text = resources.GetString("textBoxFile.Text");
			this.textBoxFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxFile.TextAlign")));
			this.textBoxFile.Visible = ((bool)(resources.GetObject("textBoxFile.Visible")));
			this.textBoxFile.WordWrap = ((bool)(resources.GetObject("textBoxFile.WordWrap")));
			this.textBoxFile.TextChanged += new System.EventHandler(this.textBoxFile_TextChanged);
			// 
			// comboBoxModule
			// 
			this.comboBoxModule.AccessibleDescription = resources.GetString("comboBoxModule.AccessibleDescription");
			this.comboBoxModule.AccessibleName = resources.GetString("comboBoxModule.AccessibleName");
			this.comboBoxModule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxModule.Anchor")));
			this.comboBoxModule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxModule.BackgroundImage")));
			this.comboBoxModule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxModule.Dock")));
			this.comboBoxModule.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxModule.Enabled = ((bool)(resources.GetObject("comboBoxModule.Enabled")));
			this.comboBoxModule.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxModule.Font")));
			this.comboBoxModule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxModule.ImeMode")));
			this.comboBoxModule.IntegralHeight = ((bool)(resources.GetObject("comboBoxModule.IntegralHeight")));
			this.comboBoxModule.ItemHeight = ((int)(resources.GetObject("comboBoxModule.ItemHeight")));
			this.comboBoxModule.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxModule.Location")));
			this.comboBoxModule.MaxDropDownItems = ((int)(resources.GetObject("comboBoxModule.MaxDropDownItems")));
			this.comboBoxModule.MaxLength = ((int)(resources.GetObject("comboBoxModule.MaxLength")));
			this.comboBoxModule.Name = "comboBoxModule";
			this.comboBoxModule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxModule.RightToLeft")));
			this.comboBoxModule.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxModule.Size")));
			this.comboBoxModule.TabIndex = ((int)(resources.GetObject("comboBoxModule.TabIndex")));
			this.comboBoxModule.Text = resources.GetString("comboBoxModule.Text");
			this.comboBoxModule.Visible = ((bool)(resources.GetObject("comboBoxModule.Visible")));
			this.comboBoxModule.SelectedIndexChanged += new System.EventHandler(this.comboBoxModule_SelectedIndexChanged);
			this.comboBoxModule.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxModule_DrawItem);
			// 
			// buttonSettings
			// 
			this.buttonSettings.AccessibleDescription = resources.GetString("buttonSettings.AccessibleDescription");
			this.buttonSettings.AccessibleName = resources.GetString("buttonSettings.AccessibleName");
			this.buttonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonSettings.Anchor")));
			this.buttonSettings.BackColor = System.Drawing.SystemColors.Control;
			this.buttonSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSettings.BackgroundImage")));
			this.buttonSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonSettings.Dock")));
			this.buttonSettings.Enabled = ((bool)(resources.GetObject("buttonSettings.Enabled")));
			this.buttonSettings.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonSettings.FlatStyle")));
			this.buttonSettings.Font = ((System.Drawing.Font)(resources.GetObject("buttonSettings.Font")));
			this.buttonSettings.Image = ((System.Drawing.Image)(resources.GetObject("buttonSettings.Image")));
			this.buttonSettings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSettings.ImageAlign")));
			this.buttonSettings.ImageIndex = ((int)(resources.GetObject("buttonSettings.ImageIndex")));
			this.buttonSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonSettings.ImeMode")));
			this.buttonSettings.Location = ((System.Drawing.Point)(resources.GetObject("buttonSettings.Location")));
			this.buttonSettings.Name = "buttonSettings";
			this.buttonSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonSettings.RightToLeft")));
			this.buttonSettings.Size = ((System.Drawing.Size)(resources.GetObject("buttonSettings.Size")));
			this.buttonSettings.TabIndex = ((int)(resources.GetObject("buttonSettings.TabIndex")));
			this.buttonSettings.Text = resources.GetString("buttonSettings.Text");
			this.buttonSettings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSettings.TextAlign")));
			this.buttonSettings.Visible = ((bool)(resources.GetObject("buttonSettings.Visible")));
			this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
			// 
			// groupBoxPreset
			// 
			this.groupBoxPreset.AccessibleDescription = resources.GetString("groupBoxPreset.AccessibleDescription");
			this.groupBoxPreset.AccessibleName = resources.GetString("groupBoxPreset.AccessibleName");
			this.groupBoxPreset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxPreset.Anchor")));
			this.groupBoxPreset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxPreset.BackgroundImage")));
			this.groupBoxPreset.Controls.Add(this.buttonClearPreset);
			this.groupBoxPreset.Controls.Add(this.buttonLoadPreset);
			this.groupBoxPreset.Controls.Add(this.textBoxPreset);
			this.groupBoxPreset.Controls.Add(this.buttonSavePreset);
			this.groupBoxPreset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxPreset.Dock")));
			this.groupBoxPreset.Enabled = ((bool)(resources.GetObject("groupBoxPreset.Enabled")));
			this.groupBoxPreset.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxPreset.Font")));
			this.groupBoxPreset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxPreset.ImeMode")));
			this.groupBoxPreset.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxPreset.Location")));
			this.groupBoxPreset.Name = "groupBoxPreset";
			this.groupBoxPreset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxPreset.RightToLeft")));
			this.groupBoxPreset.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxPreset.Size")));
			this.groupBoxPreset.TabIndex = ((int)(resources.GetObject("groupBoxPreset.TabIndex")));
			this.groupBoxPreset.TabStop = false;
			this.groupBoxPreset.Text = resources.GetString("groupBoxPreset.Text");
			this.groupBoxPreset.Visible = ((bool)(resources.GetObject("groupBoxPreset.Visible")));
			// 
			// buttonLoadPreset
			// 
			this.buttonLoadPreset.AccessibleDescription = resources.GetString("buttonLoadPreset.AccessibleDescription");
			this.buttonLoadPreset.AccessibleName = resources.GetString("buttonLoadPreset.AccessibleName");
			this.buttonLoadPreset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonLoadPreset.Anchor")));
			this.buttonLoadPreset.BackColor = System.Drawing.SystemColors.Control;
			this.buttonLoadPreset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLoadPreset.BackgroundImage")));
			this.buttonLoadPreset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonLoadPreset.Dock")));
			this.buttonLoadPreset.Enabled = ((bool)(resources.GetObject("buttonLoadPreset.Enabled")));
			this.buttonLoadPreset.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonLoadPreset.FlatStyle")));
			this.buttonLoadPreset.Font = ((System.Drawing.Font)(resources.GetObject("buttonLoadPreset.Font")));
			this.buttonLoadPreset.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoadPreset.Image")));
			this.buttonLoadPreset.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLoadPreset.ImageAlign")));
			this.buttonLoadPreset.ImageIndex = ((int)(resources.GetObject("buttonLoadPreset.ImageIndex")));
			this.buttonLoadPreset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonLoadPreset.ImeMode")));
			this.buttonLoadPreset.Location = ((System.Drawing.Point)(resources.GetObject("buttonLoadPreset.Location")));
			this.buttonLoadPreset.Name = "buttonLoadPreset";
			this.buttonLoadPreset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonLoadPreset.RightToLeft")));
			this.buttonLoadPreset.Size = ((System.Drawing.Size)(resources.GetObject("buttonLoadPreset.Size")));
			this.buttonLoadPreset.TabIndex = ((int)(resources.GetObject("buttonLoadPreset.TabIndex")));
			this.buttonLoadPreset.Text = resources.GetString("buttonLoadPreset.Text");
			this.buttonLoadPreset.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLoadPreset.TextAlign")));
			this.buttonLoadPreset.Visible = ((bool)(resources.GetObject("buttonLoadPreset.Visible")));
			this.buttonLoadPreset.Click += new System.EventHandler(this.buttonLoadPreset_Click);
			// 
			// textBoxPreset
			// 
			this.textBoxPreset.AccessibleDescription = resources.GetString("textBoxPreset.AccessibleDescription");
			this.textBoxPreset.AccessibleName = resources.GetString("textBoxPreset.AccessibleName");
			this.textBoxPreset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxPreset.Anchor")));
			this.textBoxPreset.AutoSize = ((bool)(resources.GetObject("textBoxPreset.AutoSize")));
			this.textBoxPreset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxPreset.BackgroundImage")));
			this.textBoxPreset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxPreset.Dock")));
			this.textBoxPreset.Enabled = ((bool)(resources.GetObject("textBoxPreset.Enabled")));
			this.textBoxPreset.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPreset.Font")));
			this.textBoxPreset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxPreset.ImeMode")));
			this.textBoxPreset.Location = ((System.Drawing.Point)(resources.GetObject("textBoxPreset.Location")));
			this.textBoxPreset.MaxLength = ((int)(resources.GetObject("textBoxPreset.MaxLength")));
			this.textBoxPreset.Multiline = ((bool)(resources.GetObject("textBoxPreset.Multiline")));
			this.textBoxPreset.Name = "textBoxPreset";
			this.textBoxPreset.PasswordChar = ((char)(resources.GetObject("textBoxPreset.PasswordChar")));
			this.textBoxPreset.ReadOnly = true;
			this.textBoxPreset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxPreset.RightToLeft")));
			this.textBoxPreset.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxPreset.ScrollBars")));
			this.textBoxPreset.Size = ((System.Drawing.Size)(resources.GetObject("textBoxPreset.Size")));
			this.textBoxPreset.TabIndex = ((int)(resources.GetObject("textBoxPreset.TabIndex")));
			this.textBoxPreset.Text = resources.GetString("textBoxPreset.Text");
			this.textBoxPreset.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxPreset.TextAlign")));
			this.textBoxPreset.Visible = ((bool)(resources.GetObject("textBoxPreset.Visible")));
			this.textBoxPreset.WordWrap = ((bool)(resources.GetObject("textBoxPreset.WordWrap")));
			// 
			// buttonSavePreset
			// 
			this.buttonSavePreset.AccessibleDescription = resources.GetString("buttonSavePreset.AccessibleDescription");
			this.buttonSavePreset.AccessibleName = resources.GetString("buttonSavePreset.AccessibleName");
			this.buttonSavePreset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonSavePreset.Anchor")));
			this.buttonSavePreset.BackColor = System.Drawing.SystemColors.Control;
			this.buttonSavePreset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSavePreset.BackgroundImage")));
			this.buttonSavePreset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonSavePreset.Dock")));
			this.buttonSavePreset.Enabled = ((bool)(resources.GetObject("buttonSavePreset.Enabled")));
			this.buttonSavePreset.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonSavePreset.FlatStyle")));
			this.buttonSavePreset.Font = ((System.Drawing.Font)(resources.GetObject("buttonSavePreset.Font")));
			this.buttonSavePreset.Image = ((System.Drawing.Image)(resources.GetObject("buttonSavePreset.Image")));
			this.buttonSavePreset.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSavePreset.ImageAlign")));
			this.buttonSavePreset.ImageIndex = ((int)(resources.GetObject("buttonSavePreset.ImageIndex")));
			this.buttonSavePreset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonSavePreset.ImeMode")));
			this.buttonSavePreset.Location = ((System.Drawing.Point)(resources.GetObject("buttonSavePreset.Location")));
			this.buttonSavePreset.Name = "buttonSavePreset";
			this.buttonSavePreset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonSavePreset.RightToLeft")));
			this.buttonSavePreset.Size = ((System.Drawing.Size)(resources.GetObject("buttonSavePreset.Size")));
			this.buttonSavePreset.TabIndex = ((int)(resources.GetObject("buttonSavePreset.TabIndex")));
			this.buttonSavePreset.Text = resources.GetString("buttonSavePreset.Text");
			this.buttonSavePreset.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSavePreset.TextAlign")));
			this.buttonSavePreset.Visible = ((bool)(resources.GetObject("buttonSavePreset.Visible")));
			this.buttonSavePreset.Click += new System.EventHandler(this.buttonSavePreset_Click);
			// 
			// groupBoxInput
			// 
			this.groupBoxInput.AccessibleDescription = resources.GetString("groupBoxInput.AccessibleDescription");
			this.groupBoxInput.AccessibleName = resources.GetString("groupBoxInput.AccessibleName");
			this.groupBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxInput.Anchor")));
			this.groupBoxInput.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxInput.BackgroundImage")));
			this.groupBoxInput.Controls.Add(this.buttonBrowseFile);
			this.groupBoxInput.Controls.Add(this.textBoxFile);
			this.groupBoxInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxInput.Dock")));
			this.groupBoxInput.Enabled = ((bool)(resources.GetObject("groupBoxInput.Enabled")));
			this.groupBoxInput.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxInput.Font")));
			this.groupBoxInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxInput.ImeMode")));
			this.groupBoxInput.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxInput.Location")));
			this.groupBoxInput.Name = "groupBoxInput";
			this.groupBoxInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxInput.RightToLeft")));
			this.groupBoxInput.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxInput.Size")));
			this.groupBoxInput.TabIndex = ((int)(resources.GetObject("groupBoxInput.TabIndex")));
			this.groupBoxInput.TabStop = false;
			this.groupBoxInput.Text = resources.GetString("groupBoxInput.Text");
			this.groupBoxInput.Visible = ((bool)(resources.GetObject("groupBoxInput.Visible")));
			// 
			// buttonBrowseFile
			// 
			this.buttonBrowseFile.AccessibleDescription = resources.GetString("buttonBrowseFile.AccessibleDescription");
			this.buttonBrowseFile.AccessibleName = resources.GetString("buttonBrowseFile.AccessibleName");
			this.buttonBrowseFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonBrowseFile.Anchor")));
			this.buttonBrowseFile.BackColor = System.Drawing.SystemColors.Control;
			this.buttonBrowseFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBrowseFile.BackgroundImage")));
			this.buttonBrowseFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonBrowseFile.Dock")));
			this.buttonBrowseFile.Enabled = ((bool)(resources.GetObject("buttonBrowseFile.Enabled")));
			this.buttonBrowseFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonBrowseFile.FlatStyle")));
			this.buttonBrowseFile.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseFile.Font")));
			this.buttonBrowseFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseFile.Image")));
			this.buttonBrowseFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseFile.ImageAlign")));
			this.buttonBrowseFile.ImageIndex = ((int)(resources.GetObject("buttonBrowseFile.ImageIndex")));
			this.buttonBrowseFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonBrowseFile.ImeMode")));
			this.buttonBrowseFile.Location = ((System.Drawing.Point)(resources.GetObject("buttonBrowseFile.Location")));
			this.buttonBrowseFile.Name = "buttonBrowseFile";
			this.buttonBrowseFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonBrowseFile.RightToLeft")));
			this.buttonBrowseFile.Size = ((System.Drawing.Size)(resources.GetObject("buttonBrowseFile.Size")));
			this.buttonBrowseFile.TabIndex = ((int)(resources.GetObject("buttonBrowseFile.TabIndex")));
			this.buttonBrowseFile.Text = resources.GetString("buttonBrowseFile.Text");
			this.buttonBrowseFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonBrowseFile.TextAlign")));
			this.buttonBrowseFile.Visible = ((bool)(resources.GetObject("buttonBrowseFile.Visible")));
			this.buttonBrowseFile.Click += new System.EventHandler(this.buttonBrowseFile_Click);
			// 
			// groupBoxModule
			// 
			this.groupBoxModule.AccessibleDescription = resources.GetString("groupBoxModule.AccessibleDescription");
			this.groupBoxModule.AccessibleName = resources.GetString("groupBoxModule.AccessibleName");
			this.groupBoxModule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxModule.Anchor")));
			this.groupBoxModule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxModule.BackgroundImage")));
			this.groupBoxModule.Controls.Add(this.comboBoxModule);
			this.groupBoxModule.Controls.Add(this.buttonSettings);
			this.groupBoxModule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxModule.Dock")));
			this.groupBoxModule.Enabled = ((bool)(resources.GetObject("groupBoxModule.Enabled")));
			this.groupBoxModule.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxModule.Font")));
			this.groupBoxModule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxModule.ImeMode")));
			this.groupBoxModule.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxModule.Location")));
			this.groupBoxModule.Name = "groupBoxModule";
			this.groupBoxModule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxModule.RightToLeft")));
			this.groupBoxModule.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxModule.Size")));
			this.groupBoxModule.TabIndex = ((int)(resources.GetObject("groupBoxModule.TabIndex")));
			this.groupBoxModule.TabStop = false;
			this.groupBoxModule.Text = resources.GetString("groupBoxModule.Text");
			this.groupBoxModule.Visible = ((bool)(resources.GetObject("groupBoxModule.Visible")));
			// 
			// imageListModules
			// 
			this.imageListModules.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListModules.ImageSize")));
			this.imageListModules.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListModules.ImageStream")));
			this.imageListModules.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// buttonClearPreset
			// 
			this.buttonClearPreset.AccessibleDescription = resources.GetString("buttonClearPreset.AccessibleDescription");
			this.buttonClearPreset.AccessibleName = resources.GetString("buttonClearPreset.AccessibleName");
			this.buttonClearPreset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonClearPreset.Anchor")));
			this.buttonClearPreset.BackColor = System.Drawing.SystemColors.Control;
			this.buttonClearPreset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClearPreset.BackgroundImage")));
			this.buttonClearPreset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonClearPreset.Dock")));
			this.buttonClearPreset.Enabled = ((bool)(resources.GetObject("buttonClearPreset.Enabled")));
			this.buttonClearPreset.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonClearPreset.FlatStyle")));
			this.buttonClearPreset.Font = ((System.Drawing.Font)(resources.GetObject("buttonClearPreset.Font")));
			this.buttonClearPreset.Image = ((System.Drawing.Image)(resources.GetObject("buttonClearPreset.Image")));
			this.buttonClearPreset.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearPreset.ImageAlign")));
			this.buttonClearPreset.ImageIndex = ((int)(resources.GetObject("buttonClearPreset.ImageIndex")));
			this.buttonClearPreset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonClearPreset.ImeMode")));
			this.buttonClearPreset.Location = ((System.Drawing.Point)(resources.GetObject("buttonClearPreset.Location")));
			this.buttonClearPreset.Name = "buttonClearPreset";
			this.buttonClearPreset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonClearPreset.RightToLeft")));
			this.buttonClearPreset.Size = ((System.Drawing.Size)(resources.GetObject("buttonClearPreset.Size")));
			this.buttonClearPreset.TabIndex = ((int)(resources.GetObject("buttonClearPreset.TabIndex")));
			this.buttonClearPreset.Text = resources.GetString("buttonClearPreset.Text");
			this.buttonClearPreset.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClearPreset.TextAlign")));
			this.buttonClearPreset.Visible = ((bool)(resources.GetObject("buttonClearPreset.Visible")));
			this.buttonClearPreset.Click += new System.EventHandler(this.buttonClearPreset_Click);
			// 
			// formMain
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxModule);
			this.Controls.Add(this.groupBoxPreset);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.groupBoxInput);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "formMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.formMain_Load);
			this.Closed += new System.EventHandler(this.OnClosed);
			this.groupBoxPreset.ResumeLayout(false);
			this.groupBoxInput.ResumeLayout(false);
			this.groupBoxModule.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A preset counts as loaded as long as its file name is shown.
		/// </summary>
		private bool isPresetLoaded()
		{
			return (textBoxPreset.Text!="");
		}

		private void buttonBrowseFile_Click(object sender, System.EventArgs e)
		{
			string tmp;

			// For a module whose extension is "tpl" the filter reads "<full name>
			// Files(*.tpl)|*.tpl", and the dialog opens in the module's remembered input folder;
			// an empty result means the dialog was cancelled.
			tmp = Utility.DoOpenDialog(currentModule.GetFullName()+" Files(*."+
				currentModule.GetInputFileExtension()+")|*."+
				currentModule.GetInputFileExtension(), 
				textBoxFile.Text, 
				currentModule.Config.pathInput
			);

			if (tmp.Length > 0)
			{
				this.Cursor = Cursors.WaitCursor;
				
				// Check reads the file into the module; only on success are the file name, the
				// folder for the next dialog and the module's loaded data kept.
				if (Check(tmp, currentModule))
				{					
					textBoxFile.Text = tmp;
					currentModule.Config.pathInput=Utility.GetFolderOfFile(tmp);
					currentData = currentModule.inputData;
				}
				else
				{
					// Clearing the file name disables Start through TextChanged.
					textBoxFile.Text = "";
				}

				this.Cursor = Cursors.Default;
			}
		}

		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			string settingsErrorMessage;

			// The file box is read-only and is set only after a successful Check, so a non-empty
			// name means currentData has been assigned.
			if (textBoxFile.Text.Length > 0)
			{
				// The user can switch modules after reading a file, so the loaded data must belong
				// to the current module.
				if (currentData.getModuleName() != currentModule.GetName())
				{
					Utility.ShowError(Utility.baseRes.GetString("errorWrongData"),Utility.baseRes.GetString("captionProcess"));
					return;
				}

				// Settings are checked again right before processing, since they can change after
				// the module was selected.
				settingsValid = currentModule.AreSettingsValid(out settingsErrorMessage);

				// Invalid settings block the run only when the module has settings in the
				// registry.
				if (!settingsValid && currentModule.SettingsInRegistry())
				{
					Utility.ShowError(settingsErrorMessage,Utility.baseRes.GetString("captionProcess"));
					UpdateStart();
					return;
				}
				
				this.Cursor = Cursors.WaitCursor;
				// Processing runs on the UI thread, so the window stays unresponsive until it
				// returns.
				currentModule.Process();

				this.Cursor = Cursors.Default;
			}
		}

		private void comboBoxModule_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string errorMessage;
			// While a preset is loaded, the preset's module stays current whatever the combo box
			// shows; only the remembered module name follows the selection.
			if (!isPresetLoaded())
			{
				currentModule = ctrlModules.getModule(comboBoxModule.SelectedIndex);
				settingsValid = currentModule.AreSettingsValid(out errorMessage);

				// A failed check only warns here; the selection still takes effect and Start stays
				// disabled through UpdateStart.
				if (!settingsValid && currentModule.SettingsInRegistry())
				{
					Utility.ShowWarning(errorMessage,Utility.baseRes.GetString("captionModuleSelect"));
				}
			}

			Module current = ctrlModules.getModule(comboBoxModule.SelectedIndex);
			// Saved on close, so the next launch starts with this module.
			envBase.moduleName = current.GetName();
			UpdateStart();
		}

		private void buttonSettings_Click(object sender, System.EventArgs e)
		{
			string settingsErrorMessage;

			// Settings are rechecked and the preset name cleared only when ChangeSettings returns
			// true.
			if (currentModule.ChangeSettings())
			{
				settingsValid = currentModule.AreSettingsValid(out settingsErrorMessage);

				if (!settingsValid && currentModule.SettingsInRegistry())
				{
					Utility.ShowWarning(settingsErrorMessage,res.GetString("captionSettingsUpdate"));
				}

				// Edited settings no longer match the preset, so the preset name is cleared.
				textBoxPreset.Text="";
			}

			UpdateStart();
		}

		private void OnClosed(object sender, System.EventArgs e)
		{
			// Both the environment and the current module's settings are saved on close.
			envBase.Save();
			// currentModule is the preset's module while a preset is loaded, so that is the module
			// whose settings get saved.
			currentModule.SaveSettings();
		}

		private void buttonSavePreset_Click(object sender, System.EventArgs e)
		{
			string fileName;

			// The dialog opens in the module's preset folder with the current preset name; an
			// empty result means it was cancelled.
			fileName = Utility.DoSaveDialog(
				formMain.presetFilter,
				textBoxPreset.Text,
				currentModule.Config.pathPreset
			);
			
			if (fileName != "")
			{
				currentModule.SavePreset(fileName);

				FileInfo fi = new FileInfo(fileName);
				currentModule.Config.pathPreset=fi.DirectoryName;

				// Showing the name marks the preset as loaded, which keeps currentModule fixed
				// while the combo box changes.
				textBoxPreset.Text = fileName;
			}
		}

		private void buttonLoadPreset_Click(object sender, System.EventArgs e)
		{
			string fileName, s;

			fileName = Utility.DoOpenDialog(
				formMain.presetFilter, 
				textBoxPreset.Text, 
				currentModule.Config.pathPreset
			);
			
			if (fileName != "")
			{
				Settings ns = Module.LoadPreset(fileName);

				Module m = ctrlModules.getModule(ns.Module);
				// A preset naming an unknown module is dropped without a message, and UpdateStart
				// is skipped.
				if (m == null)
				{
					return;
				}

				ArrayList log;
				// An invalid preset only raises a warning; it is still loaded and saved as the
				// module's settings.
				if (!(settingsValid = ns.isValid(out log)))
				{
					s = Utility.JoinLog(log);
					Utility.ShowWarning(s,Utility.baseRes.GetString("captionLoadPreset"));
				}

				// The file is read a second time to fill the module's configuration.
				m.Config = Module.LoadPreset(fileName);
				
				FileInfo fi = new FileInfo(fileName);
				m.Config.pathPreset=fi.DirectoryName;
				// The preset folder is written into the settings before they are saved, so the
				// next preset dialog opens there.
				m.SaveSettings();

				textBoxPreset.Text = fileName;

				// The preset's module becomes current even if the combo box shows another one.
				currentModule = m;
			}

			UpdateStart();
		}

		private void UpdateStart()
		{
			// Start is enabled only with valid settings and a chosen input file.
			if (!settingsValid || textBoxFile.Text=="")
			{
				buttonStart.Enabled = false;
			}
			else
			{
				buttonStart.Enabled = true;
			}
		}

		private void formMain_Load(object sender, System.EventArgs e)
		{
			// Modules are added to the combo box in manager order, so a combo index is also a
			// ModuleManager index, which SelectedIndexChanged and Clear rely on.
			ctrlModules = new ModuleManager();

			//Load last module
			currentModule = ctrlModules.getModule(envBase.moduleName);

			// Falls back to the first module when the remembered one no longer exists.
			if (currentModule==null)
				currentModule = ctrlModules.getModule(0);

			Module m;
			for (int i=0; i<ctrlModules.getModuleCount(); i++)
			{
				m = ctrlModules.getModule(i);			
				comboBoxModule.Items.Add(m.GetFullName());
			}

			// On a drop-down list, setting Text selects the item with that text, which raises
			// SelectedIndexChanged and first computes settingsValid.
			comboBoxModule.Text = currentModule.GetFullName();


			//Menu options:
			res = new ResourceManager("TPL2TGA.Resource", Assembly.GetExecutingAssembly());

			//Add language options
			Hashtable entries = new Hashtable();
			cultures = new Hashtable();

			IntPtr popuphandle = CreatePopupMenu();
			// English takes id 60; with two satellite folders they get 61 and 62, giving
			// cultures.Count 3.
			uint menuId =SC_LANGUAGE_FIRST;

			CultureInfo ci = new CultureInfo("en");
			AppendMenu(popuphandle, MF_STRING, menuId, ci.DisplayName);
			// English is stored as an empty culture name so the neutral resources built into the
			// executable are used. Its id is always SC_LANGUAGE_FIRST, which is also the fallback
			// when the saved culture is not found below.
			cultures[menuId.ToString()] = "";
			entries[menuId]=ci.DisplayName;
			menuId++;

			FileInfo fiExe = new FileInfo(Application.ExecutablePath);
			DirectoryInfo di = new DirectoryInfo(fiExe.DirectoryName);

			DirectoryInfo[] subDirs = di.GetDirectories();
			foreach(DirectoryInfo subDir in subDirs)
			{
				// A subfolder counts as a language only if it holds a satellite resource assembly;
				// the folder name must be a valid culture name or the CultureInfo constructor
				// throws.
				fiExe = new FileInfo(subDir.FullName+"\\TPL2TGA.resources.dll");
				if (fiExe.Exists)
				{
					ci = new CultureInfo(subDir.Name);
					AppendMenu(popuphandle, MF_STRING, menuId, ci.DisplayName);
					cultures[menuId.ToString()] = ci.Name;
					entries[menuId]=ci.DisplayName;
					menuId++;
				}
			}

			// When the saved culture name is not among the found languages, English stays checked;
			// a saved "" also maps to 60.
			uint activeLang = SC_LANGUAGE_FIRST;
			if (cultures.ContainsValue(envBase.cultureName))
			{
				foreach(DictionaryEntry de in cultures)
					if (de.Value.ToString() == envBase.cultureName)
					{
						activeLang =  Convert.ToUInt32(de.Key.ToString());
						break;
					}
			}
			// entries is keyed by the boxed uint id, so the lookup must also use a uint key.
			ModifyMenu(popuphandle, activeLang, MF_CHECKED | MF_BYCOMMAND, activeLang, entries[activeLang].ToString());
			currentLang = activeLang;

			// Passing false returns the form's system menu for editing rather than restoring the
			// default one.
			IntPtr system_menu = GetSystemMenu(this.Handle, false);
			// The Languages submenu is shown only when at least one satellite language exists
			// besides English.
			if (cultures.Count>1)
			{
				AppendMenu(system_menu, MF_SEPARATOR, SC_SEPARATOR, "");
				// With MF_POPUP the submenu handle is passed in place of a command id.
				AppendMenu(system_menu, MF_POPUP, (uint)(int)popuphandle, res.GetString("menuLanguages"));
			}
			// About is added whether or not the Languages submenu was.
			AppendMenu(system_menu, MF_SEPARATOR, SC_SEPARATOR, "");
			AppendMenu(system_menu, MF_STRING, SC_ABOUT, res.GetString("menuAbout"));

			UpdateStart();
		}

		protected override void WndProc(ref Message m)
		{
			if ((m.Msg == WM_SYSCOMMAND))
			{
				// With three languages, only ids 60 to 62 other than the checked one trigger a
				// switch.
				int id = m.WParam.ToInt32();

				if (id == SC_ABOUT)
				{
					formAbout dlg = new formAbout();
					dlg.ShowDialog();
					// The modal About dialog is disposed as soon as it closes.
					dlg.Dispose();
				}
				else if  (id>=SC_LANGUAGE_FIRST && id<SC_LANGUAGE_FIRST+cultures.Count && id!=currentLang)
				{
					// Switching language saves the chosen culture, exits and starts a new
					// instance, because the UI culture is only applied when the form is built.
					CultureInfo ci = new CultureInfo(cultures[id.ToString()].ToString());
					envBase.cultureName = ci.Name;
					envBase.Save();
					// The new instance reads the saved culture in its constructor before its
					// controls are built.
					Application.Exit();
					Process.Start(Application.ExecutablePath);
				}
			}

			base.WndProc( ref m );
		}

		private void textBoxFile_TextChanged(object sender, System.EventArgs e)
		{
			UpdateStart();
		}

		/// <summary>
		/// Static so the unattended run and the form share it; it shows message boxes in both
		/// modes.
		/// </summary>
		private static bool Check(string inputFile, Module m)
		{
			string log="";
			ResourceManager rm = Utility.GetBaseResources();

			try
			{				
				if (m.LoadData(inputFile, out log))
				{              
					// LoadData can succeed with warnings in log; the user then decides whether to
					// go on. Any exception counts as a failed read.
					if (log.Length>0)
					{
						// The warning text is followed by the resource question, and answering No
						// rejects the file.
						log = log + rm.GetString("questionValidData")+"\n";
					    DialogResult dr;
						dr = MessageBox.Show(
							log,
							rm.GetString("captionReadInput"),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question);
						if (dr == DialogResult.No)
						{
							return false;
						}
					}
					return true;
				}
				else
				{
					Utility.ShowError(log,rm.GetString("captionReadInput"));
					return false;
				}

			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message,
					rm.GetString("captionReadInput"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				
				return false;
			}
		}

		/// <summary>
		/// Called because the combo box is owner-drawn; item i uses image i from imageListModules.
		/// </summary>
		private void comboBoxModule_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();

			ImageList il=this.imageListModules;

			Int32 itemIndex = e.Index;
			// Index -1 draws the box with no item selected: nothing more to draw.
			if (itemIndex < 0)
				return;

			// Items beyond the image list are drawn as text only, still indented by the icon width
			// plus 5 pixels.
			if (itemIndex<il.Images.Count)
				il.Draw(e.Graphics,e.Bounds.Left,e.Bounds.Top,itemIndex);
			
			SolidBrush brush = new SolidBrush(e.ForeColor);
			e.Graphics.DrawString(comboBoxModule.Items[itemIndex].ToString(),e.Font,
				brush,
				e.Bounds.Left+5+il.ImageSize.Width,e.Bounds.Top);
			brush.Dispose();
		}

		private void buttonClearPreset_Click(object sender, System.EventArgs e)
		{
			textBoxPreset.Text="";
			// Drops the preset's module and returns to the one selected in the combo box.
			currentModule = ctrlModules.getModule(comboBoxModule.SelectedIndex);			
			string errorMessage;
			settingsValid = currentModule.AreSettingsValid(out errorMessage);
			UpdateStart();
		}
	}
}
