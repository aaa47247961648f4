namespace Jalnora.Gam.Implanter.UI.StepControls
{
    partial class ImplanterNewRepoSettings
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LblAdminRole = new System.Windows.Forms.Label();
            this.CmbBoxRoles = new System.Windows.Forms.ComboBox();
            this.TxtRepoDsc = new System.Windows.Forms.TextBox();
            this.TxtAdminPwdConf = new System.Windows.Forms.TextBox();
            this.LblAdminPwdConf = new System.Windows.Forms.Label();
            this.TxtAdminPwd = new System.Windows.Forms.TextBox();
            this.TxtAdminName = new System.Windows.Forms.TextBox();
            this.TxtConnUserPwdConf = new System.Windows.Forms.TextBox();
            this.TxtConnUserPwd = new System.Windows.Forms.TextBox();
            this.TxtConnUserName = new System.Windows.Forms.TextBox();
            this.TxtRepoNamespace = new System.Windows.Forms.TextBox();
            this.LblConnUserPwd = new System.Windows.Forms.Label();
            this.LblConnUserName = new System.Windows.Forms.Label();
            this.LblConnUserPwdConf = new System.Windows.Forms.Label();
            this.LblAdminPwd = new System.Windows.Forms.Label();
            this.TxtRepoName = new System.Windows.Forms.TextBox();
            this.LblAdminName = new System.Windows.Forms.Label();
            this.ChkGiveAnonymousSessions = new System.Windows.Forms.CheckBox();
            this.ChkCanRegisterUsers = new System.Windows.Forms.CheckBox();
            this.ChkOauthAccess = new System.Windows.Forms.CheckBox();
            this.LblRepoDsc = new System.Windows.Forms.Label();
            this.LblRepoNamespace = new System.Windows.Forms.Label();
            this.LblRepoName = new System.Windows.Forms.Label();
            this.ErrProvPwdConfirmation = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvPwdConfirmation)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LblAdminRole);
            this.groupBox1.Controls.Add(this.CmbBoxRoles);
            this.groupBox1.Controls.Add(this.TxtRepoDsc);
            this.groupBox1.Controls.Add(this.TxtAdminPwdConf);
            this.groupBox1.Controls.Add(this.LblAdminPwdConf);
            this.groupBox1.Controls.Add(this.TxtAdminPwd);
            this.groupBox1.Controls.Add(this.TxtAdminName);
            this.groupBox1.Controls.Add(this.TxtConnUserPwdConf);
            this.groupBox1.Controls.Add(this.TxtConnUserPwd);
            this.groupBox1.Controls.Add(this.TxtConnUserName);
            this.groupBox1.Controls.Add(this.TxtRepoNamespace);
            this.groupBox1.Controls.Add(this.LblConnUserPwd);
            this.groupBox1.Controls.Add(this.LblConnUserName);
            this.groupBox1.Controls.Add(this.LblConnUserPwdConf);
            this.groupBox1.Controls.Add(this.LblAdminPwd);
            this.groupBox1.Controls.Add(this.TxtRepoName);
            this.groupBox1.Controls.Add(this.LblAdminName);
            this.groupBox1.Controls.Add(this.ChkGiveAnonymousSessions);
            this.groupBox1.Controls.Add(this.ChkCanRegisterUsers);
            this.groupBox1.Controls.Add(this.ChkOauthAccess);
            this.groupBox1.Controls.Add(this.LblRepoDsc);
            this.groupBox1.Controls.Add(this.LblRepoNamespace);
            this.groupBox1.Controls.Add(this.LblRepoName);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(446, 345);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Repository configuration";
            // 
            // LblAdminRole
            // 
            this.LblAdminRole.AutoSize = true;
            this.LblAdminRole.Location = new System.Drawing.Point(7, 129);
            this.LblAdminRole.Name = "LblAdminRole";
            this.LblAdminRole.Size = new System.Drawing.Size(90, 13);
            this.LblAdminRole.TabIndex = 7;
            this.LblAdminRole.Text = "Administrator role:";
            // 
            // CmbBoxRoles
            // 
            this.CmbBoxRoles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbBoxRoles.FormattingEnabled = true;
            this.CmbBoxRoles.Location = new System.Drawing.Point(132, 129);
            this.CmbBoxRoles.Name = "CmbBoxRoles";
            this.CmbBoxRoles.Size = new System.Drawing.Size(283, 21);
            this.CmbBoxRoles.TabIndex = 8;
            // 
            // TxtRepoDsc
            // 
            this.TxtRepoDsc.Location = new System.Drawing.Point(132, 73);
            this.TxtRepoDsc.Multiline = true;
            this.TxtRepoDsc.Name = "TxtRepoDsc";
            this.TxtRepoDsc.Size = new System.Drawing.Size(283, 50);
            this.TxtRepoDsc.TabIndex = 6;
            this.TxtRepoDsc.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // TxtAdminPwdConf
            // 
            this.TxtAdminPwdConf.Location = new System.Drawing.Point(159, 319);
            this.TxtAdminPwdConf.Name = "TxtAdminPwdConf";
            this.TxtAdminPwdConf.Size = new System.Drawing.Size(256, 20);
            this.TxtAdminPwdConf.TabIndex = 23;
            this.TxtAdminPwdConf.UseSystemPasswordChar = true;
            this.TxtAdminPwdConf.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.TxtAdminPwdConf.Leave += new System.EventHandler(this.TxtAdminPwdConf_Leave);
            // 
            // LblAdminPwdConf
            // 
            this.LblAdminPwdConf.AutoSize = true;
            this.LblAdminPwdConf.Location = new System.Drawing.Point(7, 322);
            this.LblAdminPwdConf.Name = "LblAdminPwdConf";
            this.LblAdminPwdConf.Size = new System.Drawing.Size(94, 13);
            this.LblAdminPwdConf.TabIndex = 22;
            this.LblAdminPwdConf.Text = "Confirm Password:";
            // 
            // TxtAdminPwd
            // 
            this.TxtAdminPwd.Location = new System.Drawing.Point(159, 292);
            this.TxtAdminPwd.Name = "TxtAdminPwd";
            this.TxtAdminPwd.Size = new System.Drawing.Size(256, 20);
            this.TxtAdminPwd.TabIndex = 21;
            this.TxtAdminPwd.UseSystemPasswordChar = true;
            this.TxtAdminPwd.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // TxtAdminName
            // 
            this.TxtAdminName.Location = new System.Drawing.Point(159, 266);
            this.TxtAdminName.Name = "TxtAdminName";
            this.TxtAdminName.Size = new System.Drawing.Size(256, 20);
            this.TxtAdminName.TabIndex = 19;
            this.TxtAdminName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // TxtConnUserPwdConf
            // 
            this.TxtConnUserPwdConf.Location = new System.Drawing.Point(159, 239);
            this.TxtConnUserPwdConf.Name = "TxtConnUserPwdConf";
            this.TxtConnUserPwdConf.Size = new System.Drawing.Size(256, 20);
            this.TxtConnUserPwdConf.TabIndex = 17;
            this.TxtConnUserPwdConf.UseSystemPasswordChar = true;
            this.TxtConnUserPwdConf.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.TxtConnUserPwdConf.Leave += new System.EventHandler(this.TxtConnUserPwdConf_Leave);
            // 
            // TxtConnUserPwd
            // 
            this.TxtConnUserPwd.Location = new System.Drawing.Point(159, 213);
            this.TxtConnUserPwd.Name = "TxtConnUserPwd";
            this.TxtConnUserPwd.Size = new System.Drawing.Size(256, 20);
            this.TxtConnUserPwd.TabIndex = 15;
            this.TxtConnUserPwd.UseSystemPasswordChar = true;
            this.TxtConnUserPwd.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // TxtConnUserName
            // 
            this.TxtConnUserName.Location = new System.Drawing.Point(159, 186);
            this.TxtConnUserName.Name = "TxtConnUserName";
            this.TxtConnUserName.Size = new System.Drawing.Size(256, 20);
            this.TxtConnUserName.TabIndex = 13;
            this.TxtConnUserName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // TxtRepoNamespace
            // 
            this.TxtRepoNamespace.Location = new System.Drawing.Point(132, 47);
            this.TxtRepoNamespace.Name = "TxtRepoNamespace";
            this.TxtRepoNamespace.Size = new System.Drawing.Size(283, 20);
            this.TxtRepoNamespace.TabIndex = 4;
            this.TxtRepoNamespace.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // LblConnUserPwd
            // 
            this.LblConnUserPwd.AutoSize = true;
            this.LblConnUserPwd.Location = new System.Drawing.Point(7, 216);
            this.LblConnUserPwd.Name = "LblConnUserPwd";
            this.LblConnUserPwd.Size = new System.Drawing.Size(138, 13);
            this.LblConnUserPwd.TabIndex = 14;
            this.LblConnUserPwd.Text = "Connection User Password:";
            // 
            // LblConnUserName
            // 
            this.LblConnUserName.AutoSize = true;
            this.LblConnUserName.Location = new System.Drawing.Point(7, 189);
            this.LblConnUserName.Name = "LblConnUserName";
            this.LblConnUserName.Size = new System.Drawing.Size(120, 13);
            this.LblConnUserName.TabIndex = 12;
            this.LblConnUserName.Text = "Connection User Name:";
            // 
            // LblConnUserPwdConf
            // 
            this.LblConnUserPwdConf.AutoSize = true;
            this.LblConnUserPwdConf.Location = new System.Drawing.Point(7, 242);
            this.LblConnUserPwdConf.Name = "LblConnUserPwdConf";
            this.LblConnUserPwdConf.Size = new System.Drawing.Size(94, 13);
            this.LblConnUserPwdConf.TabIndex = 16;
            this.LblConnUserPwdConf.Text = "Confirm Password:";
            // 
            // LblAdminPwd
            // 
            this.LblAdminPwd.AutoSize = true;
            this.LblAdminPwd.Location = new System.Drawing.Point(7, 295);
            this.LblAdminPwd.Name = "LblAdminPwd";
            this.LblAdminPwd.Size = new System.Drawing.Size(119, 13);
            this.LblAdminPwd.TabIndex = 20;
            this.LblAdminPwd.Text = "Administrator Password:";
            // 
            // TxtRepoName
            // 
            this.TxtRepoName.Location = new System.Drawing.Point(132, 20);
            this.TxtRepoName.Name = "TxtRepoName";
            this.TxtRepoName.Size = new System.Drawing.Size(283, 20);
            this.TxtRepoName.TabIndex = 2;
            this.TxtRepoName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // LblAdminName
            // 
            this.LblAdminName.AutoSize = true;
            this.LblAdminName.Location = new System.Drawing.Point(7, 269);
            this.LblAdminName.Name = "LblAdminName";
            this.LblAdminName.Size = new System.Drawing.Size(101, 13);
            this.LblAdminName.TabIndex = 18;
            this.LblAdminName.Text = "Administrator Name:";
            // 
            // ChkGiveAnonymousSessions
            // 
            this.ChkGiveAnonymousSessions.AutoSize = true;
            this.ChkGiveAnonymousSessions.Location = new System.Drawing.Point(262, 156);
            this.ChkGiveAnonymousSessions.Name = "ChkGiveAnonymousSessions";
            this.ChkGiveAnonymousSessions.Size = new System.Drawing.Size(154, 17);
            this.ChkGiveAnonymousSessions.TabIndex = 11;
            this.ChkGiveAnonymousSessions.Text = "Give anonymous sessions?";
            this.ChkGiveAnonymousSessions.UseVisualStyleBackColor = true;
            // 
            // ChkCanRegisterUsers
            // 
            this.ChkCanRegisterUsers.AutoSize = true;
            this.ChkCanRegisterUsers.Location = new System.Drawing.Point(140, 156);
            this.ChkCanRegisterUsers.Name = "ChkCanRegisterUsers";
            this.ChkCanRegisterUsers.Size = new System.Drawing.Size(116, 17);
            this.ChkCanRegisterUsers.TabIndex = 10;
            this.ChkCanRegisterUsers.Text = "Can register users?";
            this.ChkCanRegisterUsers.UseVisualStyleBackColor = true;
            // 
            // ChkOauthAccess
            // 
            this.ChkOauthAccess.AutoSize = true;
            this.ChkOauthAccess.Location = new System.Drawing.Point(10, 156);
            this.ChkOauthAccess.Name = "ChkOauthAccess";
            this.ChkOauthAccess.Size = new System.Drawing.Size(124, 17);
            this.ChkOauthAccess.TabIndex = 9;
            this.ChkOauthAccess.Text = "Allow oauth access?";
            this.ChkOauthAccess.UseVisualStyleBackColor = true;
            // 
            // LblRepoDsc
            // 
            this.LblRepoDsc.AutoSize = true;
            this.LblRepoDsc.Location = new System.Drawing.Point(7, 76);
            this.LblRepoDsc.Name = "LblRepoDsc";
            this.LblRepoDsc.Size = new System.Drawing.Size(63, 13);
            this.LblRepoDsc.TabIndex = 5;
            this.LblRepoDsc.Text = "Description:";
            // 
            // LblRepoNamespace
            // 
            this.LblRepoNamespace.AutoSize = true;
            this.LblRepoNamespace.Location = new System.Drawing.Point(7, 50);
            this.LblRepoNamespace.Name = "LblRepoNamespace";
            this.LblRepoNamespace.Size = new System.Drawing.Size(67, 13);
            this.LblRepoNamespace.TabIndex = 3;
            this.LblRepoNamespace.Text = "Namespace:";
            // 
            // LblRepoName
            // 
            this.LblRepoName.AutoSize = true;
            this.LblRepoName.Location = new System.Drawing.Point(7, 23);
            this.LblRepoName.Name = "LblRepoName";
            this.LblRepoName.Size = new System.Drawing.Size(38, 13);
            this.LblRepoName.TabIndex = 1;
            this.LblRepoName.Text = "Name:";
            // 
            // ErrProvPwdConfirmation
            // 
            this.ErrProvPwdConfirmation.ContainerControl = this;
            // 
            // ImplanterNewRepoSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ImplanterNewRepoSettings";
            this.Size = new System.Drawing.Size(453, 352);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvPwdConfirmation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ChkGiveAnonymousSessions;
        private System.Windows.Forms.CheckBox ChkCanRegisterUsers;
        private System.Windows.Forms.CheckBox ChkOauthAccess;
        private System.Windows.Forms.Label LblRepoDsc;
        private System.Windows.Forms.Label LblRepoNamespace;
        private System.Windows.Forms.Label LblRepoName;
        private System.Windows.Forms.Label LblAdminName;
        private System.Windows.Forms.TextBox TxtRepoName;
        private System.Windows.Forms.Label LblAdminPwd;
        private System.Windows.Forms.Label LblConnUserPwdConf;
        private System.Windows.Forms.Label LblConnUserPwd;
        private System.Windows.Forms.Label LblConnUserName;
        private System.Windows.Forms.TextBox TxtRepoNamespace;
        private System.Windows.Forms.TextBox TxtConnUserPwdConf;
        private System.Windows.Forms.TextBox TxtConnUserPwd;
        private System.Windows.Forms.TextBox TxtConnUserName;
        private System.Windows.Forms.TextBox TxtAdminName;
        private System.Windows.Forms.TextBox TxtAdminPwd;
        private System.Windows.Forms.TextBox TxtRepoDsc;
        private System.Windows.Forms.TextBox TxtAdminPwdConf;
        private System.Windows.Forms.Label LblAdminPwdConf;
        private System.Windows.Forms.ErrorProvider ErrProvPwdConfirmation;
        private System.Windows.Forms.Label LblAdminRole;
        private System.Windows.Forms.ComboBox CmbBoxRoles;
    }
}
