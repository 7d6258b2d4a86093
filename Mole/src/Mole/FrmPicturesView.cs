using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Mole
{
    /// <summary>
    /// Shows the images of a file list as thumbnails captioned with their file names.
    /// </summary>
    public partial class FrmPicturesView : DockContent
    {
        public List<DirectoryList> _dirlist = new List<DirectoryList>();
        public DockPanel _dockPanelMain;

        public FrmPicturesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the images of _dirlist from index on; a file that does not load as an image is
        /// left out.
        /// </summary>
        public void LoadPictureList(int index)
        {
            lvPictures.Items.Clear();
            ilThumbnails.Images.Clear();
            for (int i = index; i < _dirlist.Count; i++)
            {
                try
                {
                    // The file is copied into a bitmap so it is not kept locked.
                    using (Image image = Image.FromFile(_dirlist[i].FilePath))
                    {
                        ilThumbnails.Images.Add(new Bitmap(image, ilThumbnails.ImageSize));
                    }
                    lvPictures.Items.Add(_dirlist[i].FileName, ilThumbnails.Images.Count - 1);
                }
                catch (Exception)
                {
                    // Not an image
                }
            }
        }
    }
}
