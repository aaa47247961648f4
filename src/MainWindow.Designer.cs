namespace Jalnora.Gam.Implanter.UI
{
	partial class MainWindow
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PnlBanner = new System.Windows.Forms.Panel();
			this.PicBanner = new System.Windows.Forms.PictureBox();
			this.LblTitle = new System.Windows.Forms.Label();
			this.LblDescription = new System.Windows.Forms.Label();
			this.PnlStep = new System.Windows.Forms.Panel();
			this.LnkAbout = new System.Windows.Forms.LinkLabel();
			this.BtnBack = new System.Windows.Forms.Button();
			this.BtnNext = new System.Windows.Forms.Button();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.PnlBanner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PicBanner)).BeginInit();
			this.SuspendLayout();
			// 
			// PnlBanner
			// 
			this.PnlBanner.BackColor = System.Drawing.Color.White;
			this.PnlBanner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PnlBanner.Controls.Add(this.PicBanner);
			this.PnlBanner.Controls.Add(this.LblTitle);
			this.PnlBanner.Controls.Add(this.LblDescription);
			this.PnlBanner.Dock = System.Windows.Forms.DockStyle.Top;
			this.PnlBanner.Location = new System.Drawing.Point(0, 0);
			this.PnlBanner.Name = "PnlBanner";
			this.PnlBanner.Size = new System.Drawing.Size(470, 66);
			this.PnlBanner.TabIndex = 0;
			// 
			// PicBanner
			// 
			this.PicBanner.Location = new System.Drawing.Point(410, 8);
			this.PicBanner.Name = "PicBanner";
			this.PicBanner.Size = new System.Drawing.Size(48, 48);
			this.PicBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PicBanner.TabIndex = 2;
			this.PicBanner.TabStop = false;
			// 
			// LblTitle
			// 
			this.LblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.LblTitle.Location = new System.Drawing.Point(12, 8);
			this.LblTitle.Name = "LblTitle";
			this.LblTitle.Size = new System.Drawing.Size(390, 18);
			this.LblTitle.TabIndex = 0;
			// 
			// LblDescription
			// 
			this.LblDescription.Location = new System.Drawing.Point(24, 28);
			this.LblDescription.Name = "LblDescription";
			this.LblDescription.Size = new System.Drawing.Size(380, 32);
			this.LblDescription.TabIndex = 1;
			// 
			// PnlStep
			// 
			this.PnlStep.Location = new System.Drawing.Point(8, 72);
			this.PnlStep.Name = "PnlStep";
			this.PnlStep.Size = new System.Drawing.Size(455, 355);
			this.PnlStep.TabIndex = 1;
			// 
			// LnkAbout
			// 
			this.LnkAbout.AutoSize = true;
			this.LnkAbout.Location = new System.Drawing.Point(12, 441);
			this.LnkAbout.Name = "LnkAbout";
			this.LnkAbout.Size = new System.Drawing.Size(35, 13);
			this.LnkAbout.TabIndex = 5;
			this.LnkAbout.TabStop = true;
			this.LnkAbout.Text = "About";
			this.LnkAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkAbout_LinkClicked);
			// 
			// BtnBack
			// 
			this.BtnBack.Location = new System.Drawing.Point(207, 436);
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.Size = new System.Drawing.Size(80, 23);
			this.BtnBack.TabIndex = 3;
			this.BtnBack.Text = "< Back";
			this.BtnBack.UseVisualStyleBackColor = true;
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// BtnNext
			// 
			this.BtnNext.Location = new System.Drawing.Point(293, 436);
			this.BtnNext.Name = "BtnNext";
			this.BtnNext.Size = new System.Drawing.Size(80, 23);
			this.BtnNext.TabIndex = 2;
			this.BtnNext.Text = "Next >";
			this.BtnNext.UseVisualStyleBackColor = true;
			this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
			// 
			// BtnCancel
			// 
			this.BtnCancel.Location = new System.Drawing.Point(383, 436);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(80, 23);
			this.BtnCancel.TabIndex = 4;
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.UseVisualStyleBackColor = true;
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(470, 468);
			this.Controls.Add(this.PnlBanner);
			this.Controls.Add(this.PnlStep);
			this.Controls.Add(this.LnkAbout);
			this.Controls.Add(this.BtnBack);
			this.Controls.Add(this.BtnNext);
			this.Controls.Add(this.BtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "MainWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GAM Deploy Tool";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
			this.Load += new System.EventHandler(this.MainWindow_Load);
			this.PnlBanner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PicBanner)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel PnlBanner;
		private System.Windows.Forms.PictureBox PicBanner;
		private System.Windows.Forms.Label LblTitle;
		private System.Windows.Forms.Label LblDescription;
		private System.Windows.Forms.Panel PnlStep;
		private System.Windows.Forms.LinkLabel LnkAbout;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.Button BtnNext;
		private System.Windows.Forms.Button BtnCancel;
	}
}
