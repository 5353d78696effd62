/*
 * Decodes each Base64 string into a bitmap shown by a zoomed PictureBox in a top-down,
 * non-wrapping FlowLayoutPanel. Every page is resized to the panel's width whenever images are set
 * or the panel resizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CLIP.eForm.ImageView
{
    /// <summary>
    /// Shows the stored page images of a completed consent, one under the other, in a scrolling panel.
    /// </summary>
    public class ImageViewCtrl : UserControl
    {
        private readonly FlowLayoutPanel pagePanel;

        public ImageViewCtrl()
        {
            pagePanel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                BackColor = Color.DimGray
            };
            Controls.Add(pagePanel);
            pagePanel.Resize += (s, e) => FitPages();
        }


        /// <summary>Replaces the shown pages with the given Base64-encoded images, in list order.</summary>
        public void SetBase64Images(List<string> base64Images)
        {
            foreach (Control page in pagePanel.Controls)
            {
                PictureBox box = page as PictureBox;
                // The images of the outgoing pages are disposed before the controls are cleared;
                // the PictureBox controls themselves are only removed.
                if (box != null && box.Image != null) box.Image.Dispose();
            }
            pagePanel.Controls.Clear();
            foreach (string base64 in base64Images)
            {
                Image image;
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
                    image = new Bitmap(Image.FromStream(ms));
                pagePanel.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Margin = new Padding(4) });
            }
            FitPages();
        }

        private void FitPages()
        {
            // Leaves room for the vertical scrollbar and the 4-pixel margin on each side; Math.Max
            // keeps the width at least 1.
            int width = Math.Max(pagePanel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 8, 1);
            foreach (Control page in pagePanel.Controls)
            {
                Image image = ((PictureBox)page).Image;
                // Keeps each page's aspect ratio: a 1000x1400 image at width 600 becomes 600x840.
                page.Size = new Size(width, width * image.Height / Math.Max(image.Width, 1));
            }
        }
    }
}
