namespace Jalnora.Gam.Implanter.UI.StepControls
{
	partial class ImplanterStepFive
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
			this.ChkRepo = new System.Windows.Forms.CheckBox();
			this.ChkRepoConns = new System.Windows.Forms.CheckBox();
			this.ChkRoles = new System.Windows.Forms.CheckBox();
			this.ChkSecPol = new System.Windows.Forms.CheckBox();
			this.ChkUsers = new System.Windows.Forms.CheckBox();
			this.ChkAutTypes = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.LblAppsToImport = new System.Windows.Forms.Label();
			this.ChkLstApps = new System.Windows.Forms.CheckedListBox();
			this.LblAppPrms = new System.Windows.Forms.Label();
			this.ChkLstAppPrms = new System.Windows.Forms.CheckedListBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ChkRepo);
			this.groupBox1.Controls.Add(this.ChkRepoConns);
			this.groupBox1.Controls.Add(this.ChkRoles);
			this.groupBox1.Controls.Add(this.ChkSecPol);
			this.groupBox1.Controls.Add(this.ChkUsers);
			this.groupBox1.Controls.Add(this.ChkAutTypes);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 100);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "General settings";
			// 
			// ChkRepo
			// 
			this.ChkRepo.AutoSize = true;
			this.ChkRepo.Location = new System.Drawing.Point(10, 20);
			this.ChkRepo.Name = "ChkRepo";
			this.ChkRepo.Size = new System.Drawing.Size(200, 17);
			this.ChkRepo.TabIndex = 0;
			this.ChkRepo.Text = "Repository settings";
			this.ChkRepo.UseVisualStyleBackColor = true;
			// 
			// ChkRepoConns
			// 
			this.ChkRepoConns.AutoSize = true;
			this.ChkRepoConns.Location = new System.Drawing.Point(10, 45);
			this.ChkRepoConns.Name = "ChkRepoConns";
			this.ChkRepoConns.Size = new System.Drawing.Size(200, 17);
			this.ChkRepoConns.TabIndex = 1;
			this.ChkRepoConns.Text = "Repository connections";
			this.ChkRepoConns.UseVisualStyleBackColor = true;
			// 
			// ChkRoles
			// 
			this.ChkRoles.AutoSize = true;
			this.ChkRoles.Location = new System.Drawing.Point(10, 70);
			this.ChkRoles.Name = "ChkRoles";
			this.ChkRoles.Size = new System.Drawing.Size(200, 17);
			this.ChkRoles.TabIndex = 2;
			this.ChkRoles.Text = "Roles";
			this.ChkRoles.UseVisualStyleBackColor = true;
			// 
			// ChkSecPol
			// 
			this.ChkSecPol.AutoSize = true;
			this.ChkSecPol.Location = new System.Drawing.Point(225, 20);
			this.ChkSecPol.Name = "ChkSecPol";
			this.ChkSecPol.Size = new System.Drawing.Size(200, 17);
			this.ChkSecPol.TabIndex = 3;
			this.ChkSecPol.Text = "Security policies";
			this.ChkSecPol.UseVisualStyleBackColor = true;
			// 
			// ChkUsers
			// 
			this.ChkUsers.AutoSize = true;
			this.ChkUsers.Location = new System.Drawing.Point(225, 45);
			this.ChkUsers.Name = "ChkUsers";
			this.ChkUsers.Size = new System.Drawing.Size(200, 17);
			this.ChkUsers.TabIndex = 4;
			this.ChkUsers.Text = "Users";
			this.ChkUsers.UseVisualStyleBackColor = true;
			// 
			// ChkAutTypes
			// 
			this.ChkAutTypes.AutoSize = true;
			this.ChkAutTypes.Location = new System.Drawing.Point(225, 70);
			this.ChkAutTypes.Name = "ChkAutTypes";
			this.ChkAutTypes.Size = new System.Drawing.Size(200, 17);
			this.ChkAutTypes.TabIndex = 5;
			this.ChkAutTypes.Text = "Authentication types";
			this.ChkAutTypes.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.LblAppsToImport);
			this.groupBox2.Controls.Add(this.ChkLstApps);
			this.groupBox2.Controls.Add(this.LblAppPrms);
			this.groupBox2.Controls.Add(this.ChkLstAppPrms);
			this.groupBox2.Location = new System.Drawing.Point(3, 109);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(440, 232);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Applications";
			// 
			// LblAppsToImport
			// 
			this.LblAppsToImport.Location = new System.Drawing.Point(10, 20);
			this.LblAppsToImport.Name = "LblAppsToImport";
			this.LblAppsToImport.Size = new System.Drawing.Size(205, 15);
			this.LblAppsToImport.TabIndex = 0;
			this.LblAppsToImport.Text = "Applications to import:";
			// 
			// ChkLstApps
			// 
			this.ChkLstApps.CheckOnClick = true;
			this.ChkLstApps.FormattingEnabled = true;
			this.ChkLstApps.HorizontalScrollbar = true;
			this.ChkLstApps.Location = new System.Drawing.Point(10, 38);
			this.ChkLstApps.Name = "ChkLstApps";
			this.ChkLstApps.Size = new System.Drawing.Size(205, 184);
			this.ChkLstApps.TabIndex = 1;
			// 
			// LblAppPrms
			// 
			this.LblAppPrms.Location = new System.Drawing.Point(225, 20);
			this.LblAppPrms.Name = "LblAppPrms";
			this.LblAppPrms.Size = new System.Drawing.Size(205, 15);
			this.LblAppPrms.TabIndex = 2;
			this.LblAppPrms.Text = "Import application permissions?";
			// 
			// ChkLstAppPrms
			// 
			this.ChkLstAppPrms.CheckOnClick = true;
			this.ChkLstAppPrms.FormattingEnabled = true;
			this.ChkLstAppPrms.HorizontalScrollbar = true;
			this.ChkLstAppPrms.Location = new System.Drawing.Point(225, 38);
			this.ChkLstAppPrms.Name = "ChkLstAppPrms";
			this.ChkLstAppPrms.Size = new System.Drawing.Size(205, 184);
			this.ChkLstAppPrms.TabIndex = 3;
			// 
			// ImplanterStepFive
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "ImplanterStepFive";
			this.Size = new System.Drawing.Size(446, 345);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox ChkRepo;
		private System.Windows.Forms.CheckBox ChkRepoConns;
		private System.Windows.Forms.CheckBox ChkRoles;
		private System.Windows.Forms.CheckBox ChkSecPol;
		private System.Windows.Forms.CheckBox ChkUsers;
		private System.Windows.Forms.CheckBox ChkAutTypes;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label LblAppsToImport;
		private System.Windows.Forms.CheckedListBox ChkLstApps;
		private System.Windows.Forms.Label LblAppPrms;
		private System.Windows.Forms.CheckedListBox ChkLstAppPrms;
	}
}
