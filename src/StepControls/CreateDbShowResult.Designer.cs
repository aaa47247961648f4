namespace Jalnora.Gam.Implanter.UI.StepControls
{
    partial class CreateDbShowResult
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CreateDbShowResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CreateDbShowResult";
            this.Size = new System.Drawing.Size(453, 352);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
