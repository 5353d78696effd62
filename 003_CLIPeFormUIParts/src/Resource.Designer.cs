namespace CLIP.eForm.UI.Parts
{
    /// <summary>
    /// Strongly typed access to Resource.resx (the shape Visual Studio generates).
    /// </summary>
    internal class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("CLIP.eForm.UI.Parts.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap delete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete"); }
        }
    }
}
