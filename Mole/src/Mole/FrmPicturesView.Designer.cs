namespace Mole
{
    partial class FrmPicturesView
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
            this.components = new System.ComponentModel.Container();
            this.lvPictures = new System.Windows.Forms.ListView();
            this.ilThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lvPictures
            // 
            this.lvPictures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPictures.LargeImageList = this.ilThumbnails;
            this.lvPictures.Location = new System.Drawing.Point(0, 0);
            this.lvPictures.Name = "lvPictures";
            this.lvPictures.Size = new System.Drawing.Size(640, 480);
            this.lvPictures.TabIndex = 0;
            this.lvPictures.UseCompatibleStateImageBehavior = false;
            // 
            // ilThumbnails
            // 
            this.ilThumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilThumbnails.ImageSize = new System.Drawing.Size(96, 96);
            this.ilThumbnails.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FrmPicturesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.lvPictures);
            this.Name = "FrmPicturesView";
            this.Text = "Pictures";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView lvPictures;
        private System.Windows.Forms.ImageList ilThumbnails;
    }
}
