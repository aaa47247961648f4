namespace Jalnora.Gam.Implanter.UI.StepControls
{
    partial class PackagerStepThree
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
            this.RdBtnFullExport = new System.Windows.Forms.RadioButton();
            this.RdBtnCustomExport = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtRepAdminName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // RdBtnFullExport
            // 
            this.RdBtnFullExport.AutoSize = true;
            this.RdBtnFullExport.Checked = true;
            this.RdBtnFullExport.Location = new System.Drawing.Point(6, 25);
            this.RdBtnFullExport.Name = "RdBtnFullExport";
            this.RdBtnFullExport.Size = new System.Drawing.Size(73, 17);
            this.RdBtnFullExport.TabIndex = 0;
            this.RdBtnFullExport.TabStop = true;
            this.RdBtnFullExport.Text = "Full export";
            this.RdBtnFullExport.UseVisualStyleBackColor = true;
            // 
            // RdBtnCustomExport
            // 
            this.RdBtnCustomExport.AutoSize = true;
            this.RdBtnCustomExport.Location = new System.Drawing.Point(6, 53);
            this.RdBtnCustomExport.Name = "RdBtnCustomExport";
            this.RdBtnCustomExport.Size = new System.Drawing.Size(92, 17);
            this.RdBtnCustomExport.TabIndex = 1;
            this.RdBtnCustomExport.Text = "Custom export";
            this.RdBtnCustomExport.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RdBtnFullExport);
            this.groupBox1.Controls.Add(this.RdBtnCustomExport);
            this.groupBox1.Location = new System.Drawing.Point(19, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 87);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export type";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.TxtRepAdminName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(19, 186);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(408, 65);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Repository administrator";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Administrator user name:";
            // 
            // TxtRepAdminName
            // 
            this.TxtRepAdminName.Location = new System.Drawing.Point(136, 20);
            this.TxtRepAdminName.Name = "TxtRepAdminName";
            this.TxtRepAdminName.Size = new System.Drawing.Size(266, 20);
            this.TxtRepAdminName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(225, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "The administrator user always will be exported.";
            // 
            // PackagerStepThree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "PackagerStepThree";
            this.Size = new System.Drawing.Size(453, 352);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton RdBtnFullExport;
        private System.Windows.Forms.RadioButton RdBtnCustomExport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtRepAdminName;
        private System.Windows.Forms.Label label1;
    }
}
