namespace Jalnora.Gam.Implanter.UI.StepControls
{
	partial class ImplanterStepTwo
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.LblDbms = new System.Windows.Forms.Label();
			this.CmbDbms = new System.Windows.Forms.ComboBox();
			this.LblSrvHost = new System.Windows.Forms.Label();
			this.TxtSrvHost = new System.Windows.Forms.TextBox();
			this.LblSrvPort = new System.Windows.Forms.Label();
			this.TxtSrvPort = new System.Windows.Forms.TextBox();
			this.LblDbName = new System.Windows.Forms.Label();
			this.TxtDbName = new System.Windows.Forms.TextBox();
			this.LblAddAttrs = new System.Windows.Forms.Label();
			this.TxtAddAttrs = new System.Windows.Forms.TextBox();
			this.LblInformixSrv = new System.Windows.Forms.Label();
			this.TxtInformixSrv = new System.Windows.Forms.TextBox();
			this.RbNtSecurity = new System.Windows.Forms.RadioButton();
			this.RbUseUser = new System.Windows.Forms.RadioButton();
			this.LblUser = new System.Windows.Forms.Label();
			this.TxtUser = new System.Windows.Forms.TextBox();
			this.LblPassword = new System.Windows.Forms.Label();
			this.TxtPassword = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.LblDbms);
			this.groupBox1.Controls.Add(this.CmbDbms);
			this.groupBox1.Controls.Add(this.LblSrvHost);
			this.groupBox1.Controls.Add(this.TxtSrvHost);
			this.groupBox1.Controls.Add(this.LblSrvPort);
			this.groupBox1.Controls.Add(this.TxtSrvPort);
			this.groupBox1.Controls.Add(this.LblDbName);
			this.groupBox1.Controls.Add(this.TxtDbName);
			this.groupBox1.Controls.Add(this.LblAddAttrs);
			this.groupBox1.Controls.Add(this.TxtAddAttrs);
			this.groupBox1.Controls.Add(this.LblInformixSrv);
			this.groupBox1.Controls.Add(this.TxtInformixSrv);
			this.groupBox1.Controls.Add(this.RbNtSecurity);
			this.groupBox1.Controls.Add(this.RbUseUser);
			this.groupBox1.Controls.Add(this.LblUser);
			this.groupBox1.Controls.Add(this.TxtUser);
			this.groupBox1.Controls.Add(this.LblPassword);
			this.groupBox1.Controls.Add(this.TxtPassword);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 299);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Database connection";
			// 
			// LblDbms
			// 
			this.LblDbms.AutoSize = true;
			this.LblDbms.Location = new System.Drawing.Point(10, 25);
			this.LblDbms.Name = "LblDbms";
			this.LblDbms.Size = new System.Drawing.Size(150, 13);
			this.LblDbms.TabIndex = 0;
			this.LblDbms.Text = "DBMS:";
			// 
			// CmbDbms
			// 
			this.CmbDbms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmbDbms.FormattingEnabled = true;
			this.CmbDbms.Location = new System.Drawing.Point(170, 22);
			this.CmbDbms.Name = "CmbDbms";
			this.CmbDbms.Size = new System.Drawing.Size(255, 21);
			this.CmbDbms.TabIndex = 1;
			this.CmbDbms.SelectedIndexChanged += new System.EventHandler(this.CmbDbms_SelectedIndexChanged);
			// 
			// LblSrvHost
			// 
			this.LblSrvHost.AutoSize = true;
			this.LblSrvHost.Location = new System.Drawing.Point(10, 52);
			this.LblSrvHost.Name = "LblSrvHost";
			this.LblSrvHost.Size = new System.Drawing.Size(150, 13);
			this.LblSrvHost.TabIndex = 2;
			this.LblSrvHost.Text = "Server host:";
			// 
			// TxtSrvHost
			// 
			this.TxtSrvHost.Location = new System.Drawing.Point(170, 49);
			this.TxtSrvHost.Name = "TxtSrvHost";
			this.TxtSrvHost.Size = new System.Drawing.Size(255, 20);
			this.TxtSrvHost.TabIndex = 3;
			// 
			// LblSrvPort
			// 
			this.LblSrvPort.AutoSize = true;
			this.LblSrvPort.Location = new System.Drawing.Point(10, 79);
			this.LblSrvPort.Name = "LblSrvPort";
			this.LblSrvPort.Size = new System.Drawing.Size(150, 13);
			this.LblSrvPort.TabIndex = 4;
			this.LblSrvPort.Text = "Server port:";
			// 
			// TxtSrvPort
			// 
			this.TxtSrvPort.Location = new System.Drawing.Point(170, 76);
			this.TxtSrvPort.Name = "TxtSrvPort";
			this.TxtSrvPort.Size = new System.Drawing.Size(255, 20);
			this.TxtSrvPort.TabIndex = 5;
			// 
			// LblDbName
			// 
			this.LblDbName.AutoSize = true;
			this.LblDbName.Location = new System.Drawing.Point(10, 106);
			this.LblDbName.Name = "LblDbName";
			this.LblDbName.Size = new System.Drawing.Size(150, 13);
			this.LblDbName.TabIndex = 6;
			this.LblDbName.Text = "Database name:";
			// 
			// TxtDbName
			// 
			this.TxtDbName.Location = new System.Drawing.Point(170, 103);
			this.TxtDbName.Name = "TxtDbName";
			this.TxtDbName.Size = new System.Drawing.Size(255, 20);
			this.TxtDbName.TabIndex = 7;
			// 
			// LblAddAttrs
			// 
			this.LblAddAttrs.AutoSize = true;
			this.LblAddAttrs.Location = new System.Drawing.Point(10, 133);
			this.LblAddAttrs.Name = "LblAddAttrs";
			this.LblAddAttrs.Size = new System.Drawing.Size(150, 13);
			this.LblAddAttrs.TabIndex = 8;
			this.LblAddAttrs.Text = "Additional attributes:";
			// 
			// TxtAddAttrs
			// 
			this.TxtAddAttrs.Location = new System.Drawing.Point(170, 130);
			this.TxtAddAttrs.Name = "TxtAddAttrs";
			this.TxtAddAttrs.Size = new System.Drawing.Size(255, 20);
			this.TxtAddAttrs.TabIndex = 9;
			// 
			// LblInformixSrv
			// 
			this.LblInformixSrv.AutoSize = true;
			this.LblInformixSrv.Location = new System.Drawing.Point(10, 160);
			this.LblInformixSrv.Name = "LblInformixSrv";
			this.LblInformixSrv.Size = new System.Drawing.Size(150, 13);
			this.LblInformixSrv.TabIndex = 10;
			this.LblInformixSrv.Text = "Informix server instance:";
			// 
			// TxtInformixSrv
			// 
			this.TxtInformixSrv.Location = new System.Drawing.Point(170, 157);
			this.TxtInformixSrv.Name = "TxtInformixSrv";
			this.TxtInformixSrv.Size = new System.Drawing.Size(255, 20);
			this.TxtInformixSrv.TabIndex = 11;
			// 
			// RbNtSecurity
			// 
			this.RbNtSecurity.AutoSize = true;
			this.RbNtSecurity.Location = new System.Drawing.Point(13, 190);
			this.RbNtSecurity.Name = "RbNtSecurity";
			this.RbNtSecurity.Size = new System.Drawing.Size(200, 17);
			this.RbNtSecurity.TabIndex = 12;
			this.RbNtSecurity.TabStop = true;
			this.RbNtSecurity.Text = "Use NT integrated security";
			this.RbNtSecurity.UseVisualStyleBackColor = true;
			// 
			// RbUseUser
			// 
			this.RbUseUser.AutoSize = true;
			this.RbUseUser.Location = new System.Drawing.Point(13, 213);
			this.RbUseUser.Name = "RbUseUser";
			this.RbUseUser.Size = new System.Drawing.Size(200, 17);
			this.RbUseUser.TabIndex = 13;
			this.RbUseUser.TabStop = true;
			this.RbUseUser.Text = "Use user";
			this.RbUseUser.UseVisualStyleBackColor = true;
			this.RbUseUser.CheckedChanged += new System.EventHandler(this.RbUseUser_CheckedChanged);
			// 
			// LblUser
			// 
			this.LblUser.AutoSize = true;
			this.LblUser.Location = new System.Drawing.Point(30, 243);
			this.LblUser.Name = "LblUser";
			this.LblUser.Size = new System.Drawing.Size(150, 13);
			this.LblUser.TabIndex = 14;
			this.LblUser.Text = "User:";
			// 
			// TxtUser
			// 
			this.TxtUser.Location = new System.Drawing.Point(170, 240);
			this.TxtUser.Name = "TxtUser";
			this.TxtUser.Size = new System.Drawing.Size(255, 20);
			this.TxtUser.TabIndex = 15;
			// 
			// LblPassword
			// 
			this.LblPassword.AutoSize = true;
			this.LblPassword.Location = new System.Drawing.Point(30, 270);
			this.LblPassword.Name = "LblPassword";
			this.LblPassword.Size = new System.Drawing.Size(150, 13);
			this.LblPassword.TabIndex = 16;
			this.LblPassword.Text = "Password:";
			// 
			// TxtPassword
			// 
			this.TxtPassword.Location = new System.Drawing.Point(170, 267);
			this.TxtPassword.Name = "TxtPassword";
			this.TxtPassword.Size = new System.Drawing.Size(255, 20);
			this.TxtPassword.TabIndex = 17;
			this.TxtPassword.UseSystemPasswordChar = true;
			// 
			// ImplanterStepTwo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "ImplanterStepTwo";
			this.Size = new System.Drawing.Size(446, 345);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label LblDbms;
		private System.Windows.Forms.ComboBox CmbDbms;
		private System.Windows.Forms.Label LblSrvHost;
		private System.Windows.Forms.TextBox TxtSrvHost;
		private System.Windows.Forms.Label LblSrvPort;
		private System.Windows.Forms.TextBox TxtSrvPort;
		private System.Windows.Forms.Label LblDbName;
		private System.Windows.Forms.TextBox TxtDbName;
		private System.Windows.Forms.Label LblAddAttrs;
		private System.Windows.Forms.TextBox TxtAddAttrs;
		private System.Windows.Forms.Label LblInformixSrv;
		private System.Windows.Forms.TextBox TxtInformixSrv;
		private System.Windows.Forms.RadioButton RbNtSecurity;
		private System.Windows.Forms.RadioButton RbUseUser;
		private System.Windows.Forms.Label LblUser;
		private System.Windows.Forms.TextBox TxtUser;
		private System.Windows.Forms.Label LblPassword;
		private System.Windows.Forms.TextBox TxtPassword;
	}
}
