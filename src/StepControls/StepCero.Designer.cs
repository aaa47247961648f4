namespace Jalnora.Gam.Implanter.UI.StepControls
{
	partial class StepCero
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
			this.RbImport = new System.Windows.Forms.RadioButton();
			this.RbExport = new System.Windows.Forms.RadioButton();
			this.RbGenConnFile = new System.Windows.Forms.RadioButton();
			this.RbRestartGamDb = new System.Windows.Forms.RadioButton();
			this.RbUpdateSchema = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RbImport);
			this.groupBox1.Controls.Add(this.RbExport);
			this.groupBox1.Controls.Add(this.RbGenConnFile);
			this.groupBox1.Controls.Add(this.RbRestartGamDb);
			this.groupBox1.Controls.Add(this.RbUpdateSchema);
			this.groupBox1.Location = new System.Drawing.Point(19, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 170);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// RbImport
			// 
			this.RbImport.AutoSize = true;
			this.RbImport.Location = new System.Drawing.Point(15, 22);
			this.RbImport.Name = "RbImport";
			this.RbImport.Size = new System.Drawing.Size(200, 17);
			this.RbImport.TabIndex = 0;
			this.RbImport.TabStop = true;
			this.RbImport.Text = "Import data";
			this.RbImport.UseVisualStyleBackColor = true;
			// 
			// RbExport
			// 
			this.RbExport.AutoSize = true;
			this.RbExport.Location = new System.Drawing.Point(15, 51);
			this.RbExport.Name = "RbExport";
			this.RbExport.Size = new System.Drawing.Size(200, 17);
			this.RbExport.TabIndex = 1;
			this.RbExport.Text = "Export data";
			this.RbExport.UseVisualStyleBackColor = true;
			// 
			// RbGenConnFile
			// 
			this.RbGenConnFile.AutoSize = true;
			this.RbGenConnFile.Location = new System.Drawing.Point(15, 80);
			this.RbGenConnFile.Name = "RbGenConnFile";
			this.RbGenConnFile.Size = new System.Drawing.Size(200, 17);
			this.RbGenConnFile.TabIndex = 2;
			this.RbGenConnFile.Text = "Generate connection file";
			this.RbGenConnFile.UseVisualStyleBackColor = true;
			// 
			// RbRestartGamDb
			// 
			this.RbRestartGamDb.AutoSize = true;
			this.RbRestartGamDb.Location = new System.Drawing.Point(15, 109);
			this.RbRestartGamDb.Name = "RbRestartGamDb";
			this.RbRestartGamDb.Size = new System.Drawing.Size(200, 17);
			this.RbRestartGamDb.TabIndex = 3;
			this.RbRestartGamDb.Text = "Create GAM database";
			this.RbRestartGamDb.UseVisualStyleBackColor = true;
			// 
			// RbUpdateSchema
			// 
			this.RbUpdateSchema.AutoSize = true;
			this.RbUpdateSchema.Location = new System.Drawing.Point(15, 138);
			this.RbUpdateSchema.Name = "RbUpdateSchema";
			this.RbUpdateSchema.Size = new System.Drawing.Size(200, 17);
			this.RbUpdateSchema.TabIndex = 4;
			this.RbUpdateSchema.Text = "Update GAM schema";
			this.RbUpdateSchema.UseVisualStyleBackColor = true;
			// 
			// StepCero
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "StepCero";
			this.Size = new System.Drawing.Size(446, 345);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton RbImport;
		private System.Windows.Forms.RadioButton RbExport;
		private System.Windows.Forms.RadioButton RbGenConnFile;
		private System.Windows.Forms.RadioButton RbRestartGamDb;
		private System.Windows.Forms.RadioButton RbUpdateSchema;
	}
}
