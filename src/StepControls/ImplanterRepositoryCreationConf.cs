/*
 * Wizard step in which the user either creates a new repository or updates one listed in
 * GlobalConfiguration.Conf.RepositoriesInDB, and the choice is written back as a
 * RepositoryCreationConfiguration. The constructor builds the controls and then restores any
 * earlier choice from the global configuration. The radio and combo handlers keep HasNext in line
 * with the current selection. Every property setter raises PropertyChanged only when the value
 * really changes, so a host bound to Title, HasNext and the rest is not flooded with repeats.
 */
using System.ComponentModel;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public class ImplanterRepositoryCreationConf : System.Windows.Forms.UserControl, IStepControl, System.ComponentModel.INotifyPropertyChanged
	{
		private string _Title;

		private int _Step;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.RadioButton RdBtnCreate;

		private System.Windows.Forms.ComboBox CbxRepositories;

		private System.Windows.Forms.RadioButton RdBtnUpdate;

		private string _Description;

		private string _NextAction;

		private bool _HasNext;

		private bool _HasPrev;

		private System.Windows.Forms.RadioButton RdBtnNewRepoUseExpSettings;

		private System.Windows.Forms.RadioButton RdBtnNewRepoEnterConf;

		private System.Windows.Forms.GroupBox groupBox2;

		private bool _AllowCancel;

		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				if (this._Title != value)
				{
					this._Title = value;
					this.Notify("Title");
				}
			}
		}

		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if (this._Description != value)
				{
					this._Description = value;
					this.Notify("Description");
				}
			}
		}

		public string NextAction
		{
			get
			{
				return this._NextAction;
			}
			set
			{
				if (this._NextAction != value)
				{
					this._NextAction = value;
					this.Notify("NextAction");
				}
			}
		}

		public bool HasNext
		{
			get
			{
				return this._HasNext;
			}
			set
			{
				if (this._HasNext != value)
				{
					this._HasNext = value;
					this.Notify("HasNext");
				}
			}
		}

		public bool HasPrev
		{
			get
			{
				return this._HasPrev;
			}
			set
			{
				if (this._HasPrev != value)
				{
					this._HasPrev = value;
					this.Notify("HasPrev");
				}
			}
		}

		/// <summary>
		/// Constant true, unlike HasNext, which the handlers switch on and off.
		/// </summary>
		public bool HasNextStep => true;

		public bool AllowCancel
		{
			get
			{
				return this._AllowCancel;
			}
			set
			{
				if (this._AllowCancel != value)
				{
					this._AllowCancel = value;
					this.Notify("AllowCancel");
				}
			}
		}

		public int Step
		{
			get
			{
				return this._Step;
			}
			set
			{
				if (this._Step != value)
				{
					this._Step = value;
					this.Notify("Step");
				}
			}
		}

		public System.Windows.Forms.UserControl StepUI => this;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// InitializeComponent must run first because MyInitializeComponent reads and sets the
		/// controls it creates, and the handlers it wires already fire during that restore.
		/// </summary>
		public ImplanterRepositoryCreationConf()
		{
			this.InitializeComponent();
			this.MyInitializeComponent();
		}

		/// <summary>
		/// Maps the radio state to a Conf value. Create gives CreateNewWithNewData with an empty
		/// repository id. Update takes the Id of the combo's selected Repository, so it needs a
		/// selected item, which the HasNext rule (SelectedIndex at least 0 in update mode) demands.
		/// Settings are always passed as null and the method always returns true.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			RepositoryCreationConfiguration.Conf conf;
			Jalnora.Gam.Common.Repository repository;
			Jalnora.Gam.Common.NewRepositorySettings newRepositorySettings = null;
			string repositoryId = string.Empty;
			if (this.RdBtnCreate.Checked)
			{
				conf = RepositoryCreationConfiguration.Conf.CreateNewWithNewData;
			}
			else
			{
				conf = RepositoryCreationConfiguration.Conf.Update;
				repository = (Jalnora.Gam.Common.Repository)this.CbxRepositories.SelectedItem;
				repositoryId = repository.Id;
			}
			GlobalConfiguration.Conf.RepositoryCreationConf = new RepositoryCreationConfiguration(conf, repositoryId, newRepositorySettings);
			return true;
		}

		/// <summary>
		/// Restores the radio buttons first and fills the combo afterwards. Setting
		/// RdBtnUpdate.Checked fires RdBtn_CheckedChanged while the combo is still empty, so
		/// HasNext evaluates to false; selecting an index later fires
		/// CbxRepositories_SelectedIndexChanged and turns it back on. The stored repository is
		/// found by comparing each Id with RepositoryGuid: with repositories A, B, C and a guid
		/// equal to B's Id, index 1 is selected; with no match and Update checked, index 0 is used.
		/// The last line overrides whatever Enabled state the handlers left on the combo.
		/// </summary>
		private void MyInitializeComponent()
		{
			groupBox2.Visible = false;
			this.Title = Strings.STEP_REP_CREATION_CONF_TITLE;
			this.Description = Strings.STEP_REP_CREATION_CONF_DSC;
			this.NextAction = string.Empty;
			this.HasNext = true;
			this.HasPrev = true;
			this.AllowCancel = true;
			this.groupBox1.Text = Strings.REP_CREATION_CONF;
			this.RdBtnCreate.Text = Strings.CREATE_NEW_REPO;
			this.RdBtnUpdate.Text = Strings.USE_EXISTING_REPO;
			this.RdBtnNewRepoUseExpSettings.Text = Strings.USE_EXP_REPO_DATA;
			this.RdBtnNewRepoEnterConf.Text = Strings.INTRO_NEW_REP_DATA;
			this.RdBtnUpdate.Enabled = (GlobalConfiguration.Conf.RepositoriesInDB.Count > 0);
			if (GlobalConfiguration.Conf.RepositoryCreationConf != null)
			{
				switch (GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf)
				{
				case RepositoryCreationConfiguration.Conf.CreateNewWithNewData:
					this.RdBtnCreate.Checked = true;
					this.RdBtnNewRepoEnterConf.Checked = true;
					break;
				case RepositoryCreationConfiguration.Conf.CreateNewWithExportedData:
					this.RdBtnCreate.Checked = true;
					this.RdBtnNewRepoUseExpSettings.Checked = true;
					break;
				case RepositoryCreationConfiguration.Conf.Update:
					this.RdBtnUpdate.Checked = true;
					break;
				}
			}
			this.CbxRepositories.Items.Clear();
			int storedRepositoryIndex = -1;
			int itemIndex = 0;
			foreach (Jalnora.Gam.Common.Repository item in GlobalConfiguration.Conf.RepositoriesInDB)
			{
				this.CbxRepositories.Items.Add(item);
				if (GlobalConfiguration.Conf.RepositoryCreationConf != null && item.Id == GlobalConfiguration.Conf.RepositoryCreationConf.RepositoryGuid)
				{
					storedRepositoryIndex = itemIndex;
				}
				itemIndex++;
			}
			if (this.CbxRepositories.Items.Count > 0 && storedRepositoryIndex >= 0 && storedRepositoryIndex < this.CbxRepositories.Items.Count)
			{
				this.CbxRepositories.SelectedIndex = storedRepositoryIndex;
			}
			else if (this.RdBtnUpdate.Checked && GlobalConfiguration.Conf.RepositoriesInDB.Count > 0)
			{
				this.CbxRepositories.SelectedIndex = 0;
			}
			this.CbxRepositories.Enabled = this.RdBtnUpdate.Checked;
		}

		/// <summary>
		/// With no subscribers the event is simply not raised.
		/// </summary>
		private void Notify(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Shared by both top radio buttons and told apart by Name. It also runs for the button
		/// being unchecked, so the branch follows the sender, not its new state. Create enables the
		/// new-repository options and disables the combo, and Update does the reverse. HasNext is
		/// true in create mode or once the combo has a selection.
		/// </summary>
		private void RdBtn_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.RadioButton radioButton = (System.Windows.Forms.RadioButton)sender;
			if (radioButton.Name == this.RdBtnCreate.Name)
			{
				this.RdBtnNewRepoUseExpSettings.Enabled = true;
				this.RdBtnNewRepoEnterConf.Enabled = true;
				this.CbxRepositories.Enabled = false;
			}
			else if (radioButton.Name == this.RdBtnUpdate.Name)
			{
				this.RdBtnNewRepoUseExpSettings.Enabled = false;
				this.RdBtnNewRepoEnterConf.Enabled = false;
				this.CbxRepositories.Enabled = true;
			}
			this.HasNext = (this.RdBtnCreate.Checked || this.CbxRepositories.SelectedIndex >= 0);
		}

		/// <summary>
		/// Re-applies the HasNext rule, for example when MyInitializeComponent sets the stored
		/// index.
		/// </summary>
		private void CbxRepositories_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.HasNext = (this.RdBtnCreate.Checked || this.CbxRepositories.SelectedIndex >= 0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// RdBtnCreate and RdBtnUpdate share groupBox1 and so exclude each other, while the two
		/// new-repository buttons form a separate group in groupBox2. Only the top pair and the
		/// combo get handlers. RdBtnCreate starts checked, so a fresh step defaults to create mode.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.RdBtnNewRepoEnterConf = new System.Windows.Forms.RadioButton();
			this.RdBtnNewRepoUseExpSettings = new System.Windows.Forms.RadioButton();
			this.RdBtnCreate = new System.Windows.Forms.RadioButton();
			this.CbxRepositories = new System.Windows.Forms.ComboBox();
			this.RdBtnUpdate = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.RdBtnCreate);
			this.groupBox1.Controls.Add(this.CbxRepositories);
			this.groupBox1.Controls.Add(this.RdBtnUpdate);
			this.groupBox1.Location = new System.Drawing.Point(19, 126);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(415, 100);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Repository creation configuration";
			this.groupBox2.Controls.Add(this.RdBtnNewRepoEnterConf);
			this.groupBox2.Controls.Add(this.RdBtnNewRepoUseExpSettings);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBox2.Location = new System.Drawing.Point(19, 244);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(162, 57);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.RdBtnNewRepoEnterConf.AutoSize = true;
			this.RdBtnNewRepoEnterConf.Checked = true;
			this.RdBtnNewRepoEnterConf.Location = new System.Drawing.Point(6, 10);
			this.RdBtnNewRepoEnterConf.Name = "RdBtnNewRepoEnterConf";
			this.RdBtnNewRepoEnterConf.Size = new System.Drawing.Size(147, 17);
			this.RdBtnNewRepoEnterConf.TabIndex = 4;
			this.RdBtnNewRepoEnterConf.TabStop = true;
			this.RdBtnNewRepoEnterConf.Text = "&Introduce new information";
			this.RdBtnNewRepoEnterConf.UseVisualStyleBackColor = true;
			this.RdBtnNewRepoUseExpSettings.AutoSize = true;
			this.RdBtnNewRepoUseExpSettings.Location = new System.Drawing.Point(6, 33);
			this.RdBtnNewRepoUseExpSettings.Name = "RdBtnNewRepoUseExpSettings";
			this.RdBtnNewRepoUseExpSettings.Size = new System.Drawing.Size(127, 17);
			this.RdBtnNewRepoUseExpSettings.TabIndex = 5;
			this.RdBtnNewRepoUseExpSettings.Text = "Use exported settings";
			this.RdBtnNewRepoUseExpSettings.UseVisualStyleBackColor = true;
			this.RdBtnCreate.AutoSize = true;
			this.RdBtnCreate.Checked = true;
			this.RdBtnCreate.Location = new System.Drawing.Point(7, 19);
			this.RdBtnCreate.Name = "RdBtnCreate";
			this.RdBtnCreate.Size = new System.Drawing.Size(127, 17);
			this.RdBtnCreate.TabIndex = 0;
			this.RdBtnCreate.TabStop = true;
			this.RdBtnCreate.Text = "Create new repository";
			this.RdBtnCreate.UseVisualStyleBackColor = true;
			this.RdBtnCreate.CheckedChanged += new System.EventHandler(RdBtn_CheckedChanged);
			this.CbxRepositories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbxRepositories.FormattingEnabled = true;
			this.CbxRepositories.Location = new System.Drawing.Point(29, 65);
			this.CbxRepositories.Name = "CbxRepositories";
			this.CbxRepositories.Size = new System.Drawing.Size(380, 21);
			this.CbxRepositories.TabIndex = 3;
			this.CbxRepositories.SelectedIndexChanged += new System.EventHandler(CbxRepositories_SelectedIndexChanged);
			this.RdBtnUpdate.AutoSize = true;
			this.RdBtnUpdate.Location = new System.Drawing.Point(7, 42);
			this.RdBtnUpdate.Name = "RdBtnUpdate";
			this.RdBtnUpdate.Size = new System.Drawing.Size(146, 17);
			this.RdBtnUpdate.TabIndex = 2;
			this.RdBtnUpdate.Text = "Update existing repository";
			this.RdBtnUpdate.UseVisualStyleBackColor = true;
			this.RdBtnUpdate.CheckedChanged += new System.EventHandler(RdBtn_CheckedChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			base.Name = "ImplanterRepositoryCreationConf";
			base.Size = new System.Drawing.Size(453, 352);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
