namespace CLIP.eForm.Consent.UI
{
    partial class ThumbnailCtrl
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ThumbnailCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ThumbnailCtrl";
            this.Size = new System.Drawing.Size(154, 150);
            this.ResumeLayout(false);

        }
    }
}
