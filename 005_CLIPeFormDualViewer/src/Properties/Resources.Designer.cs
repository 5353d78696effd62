namespace CLIP.eForm.DualViewer.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx (the shape Visual Studio generates).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("CLIP.eForm.DualViewer.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap _toolStripBtnPen_image
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_toolStripBtnPen_image"); }
        }

        internal static global::System.Drawing.Bitmap _toolStripBtnPen_imageClick
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_toolStripBtnPen_imageClick"); }
        }

        internal static global::System.Drawing.Bitmap _toolStripBtnPenEraser_image
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_toolStripBtnPenEraser_image"); }
        }

        internal static global::System.Drawing.Bitmap _toolStripBtnPenEraser_imageClick
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_toolStripBtnPenEraser_imageClick"); }
        }
    }
}
