using Strings = Jalnora.Gam.Implanter.UI.Resources.Strings;
namespace Jalnora.Gam.Implanter.UI.StepControls
{
	partial class GenerateConnectionFileStepTwo
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LstBoxResults = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// LstBoxResults
			// 
			this.LstBoxResults.Enabled = false;
			this.LstBoxResults.FormattingEnabled = true;
			this.LstBoxResults.HorizontalScrollbar = true;
			this.LstBoxResults.Location = new System.Drawing.Point(20, 20);
			this.LstBoxResults.Name = "LstBoxResults";
			this.LstBoxResults.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.LstBoxResults.Size = new System.Drawing.Size(403, 199);
			this.LstBoxResults.TabIndex = 0;
			// 
			// GenerateConnectionFileStepTwo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.LstBoxResults );
			this.Location = new System.Drawing.Point(4, 4);
			this.Name = "GenerateConnectionFileStepTwo";
			this.Size = new System.Drawing.Size(446, 345);
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.ListBox LstBoxResults;
	}
}
