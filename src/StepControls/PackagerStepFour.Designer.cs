namespace Jalnora.Gam.Implanter.UI.StepControls
{
    partial class PackagerStepFour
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
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.ChkListBoxApps = new System.Windows.Forms.CheckedListBox();
			this.TabPage1 = new System.Windows.Forms.TabPage();
			this.ChkBoxExportRepository = new System.Windows.Forms.CheckBox();
			this.ChkBoxExportSecurityPolicies = new System.Windows.Forms.CheckBox();
			this.ChkBoxExportUsers = new System.Windows.Forms.CheckBox();
			this.TabExportSettings = new System.Windows.Forms.TabControl();
			this.TabRoles = new System.Windows.Forms.TabPage();
			this.BtnSelectAll = new System.Windows.Forms.Button();
			this.TViewRoles = new Jalnora.Gam.Implanter.UI.StepControls.NoDoubleClickTreeView();
			this.tabPage2.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.TabExportSettings.SuspendLayout();
			this.TabRoles.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.ChkListBoxApps);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(410, 293);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Applications";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(211, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Choose which applications you want export";
			// 
			// ChkListBoxApps
			// 
			this.ChkListBoxApps.FormattingEnabled = true;
			this.ChkListBoxApps.Location = new System.Drawing.Point(21, 37);
			this.ChkListBoxApps.Name = "ChkListBoxApps";
			this.ChkListBoxApps.Size = new System.Drawing.Size(371, 244);
			this.ChkListBoxApps.TabIndex = 0;
			// 
			// TabPage1
			// 
			this.TabPage1.Controls.Add(this.ChkBoxExportRepository);
			this.TabPage1.Controls.Add(this.ChkBoxExportSecurityPolicies);
			this.TabPage1.Controls.Add(this.ChkBoxExportUsers);
			this.TabPage1.Location = new System.Drawing.Point(4, 22);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage1.Size = new System.Drawing.Size(410, 293);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "General settings";
			this.TabPage1.UseVisualStyleBackColor = true;
			// 
			// ChkBoxExportRepository
			// 
			this.ChkBoxExportRepository.AutoSize = true;
			this.ChkBoxExportRepository.Checked = true;
			this.ChkBoxExportRepository.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChkBoxExportRepository.Location = new System.Drawing.Point(20, 27);
			this.ChkBoxExportRepository.Name = "ChkBoxExportRepository";
			this.ChkBoxExportRepository.Size = new System.Drawing.Size(189, 17);
			this.ChkBoxExportRepository.TabIndex = 0;
			this.ChkBoxExportRepository.Text = "Export &Repository global properties";
			this.ChkBoxExportRepository.UseVisualStyleBackColor = true;
			// 
			// ChkBoxExportSecurityPolicies
			// 
			this.ChkBoxExportSecurityPolicies.AutoSize = true;
			this.ChkBoxExportSecurityPolicies.Checked = true;
			this.ChkBoxExportSecurityPolicies.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChkBoxExportSecurityPolicies.Location = new System.Drawing.Point(20, 71);
			this.ChkBoxExportSecurityPolicies.Name = "ChkBoxExportSecurityPolicies";
			this.ChkBoxExportSecurityPolicies.Size = new System.Drawing.Size(171, 17);
			this.ChkBoxExportSecurityPolicies.TabIndex = 1;
			this.ChkBoxExportSecurityPolicies.Text = "Export defined &security policies";
			this.ChkBoxExportSecurityPolicies.UseVisualStyleBackColor = true;
			// 
			// ChkBoxExportUsers
			// 
			this.ChkBoxExportUsers.AutoSize = true;
			this.ChkBoxExportUsers.Checked = true;
			this.ChkBoxExportUsers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChkBoxExportUsers.Location = new System.Drawing.Point(20, 117);
			this.ChkBoxExportUsers.Name = "ChkBoxExportUsers";
			this.ChkBoxExportUsers.Size = new System.Drawing.Size(275, 17);
			this.ChkBoxExportUsers.TabIndex = 2;
			this.ChkBoxExportUsers.Text = "Export all users (admin user will be exported any way)";
			this.ChkBoxExportUsers.UseVisualStyleBackColor = true;
			// 
			// TabExportSettings
			// 
			this.TabExportSettings.Controls.Add(this.TabPage1);
			this.TabExportSettings.Controls.Add(this.tabPage2);
			this.TabExportSettings.Controls.Add(this.TabRoles);
			this.TabExportSettings.Location = new System.Drawing.Point(17, 17);
			this.TabExportSettings.Name = "TabExportSettings";
			this.TabExportSettings.SelectedIndex = 0;
			this.TabExportSettings.Size = new System.Drawing.Size(418, 319);
			this.TabExportSettings.TabIndex = 4;
			// 
			// TabRoles
			// 
			this.TabRoles.Controls.Add(this.BtnSelectAll);
			this.TabRoles.Controls.Add(this.TViewRoles);
			this.TabRoles.Location = new System.Drawing.Point(4, 22);
			this.TabRoles.Name = "TabRoles";
			this.TabRoles.Padding = new System.Windows.Forms.Padding(3);
			this.TabRoles.Size = new System.Drawing.Size(410, 293);
			this.TabRoles.TabIndex = 2;
			this.TabRoles.Text = "Roles";
			this.TabRoles.UseVisualStyleBackColor = true;
			// 
			// BtnSelectAll
			// 
			this.BtnSelectAll.Location = new System.Drawing.Point(6, 261);
			this.BtnSelectAll.Name = "BtnSelectAll";
			this.BtnSelectAll.Size = new System.Drawing.Size(75, 23);
			this.BtnSelectAll.TabIndex = 3;
			this.BtnSelectAll.Text = "Select All";
			this.BtnSelectAll.UseVisualStyleBackColor = true;
			this.BtnSelectAll.Click += new System.EventHandler(this.BtnSelectAll_Click);
			// 
			// TViewRoles
			// 
			this.TViewRoles.Location = new System.Drawing.Point(6, 6);
			this.TViewRoles.Name = "TViewRoles";
			this.TViewRoles.Size = new System.Drawing.Size(398, 249);
			this.TViewRoles.TabIndex = 2;
			this.TViewRoles.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TViewRoles_AfterCheck);
			this.TViewRoles.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TViewRoles_BeforeExpand);
			this.TViewRoles.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.TViewRoles_BeforeCollapse);
			this.TViewRoles.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.TViewRoles_BeforeCheck);
			// 
			// PackagerStepFour
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TabExportSettings);
			this.Name = "PackagerStepFour";
			this.Size = new System.Drawing.Size(453, 352);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.TabPage1.ResumeLayout(false);
			this.TabPage1.PerformLayout();
			this.TabExportSettings.ResumeLayout(false);
			this.TabRoles.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox ChkListBoxApps;
        private System.Windows.Forms.TabPage TabPage1;
        private System.Windows.Forms.CheckBox ChkBoxExportRepository;
        private System.Windows.Forms.CheckBox ChkBoxExportSecurityPolicies;
        private System.Windows.Forms.CheckBox ChkBoxExportUsers;
        private System.Windows.Forms.TabControl TabExportSettings;
        private System.Windows.Forms.TabPage TabRoles;
        private System.Windows.Forms.Button BtnSelectAll;
        private NoDoubleClickTreeView TViewRoles;
    }
}
