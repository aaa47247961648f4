namespace Jalnora.Gam.Implanter.UI.StepControls
{
	partial class PackagerStepSeven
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
			this.label1 = new System.Windows.Forms.Label();
			this.LstBoxOutput = new System.Windows.Forms.ListBox();
			this.LblResult = new System.Windows.Forms.Label();
			this.LblOutputFile = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Exporting configuration";
			// 
			// LstBoxOutput
			// 
			this.LstBoxOutput.FormattingEnabled = true;
			this.LstBoxOutput.HorizontalScrollbar = true;
			this.LstBoxOutput.Location = new System.Drawing.Point(18, 44);
			this.LstBoxOutput.Name = "LstBoxOutput";
			this.LstBoxOutput.Size = new System.Drawing.Size(417, 251);
			this.LstBoxOutput.TabIndex = 7;
			// 
			// LblResult
			// 
			this.LblResult.AutoSize = true;
			this.LblResult.Location = new System.Drawing.Point(15, 298);
			this.LblResult.Name = "LblResult";
			this.LblResult.Size = new System.Drawing.Size(71, 13);
			this.LblResult.TabIndex = 8;
			this.LblResult.Text = "Result:";
			// 
			// LblOutputFile
			// 
			this.LblOutputFile.AutoEllipsis = true;
			this.LblOutputFile.Location = new System.Drawing.Point(15, 320);
			this.LblOutputFile.Name = "LblOutputFile";
			this.LblOutputFile.Size = new System.Drawing.Size(420, 13);
			this.LblOutputFile.TabIndex = 9;
			// 
			// PackagerStepSeven
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.LblOutputFile);
			this.Controls.Add(this.LblResult);
			this.Controls.Add(this.LstBoxOutput);
			this.Controls.Add(this.label1);
			this.Name = "PackagerStepSeven";
			this.Size = new System.Drawing.Size(453, 352);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox LstBoxOutput;
		private System.Windows.Forms.Label LblResult;
		private System.Windows.Forms.Label LblOutputFile;
	}
}
