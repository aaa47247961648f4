namespace Jalnora.Gam.Implanter.UI.StepControls
{
	partial class ImplanterStepSix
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
			this.LblGoingToReorg = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.TxtAppsToDeploy = new System.Windows.Forms.TextBox();
			this.TxtToDo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// LblGoingToReorg
			// 
			this.LblGoingToReorg.AutoSize = true;
			this.LblGoingToReorg.Location = new System.Drawing.Point(15, 17);
			this.LblGoingToReorg.Name = "LblGoingToReorg";
			this.LblGoingToReorg.Size = new System.Drawing.Size(358, 13);
			this.LblGoingToReorg.TabIndex = 0;
			this.LblGoingToReorg.Text = "Is about to perform a reorganization over GAM database schema if needed";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(194, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Is about to perform the following actions";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 198);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(166, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Next applications will be deployed";
			// 
			// TxtAppsToDeploy
			// 
			this.TxtAppsToDeploy.Location = new System.Drawing.Point(18, 214);
			this.TxtAppsToDeploy.Multiline = true;
			this.TxtAppsToDeploy.Name = "TxtAppsToDeploy";
			this.TxtAppsToDeploy.ReadOnly = true;
			this.TxtAppsToDeploy.Size = new System.Drawing.Size(412, 118);
			this.TxtAppsToDeploy.TabIndex = 5;
			// 
			// TxtToDo
			// 
			this.TxtToDo.Location = new System.Drawing.Point(18, 63);
			this.TxtToDo.Multiline = true;
			this.TxtToDo.Name = "TxtToDo";
			this.TxtToDo.ReadOnly = true;
			this.TxtToDo.Size = new System.Drawing.Size(412, 97);
			this.TxtToDo.TabIndex = 6;
			// 
			// ImplanterStepSix
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TxtToDo);
			this.Controls.Add(this.TxtAppsToDeploy);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.LblGoingToReorg);
			this.Name = "ImplanterStepSix";
			this.Size = new System.Drawing.Size(446, 345);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label LblGoingToReorg;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox TxtAppsToDeploy;
		private System.Windows.Forms.TextBox TxtToDo;
	}
}
