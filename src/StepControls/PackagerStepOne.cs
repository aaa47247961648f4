/*
 * Wizard step that collects the administrator user name and password into
 * GlobalConfiguration.Conf.GamAdminName and GamAdminPass. The boxes are prefilled from those
 * values at construction. One TextChanged handler enables Next only while both boxes are
 * non-empty. Saving copies the text back exactly as entered.
 */
using System.ComponentModel;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public class PackagerStepOne : System.Windows.Forms.UserControl, IStepControl, System.ComponentModel.INotifyPropertyChanged
	{
		private string _Title;

		private int _Step;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.TextBox TxtPassword;

		private System.Windows.Forms.TextBox TxtUser;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Label label5;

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

		public PackagerStepOne()
		{
			this.InitializeComponent();
			this.MyInitializeComponent();
		}

		/// <summary>
		/// Copies both texts unchanged, with no trimming or checks, and always returns true.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			GlobalConfiguration.Conf.GamAdminName = this.TxtUser.Text;
			GlobalConfiguration.Conf.GamAdminPass = this.TxtPassword.Text;
			return true;
		}

		/// <summary>
		/// HasNext is set false before prefilling. The prefill then fires TextBoxes_TextChanged,
		/// since its handler is wired in InitializeComponent. Password is set first, while the user
		/// box is still empty, so HasNext stays false; setting the user then makes it true only if
		/// both stored values are non-empty. If a stored value is empty, its assignment changes no
		/// text, raises no event, and HasNext stays false.
		/// </summary>
		private void MyInitializeComponent()
		{
			this.Title = Strings.EXP_STEP_ONE_TITLE;
			this.Description = Strings.EXP_STEP_ONE_DSC;
			this.NextAction = string.Empty;
			this.HasNext = false;
			this.HasPrev = true;
			this.AllowCancel = true;
			this.label5.Text = Strings.USER;
			this.label6.Text = Strings.PASSWORD;
			this.TxtPassword.Text = GlobalConfiguration.Conf.GamAdminPass;
			this.TxtUser.Text = GlobalConfiguration.Conf.GamAdminName;
		}

		private void Notify(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Shared by both boxes, so editing either one re-checks both.
		/// </summary>
		private void TextBoxes_TextChanged(object sender, System.EventArgs e)
		{
			this.HasNext = (!string.IsNullOrEmpty(this.TxtPassword.Text) && !string.IsNullOrEmpty(this.TxtUser.Text));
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
		/// TxtPassword masks input with the system password character, and both boxes are wired to
		/// TextBoxes_TextChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.TxtPassword = new System.Windows.Forms.TextBox();
			this.TxtUser = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.TxtPassword);
			this.groupBox1.Controls.Add(this.TxtUser);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Location = new System.Drawing.Point(43, 132);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 81);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "GAM Administrator Credentials";
			this.TxtPassword.Location = new System.Drawing.Point(77, 45);
			this.TxtPassword.Name = "TxtPassword";
			this.TxtPassword.Size = new System.Drawing.Size(258, 20);
			this.TxtPassword.TabIndex = 4;
			this.TxtPassword.UseSystemPasswordChar = true;
			this.TxtPassword.TextChanged += new System.EventHandler(TextBoxes_TextChanged);
			this.TxtUser.Location = new System.Drawing.Point(77, 19);
			this.TxtUser.Name = "TxtUser";
			this.TxtUser.Size = new System.Drawing.Size(258, 20);
			this.TxtUser.TabIndex = 2;
			this.TxtUser.TextChanged += new System.EventHandler(TextBoxes_TextChanged);
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(15, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "Password:";
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(15, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "User:";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.groupBox1);
			base.Location = new System.Drawing.Point(4, 4);
			base.Name = "PackagerStepOne";
			base.Size = new System.Drawing.Size(446, 345);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
