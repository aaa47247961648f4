namespace Jalnora.Gam.Implanter.UI.StepControls
{
	partial class GenerateConnectionFileStepOne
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
			this.TViewRepConnections = new System.Windows.Forms.TreeView();
			this.BtnSelectAll = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.TxtFileName = new System.Windows.Forms.TextBox();
			this.BtnBrowse = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// TViewRepConnections
			// 
			this.TViewRepConnections.CheckBoxes = true;
			this.TViewRepConnections.Location = new System.Drawing.Point(6, 19);
			this.TViewRepConnections.Name = "TViewRepConnections";
			this.TViewRepConnections.Size = new System.Drawing.Size(400, 182);
			this.TViewRepConnections.TabIndex = 0;
			this.TViewRepConnections.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler( this.TViewRepConnections_NodeMouseClick );
			// 
			// BtnSelectAll
			// 
			this.BtnSelectAll.Location = new System.Drawing.Point(6, 207);
			this.BtnSelectAll.Name = "BtnSelectAll";
			this.BtnSelectAll.Size = new System.Drawing.Size(75, 23);
			this.BtnSelectAll.TabIndex = 1;
			this.BtnSelectAll.Text = "&Select All";
			this.BtnSelectAll.UseVisualStyleBackColor = true;
			this.BtnSelectAll.Click += new System.EventHandler( this.BtnSelectAll_Click );
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.TxtFileName );
			this.groupBox1.Controls.Add( this.BtnBrowse );
			this.groupBox1.Location = new System.Drawing.Point(17, 21);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(412, 54);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Connection file directory";
			// 
			// TxtFileName
			// 
			this.TxtFileName.Location = new System.Drawing.Point(6, 19);
			this.TxtFileName.Name = "TxtFileName";
			this.TxtFileName.ReadOnly = true;
			this.TxtFileName.Size = new System.Drawing.Size(319, 20);
			this.TxtFileName.TabIndex = 1;
			// 
			// BtnBrowse
			// 
			this.BtnBrowse.Location = new System.Drawing.Point(331, 18);
			this.BtnBrowse.Name = "BtnBrowse";
			this.BtnBrowse.Size = new System.Drawing.Size(75, 23);
			this.BtnBrowse.TabIndex = 2;
			this.BtnBrowse.Text = "Browse";
			this.BtnBrowse.UseVisualStyleBackColor = true;
			this.BtnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.TViewRepConnections );
			this.groupBox2.Controls.Add( this.BtnSelectAll );
			this.groupBox2.Location = new System.Drawing.Point(17, 82);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(412, 236);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Available connections";
			// 
			// GenerateConnectionFileStepOne
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.groupBox1 );
			this.Location = new System.Drawing.Point(4, 4);
			this.Name = "GenerateConnectionFileStepOne";
			this.Size = new System.Drawing.Size(446, 345);
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Button BtnSelectAll;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox TxtFileName;
		private System.Windows.Forms.Button BtnBrowse;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TreeView TViewRepConnections;
	}
}
