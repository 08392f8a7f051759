/*
 * Shows a window with one property-grid tab per region of a title object, so the user can edit the
 * regions' properties and see the changes live. On load it saves the object's serialized state as
 * a byte snapshot, then builds the tabs and subscribes to each region's change events so that
 * every grid refreshes. When the window closes it unsubscribes from those events. If the result is
 * anything other than OK, it serializes the object again and reloads the snapshot when the bytes
 * differ. If the reload throws, the close is cancelled and the handlers are attached again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ExtendedInterface;
using MELVETROTitleCommon.TitleProperties;
using ExtendedInterface.Windows.Forms;
using ExtendedInterface.Localization;
using MELVETROTitleCommon;

namespace VelvaRo
{
	/// <summary>
	/// Окно свойств титра
	/// </summary>
	public class PropertiesForm : System.Windows.Forms.Form
	{
		private TitleObject _titleObject;
		///<summary>Состояние контрола на момент загрузки для отката при отмене</summary>
		private byte[] _oldState;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Variable designer.
		/// </summary>
		private System.ComponentModel.Container components = null;

		///<param name="titleObject">The title object to create form for.</param>
		public PropertiesForm(TitleObject titleObject)
		{
			// Only stored here; the tabs are built later, in the Load handler.
			_titleObject = titleObject;
			//
			// Necessary for support of the Forms Designer
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clears the used resources
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PropertiesForm));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.tabControl1.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl1.Location = new System.Drawing.Point(9, 9);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(318, 314);
			this.tabControl1.TabIndex = 0;

			this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(162, 339);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);

			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(249, 339);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(334, 373);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(321, 0);
			this.Name = "PropertiesForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Title Object Properties";
			this.Load += new System.EventHandler(this.PropertiesForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PropertiesForm_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// An OK result makes the Closing handler skip the rollback.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// A Cancel result makes the Closing handler compare the current state with the
			// snapshot and restore it if they differ.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// This method called when new titling object loaded
		/// </summary>
		private void InitializePropertyPages()
		{
			this.SuspendLayout();

			this.Text = _titleObject.Name + " Properties";
			int nTab = 1;
			foreach(TitleRegionBase item in _titleObject)
			{
				// The cast throws InvalidCastException for any region that is not a
				// TitleRegionRunTime.
				TitleRegionRunTime titleRegionRunTime = (TitleRegionRunTime)item;
				
				TabPage tabPage = new TabPage(titleRegionRunTime.Name);
				tabPage.Dock = DockStyle.Fill;
				// Tab indexes start at 1 and go up by one for each region.
				tabPage.TabIndex = nTab++;

				PropertyGrid propertyGrid = new PropertyGrid();

				propertyGrid.CommandsVisibleIfAvailable = true;
				propertyGrid.Location = new System.Drawing.Point(0, 0);
				propertyGrid.TabIndex = 1;
				propertyGrid.Text = titleRegionRunTime.Name;
				propertyGrid.Dock = DockStyle.Fill;
				propertyGrid.PropertySort = PropertySort.NoSort;
				propertyGrid.ToolbarVisible = false;

				tabPage.Controls.Add(propertyGrid);
				tabControl1.TabPages.Add(tabPage);

				// The grid edits the region's own Properties object, so the rollback has to rely
				// on the byte snapshot.
				propertyGrid.SelectedObject = titleRegionRunTime.Properties;
				// These subscriptions are removed in PropertiesForm_Closing, and added again there
				// if the rollback fails.
				titleRegionRunTime.PropertyChangedEvent += new TitleRegionRunTime.PropertyChangedHandle(PropertyValueChanged); 
				titleRegionRunTime.PropertyInfoChangedEvent += new TitleRegionRunTime.PropertyInfoChangedHandle(PropertyInfoChanged);
			}

			this.ResumeLayout();
		}

		private void PropertyValueChanged(TitleRegionRunTime.PropertyChangedEventArgs e)
		{
			// A change in any region refreshes the controls on every tab, not only the grid for
			// that region.
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				foreach (Control control in tabPage.Controls)
				{
					control.Refresh();
				}
			}
		}

		/// <summary>
		/// Does the same refresh as a value change; the event argument is not used.
		/// </summary>
		private void PropertyInfoChanged(TitleRegionRunTime.PropertyChangedEventArgs e)
		{
			foreach (TabPage tabPage in tabControl1.TabPages)
			{
				foreach (Control control in tabPage.Controls)
				{
					control.Refresh();
				}
			}
		}

		/// <summary>
		/// Формирует поток с текущим состоянием контрола
		/// </summary>
		private byte[] SerializeToMemory()
		{
			TitlePropertySpecFileName.DestinationFileName = "";
			using (MemoryStream stream = new MemoryStream())
			{
				_titleObject.SaveToStream(stream);
				// GetBuffer returns the stream's underlying array, which can still be used after
				// the using block disposes the stream.
				return stream.GetBuffer();
			}
		}

		private void PropertiesForm_Load(object sender, System.EventArgs e)
		{
			TitlePropertySpecFileName.DestinationFileName = "";
			// Taken before the pages exist, so it holds the state from before any edit made in
			// this window.
			_oldState = SerializeToMemory();
			InitializePropertyPages();
		}

		/// <summary>
		/// Compares the arrays byte by byte; a null on either side counts as not equal, and lengths
		/// of 10 and 12 return false at once.
		/// </summary>
		private bool IsEqualState(byte[] state1, byte[] state2)
		{
			if (state1 == null || state2 == null)
				return false;
			if (state1.Length != state2.Length)
				return false;
			for (int i = 0; i < state1.Length; i++)
			{
				if (state1[i] != state2[i])
					return false;
			}
			return true;
		}

		private void PropertiesForm_Closing(object sender, CancelEventArgs e)
		{
			// Closing goes ahead unless the rollback below throws.
			e.Cancel = false;

			foreach (TitleRegionBase item in _titleObject)
			{
				TitleRegionRunTime titleRegionRunTime = (TitleRegionRunTime)item;
				// A new delegate with the same target and method is equal to the one that was
				// added, so this removes the earlier subscription.
				titleRegionRunTime.PropertyChangedEvent -= new TitleRegionRunTime.PropertyChangedHandle(PropertyValueChanged);
				titleRegionRunTime.PropertyInfoChangedEvent -= new TitleRegionRunTime.PropertyInfoChangedHandle(PropertyInfoChanged);
			}

			// Any close other than OK counts as a cancel; a null snapshot means there is nothing
			// to restore.
			if (DialogResult != DialogResult.OK && _oldState != null)
			{
				try
				{
					byte[] state = SerializeToMemory();
					// The reload is skipped when the serialized state has not changed.
					if (!IsEqualState(_oldState, state))
					{
						TitlePropertySpecFileName.DestinationFileName = "";
						using(MemoryStream stream = new MemoryStream(_oldState))
						{
							_titleObject.LoadPropertiesFromStream(stream);
						}
					}
				}
				catch
				{
					// The window stays open, so the change events must be subscribed again for the
					// grids to keep refreshing.
					e.Cancel = true;
                    
					// Если выхода не происходит, подключим обработчики снова
					foreach (TitleRegionBase item in _titleObject)
					{
						TitleRegionRunTime titleRegionRunTime = (TitleRegionRunTime)item;
						titleRegionRunTime.PropertyChangedEvent += new TitleRegionRunTime.PropertyChangedHandle(PropertyValueChanged);
						titleRegionRunTime.PropertyInfoChangedEvent += new TitleRegionRunTime.PropertyInfoChangedHandle(PropertyInfoChanged);
					}
				}
			}
		}
	}
}
