/*
 * Wizard step that shows the platforms of GlobalConfiguration.Conf.Platforms as checkable entries
 * and copies the ticks back onto those Platform objects. The platform whose Dbms code equals
 * GlobalConfiguration.Conf.DbmsType is left out of the list. Setters notify only on change, and
 * HasNext stays true because no handler changes it.
 */
using System.ComponentModel;
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public class PackagerChoosePlatforms : System.Windows.Forms.UserControl, IStepControl, System.ComponentModel.INotifyPropertyChanged
	{
		private string _Title;

		private int _Step;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.CheckedListBox ChkListBxAvailablePlatforms;

		private System.Windows.Forms.TextBox TxtChoosePlatforms;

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

		public PackagerChoosePlatforms()
		{
			this.InitializeComponent();
			this.MyInitializeComponent();
		}

		/// <summary>
		/// Walks the items by index so that GetItemChecked(i) pairs with Items[i]. Each item casts
		/// back to DbmsTypes because MyInitializeComponent added the Dbms objects themselves.
		/// Matching is by Code, so every Platform sharing an item's code receives that item's tick.
		/// Platforms with no list entry, such as the one for the current DbmsType, keep their
		/// earlier IsChecked. Example: unticking the second entry sets IsChecked false on each
		/// platform with that code.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			for (int i = 0; i < this.ChkListBxAvailablePlatforms.Items.Count; i++)
			{
				DbmsTypes dbms = (DbmsTypes)this.ChkListBxAvailablePlatforms.Items[i];
				bool isChecked = this.ChkListBxAvailablePlatforms.GetItemChecked(i);
				foreach (GlobalConfiguration.Platform platform in GlobalConfiguration.Conf.Platforms)
				{
					if (platform.Dbms.Code == dbms.Code)
					{
						isChecked = (isChecked || platform.Dbms.Code == GlobalConfiguration.Conf.DbmsType.Code);
						platform.IsChecked = isChecked;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Clears and refills the list, giving each entry its initial tick from Platform.IsChecked,
		/// so revisiting the step shows the earlier choices. HasNext is set true, so the step can
		/// be passed with nothing ticked.
		/// </summary>
		private void MyInitializeComponent()
		{
			this.Title = Strings.EXP_STEP_CHOOSE_PLATFORMS_TITLE;
			this.Description = Strings.EXP_STEP_CHOOSE_PLATFORMS_DSC;
			this.NextAction = string.Empty;
			this.HasNext = true;
			this.HasPrev = true;
			this.AllowCancel = true;
			this.ChkListBxAvailablePlatforms.Items.Clear();
			foreach (GlobalConfiguration.Platform platform in GlobalConfiguration.Conf.Platforms)
			{
				if (platform.Dbms.Code != GlobalConfiguration.Conf.DbmsType.Code)
				{
					this.ChkListBxAvailablePlatforms.Items.Add(platform.Dbms, platform.IsChecked);
				}
			}
			this.TxtChoosePlatforms.Text = Strings.CHOOSE_PLATFORMS;
		}

		private void Notify(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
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
		/// The borderless, read-only multiline TextBox serves as the instruction text above the
		/// list.
		/// </summary>
		private void InitializeComponent()
		{
			this.ChkListBxAvailablePlatforms = new System.Windows.Forms.CheckedListBox();
			this.TxtChoosePlatforms = new System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.ChkListBxAvailablePlatforms.FormattingEnabled = true;
			this.ChkListBxAvailablePlatforms.Location = new System.Drawing.Point(20, 61);
			this.ChkListBxAvailablePlatforms.Name = "ChkListBxAvailablePlatforms";
			this.ChkListBxAvailablePlatforms.Size = new System.Drawing.Size(411, 259);
			this.ChkListBxAvailablePlatforms.TabIndex = 5;
			this.TxtChoosePlatforms.BackColor = System.Drawing.SystemColors.Control;
			this.TxtChoosePlatforms.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TxtChoosePlatforms.Location = new System.Drawing.Point(20, 13);
			this.TxtChoosePlatforms.Multiline = true;
			this.TxtChoosePlatforms.Name = "TxtChoosePlatforms";
			this.TxtChoosePlatforms.ReadOnly = true;
			this.TxtChoosePlatforms.Size = new System.Drawing.Size(411, 42);
			this.TxtChoosePlatforms.TabIndex = 6;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.TxtChoosePlatforms);
			base.Controls.Add(this.ChkListBxAvailablePlatforms);
			base.Name = "PackagerChoosePlatforms";
			base.Size = new System.Drawing.Size(453, 352);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
