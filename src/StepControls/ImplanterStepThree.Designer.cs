namespace Jalnora.Gam.Implanter.UI.StepControls
{
	partial class ImplanterStepThree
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
			this.ChkContinue = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.TxtReorgWngMessage = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ChkContinue
			// 
			this.ChkContinue.AutoSize = true;
			this.ChkContinue.Location = new System.Drawing.Point(9, 110);
			this.ChkContinue.Name = "ChkContinue";
			this.ChkContinue.Size = new System.Drawing.Size(190, 17);
			this.ChkContinue.TabIndex = 2;
			this.ChkContinue.Text = "I want continue with reorganization";
			this.ChkContinue.UseVisualStyleBackColor = true;
			this.ChkContinue.CheckedChanged += new System.EventHandler(this.ChkContinue_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.TxtReorgWngMessage);
			this.groupBox1.Controls.Add(this.ChkContinue);
			this.groupBox1.Location = new System.Drawing.Point(3, 83);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 133);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Confirm reorganization";
			// 
			// TxtReorgWngMessage
			// 
			this.TxtReorgWngMessage.Enabled = false;
			this.TxtReorgWngMessage.Location = new System.Drawing.Point(9, 20);
			this.TxtReorgWngMessage.Multiline = true;
			this.TxtReorgWngMessage.Name = "TxtReorgWngMessage";
			this.TxtReorgWngMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TxtReorgWngMessage.Size = new System.Drawing.Size(425, 84);
			this.TxtReorgWngMessage.TabIndex = 3;
			// 
			// ImplanterStepThree
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "ImplanterStepThree";
			this.Size = new System.Drawing.Size(446, 345);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.CheckBox ChkContinue;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox TxtReorgWngMessage;
	}
}
