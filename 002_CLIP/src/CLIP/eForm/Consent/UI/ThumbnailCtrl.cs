/*
 * Shows page images as a horizontal strip of clickable thumbnails and outlines the current one in
 * blue. UpdateThumbnailImages rebuilds the strip, and the pics dictionary maps each position to
 * its PictureBox, with the same number stored in the box's Tag. A click raises SelectImageChanged
 * with that position but leaves the highlight where it is. The outline moves only when the owner
 * calls SetCurrentImageIndex, which repaints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CLIP.eForm.Consent.UI
{
    public partial class ThumbnailCtrl : UserControl
    {
        public delegate void IndexChangeHandler(int index);

        public ThumbnailCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keys run from 0 to count-1 in strip order, and OnPaint uses currentImageIndex as a key
        /// here.
        /// </summary>
        Dictionary<int, PictureBox> pics = new Dictionary<int, PictureBox>();
        public event IndexChangeHandler SelectImageChanged = null;

        /// <summary>
        /// 현재 이미지의 인덱스
        /// </summary>
        public int currentImageIndex = 0;

        /// <summary>
        /// Thumbnail 이미지로 업데이트 한다
        /// </summary>
        public void UpdateThumbnailImages(List<Image> images)
        {
            // Reset to 0 so the repaint outlines the first of the new images.
            currentImageIndex = 0;
            pics.Clear();
            List<Control> controlsRemove = new List<Control>();
            foreach (Control control in this.Controls)
            {
                if (control is PictureBox)
                {
                    controlsRemove.Add(control);
                }
            }

            // Every child control is detached. The PictureBoxes collected above are then disposed.
            this.Controls.Clear();
            foreach (var control in controlsRemove)
            {
                control.Dispose();
            }

            // Each slot is 70 pixels wide (a 50 box plus a 20 gap) with 5 pixels spare. For 3
            // images that gives 215 by 80, and an empty list gives 5 by 80.
            this.Size = new Size((50 * images.Count) + (20 * images.Count) + 5, 80);
            foreach (var item in images)
            {
                PictureBox pb = new PictureBox();
                pb.Size = new Size(50, 70);
                // Boxes sit at x = 3, 73, 143 and so on, because pics.Count before the Add is the
                // new box's position.
                pb.Location = new Point((pics.Count * 70) + 3, 3);
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                this.Controls.Add(pb);
                pics.Add(pics.Count, pb);
                pb.Image = item;
                // After the Add, Count minus 1 equals the key just used, so Tag matches the
                // dictionary key.
                pb.Tag = pics.Count - 1;
                pb.Click += new EventHandler(Pic_Click);
            }

            this.Invalidate();
        }

        /// <summary>
        /// Thumbnail Click EventHandler
        /// </summary>
        void Pic_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb == null)
                return;
            if (pb.Tag == null)
                return;
            int index = (int)pb.Tag;

            if (SelectImageChanged != null)
            {
                EventArgs arg = new EventArgs();
                SelectImageChanged(index);
            }
        }

        /// <summary>
        /// When pics is not empty, the value must be an existing key, because OnPaint looks it up
        /// directly.
        /// </summary>
        internal void SetCurrentImageIndex(int currentImageIndex)
        {
            this.currentImageIndex = currentImageIndex;

            this.Invalidate();
        }

        bool IsInDesignMode
        {
            get
            {
                return DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //디자인모드일때는 Exception 발생함
            if (IsInDesignMode)
                return;

            // An empty strip has no entry to outline.
            if (pics.Count < 1)
                return;

            using (Pen pen = new Pen(Color.Blue, 2.0f))
            {
                Rectangle rect = new Rectangle(pics[currentImageIndex].Location, pics[currentImageIndex].Size);
                // Grows the box outline by 2 pixels on each side, so a 50 by 70 box at (3,3)
                // becomes 54 by 74 at (1,1).
                rect.Inflate(2, 2);
                e.Graphics.DrawRectangle(pen, rect);
            }
        }
    }
}
