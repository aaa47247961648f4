namespace Jalnora.Gam.Implanter.UI.StepControls
{
	partial class ImplanterStepFour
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
			this.RbFullImport = new System.Windows.Forms.RadioButton();
			this.LblFullImportDsc = new System.Windows.Forms.Label();
			this.RbCustomImport = new System.Windows.Forms.RadioButton();
			this.LblCustomImportDsc = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RbFullImport);
			this.groupBox1.Controls.Add(this.LblFullImportDsc);
			this.groupBox1.Controls.Add(this.RbCustomImport);
			this.groupBox1.Controls.Add(this.LblCustomImportDsc);
			this.groupBox1.Location = new System.Drawing.Point(19, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 170);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Import type";
			// 
			// RbFullImport
			// 
			this.RbFullImport.AutoSize = true;
			this.RbFullImport.Location = new System.Drawing.Point(6, 25);
			this.RbFullImport.Name = "RbFullImport";
			this.RbFullImport.Size = new System.Drawing.Size(73, 17);
			this.RbFullImport.TabIndex = 0;
			this.RbFullImport.TabStop = true;
			this.RbFullImport.Text = "Full import";
			this.RbFullImport.UseVisualStyleBackColor = true;
			// 
			// LblFullImportDsc
			// 
			this.LblFullImportDsc.Location = new System.Drawing.Point(24, 45);
			this.LblFullImportDsc.Name = "LblFullImportDsc";
			this.LblFullImportDsc.Size = new System.Drawing.Size(375, 35);
			this.LblFullImportDsc.TabIndex = 1;
			// 
			// RbCustomImport
			// 
			this.RbCustomImport.AutoSize = true;
			this.RbCustomImport.Location = new System.Drawing.Point(6, 90);
			this.RbCustomImport.Name = "RbCustomImport";
			this.RbCustomImport.Size = new System.Drawing.Size(92, 17);
			this.RbCustomImport.TabIndex = 2;
			this.RbCustomImport.Text = "Custom import";
			this.RbCustomImport.UseVisualStyleBackColor = true;
			// 
			// LblCustomImportDsc
			// 
			this.LblCustomImportDsc.Location = new System.Drawing.Point(24, 110);
			this.LblCustomImportDsc.Name = "LblCustomImportDsc";
			this.LblCustomImportDsc.Size = new System.Drawing.Size(375, 35);
			this.LblCustomImportDsc.TabIndex = 3;
			// 
			// ImplanterStepFour
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "ImplanterStepFour";
			this.Size = new System.Drawing.Size(446, 345);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton RbFullImport;
		private System.Windows.Forms.Label LblFullImportDsc;
		private System.Windows.Forms.RadioButton RbCustomImport;
		private System.Windows.Forms.Label LblCustomImportDsc;
	}
}
