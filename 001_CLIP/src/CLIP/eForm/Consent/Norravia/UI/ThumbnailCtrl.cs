/*
 * Lays out a horizontal strip of fixed-size thumbnails, reports clicks as an image index and
 * outlines the current image in blue. UpdateThumbnailImages rebuilds the strip and the
 * index-to-PictureBox map. Pic_Click raises SelectImageChanged with the clicked index.
 * SetCurrentImageIndex stores a new index and repaints, so OnPaint moves the outline.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace CLIP.eForm.Consent.Norravia.UI
{
    public partial class ThumbnailCtrl : UserControl
    {
        public delegate void IndexChangeHandler(int index);
        public event IndexChangeHandler SelectImageChanged = null;
                
        /// <summary>
        /// Keyed by each image's position in the last list; OnPaint looks up the current index
        /// here.
        /// </summary>
        Dictionary<int, PictureBox> pics = new Dictionary<int,PictureBox>();
        public int currentImageIndex = 0;
        public ThumbnailCtrl()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Thumbnail 이미지 갱신
        /// </summary>
        /// <param name="images"></param>
        public void UpdateThumbnailImages(List<Image> images)
        {
            // Resets to 0 because the old map is discarded; when there is at least one image, the
            // first thumbnail is outlined.
            currentImageIndex = 0;
            pics.Clear();

            List<Control> oldPics = new List<Control>();
            foreach (Control c in this.Controls)
                if (c is PictureBox)
                    oldPics.Add(c);

            // Clear removes every child control, but only the old PictureBoxes are disposed.
            this.Controls.Clear();

            foreach (Control c in oldPics)
                c.Dispose();

            // Each image takes 50 px plus a 20 px gap, plus a 5 px margin: three images give a
            // width of 215 and a height of 80.
            this.Size = new Size(50 * images.Count + 20 * images.Count + 5, 80);

            int sn = 0;
            foreach (Image image in images)
            {
                PictureBox pb = new PictureBox();
                pb.Size = new Size(50, 70);
                // Slots are 70 px apart from a 3 px offset, so three images sit at x 3, 73 and
                // 143.
                pb.Location = new Point(sn*70 + 3, 3);
                pb.SizeMode = PictureBoxSizeMode.StretchImage;

                this.Controls.Add(pb);
                pics.Add(sn, pb);
                pb.Image = image;
                pb.Tag = sn;
                pb.Click += Pic_Click;
                sn++;
            }

            this.Invalidate();
        }

        void Pic_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb != null && pb.Tag != null)
            {
                int index = (int)pb.Tag;

                if (SelectImageChanged != null)
                {
                    EventArgs args = new EventArgs();
                    SelectImageChanged(index);
                }
            }
        }

        /// <summary>
        /// The index must be a key of pics, from 0 to count minus 1, or OnPaint's lookup throws.
        /// </summary>
        internal void SetCurrentImageIndex(int currentImageIndex)
        {
            this.currentImageIndex = currentImageIndex;
            this.Invalidate();
        }

        private bool IsInDesignMode
        {
            get
            {
                return (this.DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (IsInDesignMode)
            {
                return;
            }
            if (pics.Count < 1)
            {
                return;
            }
            using (Pen pen = new Pen(Color.Blue, 2))
            {
                Rectangle rect = new Rectangle(pics[currentImageIndex].Location, pics[currentImageIndex].Size);
                // Grows the box 2 px on each side: index 1 at (73,3) with size 50x70 becomes
                // (71,1) with size 54x74.
                rect.Inflate(2, 2);

                e.Graphics.DrawRectangle(pen, rect);
            }             
           
        }

    }




}
