/*
 * Wizard step that picks a repository to export from RepositoriesInDB. It stores the choice as
 * GlobalConfiguration.Conf.SelectedRepository and then calls GetAppsByRep with that repository's
 * Id. The combo's first entry is a placeholder string, and Next is enabled only once a real
 * repository below it is chosen.
 */
using System.ComponentModel;
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public class PackagerStepTwo : System.Windows.Forms.UserControl, IStepControl, System.ComponentModel.INotifyPropertyChanged
	{
		private string _Title;

		private int _Step;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.ComboBox CbxRepositories;

		private string _Description;

		private string _NextAction;

		private bool _HasNext;

		private bool _HasPrev;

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

		public PackagerStepTwo()
		{
			this.InitializeComponent();
			this.MyInitializeComponent();
		}

		/// <summary>
		/// The cast and the Id access need SelectedItem to be a Repository, not the placeholder at
		/// index 0; HasNext is true only when SelectedIndex is above 0. The selection is stored
		/// before GetAppsByRep is called, because the call reads the Id back from the stored value.
		/// Always returns true.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			GlobalConfiguration.Conf.SelectedRepository = (Repository)this.CbxRepositories.SelectedItem;
			GlobalConfiguration.Conf.GetAppsByRep(GlobalConfiguration.Conf.SelectedRepository.Id, false);
			return true;
		}

		/// <summary>
		/// The placeholder goes in first, so repositories start at index 1. With a null or empty
		/// RepositoriesInDB only the placeholder remains and no index is set, so HasNext stays
		/// false. Otherwise SelectedIndex = 0 fires the handler, which also gives false. Example:
		/// repositories A and B give items [placeholder, A, B], and choosing B yields index 2 and
		/// HasNext true.
		/// </summary>
		private void MyInitializeComponent()
		{
			this.Title = Strings.EXP_STEP_TWO_TITLE;
			this.Description = Strings.EXP_STEP_TWO_DSC;
			this.NextAction = string.Empty;
			this.HasNext = false;
			this.HasPrev = true;
			this.AllowCancel = true;
			this.CbxRepositories.Items.Clear();
			this.CbxRepositories.Items.Add("[Select a repository]");
			if (GlobalConfiguration.Conf.RepositoriesInDB != null && GlobalConfiguration.Conf.RepositoriesInDB.Count > 0)
			{
				foreach (Repository item in GlobalConfiguration.Conf.RepositoriesInDB)
				{
					this.CbxRepositories.Items.Add(item);
				}
				this.CbxRepositories.SelectedIndex = 0;
			}
		}

		private void Notify(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Index 0 holds the placeholder string, so the test is greater than 0; the null check also
		/// covers the empty selection at index -1.
		/// </summary>
		private void CbxRepositories_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.HasNext = (this.CbxRepositories.SelectedIndex > 0 && this.CbxRepositories.SelectedItem != null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CbxRepositories = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.CbxRepositories);
			this.groupBox1.Location = new System.Drawing.Point(67, 120);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(316, 54);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select a repository to export";
			this.CbxRepositories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbxRepositories.FormattingEnabled = true;
			this.CbxRepositories.Location = new System.Drawing.Point(6, 19);
			this.CbxRepositories.Name = "CbxRepositories";
			this.CbxRepositories.Size = new System.Drawing.Size(301, 21);
			this.CbxRepositories.TabIndex = 0;
			this.CbxRepositories.SelectedIndexChanged += new System.EventHandler(CbxRepositories_SelectedIndexChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.groupBox1);
			base.Name = "PackagerStepTwo";
			base.Size = new System.Drawing.Size(453, 352);
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
