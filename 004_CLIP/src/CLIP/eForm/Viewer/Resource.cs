/*
 * Wraps one lazily created ResourceManager and exposes each string and bitmap entry it needs as a
 * static property that looks its value up again on every read. Because no property caches its
 * value, each read uses the current UI culture at that moment and falls back to the neutral
 * resources as ResourceManager does. The base name must match the embedded resources in this
 * assembly. A mismatch only surfaces at the first property read, not when the manager is created.
 */
using System.Drawing;
using System.Resources;

namespace CLIP.eForm.Viewer
{
    /// <summary>The viewer's message strings and toolbar images (Resource.resx).</summary>
    internal static class Resource
    {
        /// <summary>
        /// Stays null until the ResourceManager property is first read; from then on the same
        /// instance serves every lookup.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// Creating the manager opens no resources. The first GetString or GetObject call loads
        /// them, and throws MissingManifestResourceException when no resource set for the base name
        /// can be found in this assembly or a satellite.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("CLIP.eForm.Viewer.Resource", typeof(Resource).Assembly);
                // Returning the cached manager lets repeated reads reuse the resource sets it has
                // already loaded for each culture.
                return resourceManager;
            }
        }

        /// <summary>
        /// Each string property passes its own name as the key. GetString returns null for a key
        /// the resources do not hold, so a caller gets null rather than an exception.
        /// </summary>
        internal static string msg_caption_err { get { return ResourceManager.GetString("msg_caption_err"); } }
        internal static string msg_caption_info { get { return ResourceManager.GetString("msg_caption_info"); } }
        internal static string msg_caption_quest { get { return ResourceManager.GetString("msg_caption_quest"); } }
        internal static string msg_caption_warn { get { return ResourceManager.GetString("msg_caption_warn"); } }
        /// <summary>
        /// Only the keys listed here have typed properties; any other entry in the same resources
        /// can be read by passing its key to ResourceManager.GetString.
        /// </summary>
        internal static string msg_err_viewer_04 { get { return ResourceManager.GetString("msg_err_viewer_04"); } }
        internal static string msg_err_viewer_11 { get { return ResourceManager.GetString("msg_err_viewer_11"); } }
        internal static string msg_err_viewer_13 { get { return ResourceManager.GetString("msg_err_viewer_13"); } }
        internal static string msg_err_viewer_16 { get { return ResourceManager.GetString("msg_err_viewer_16"); } }
        internal static string msg_err_viewer_17 { get { return ResourceManager.GetString("msg_err_viewer_17"); } }
        internal static string msg_err_viewer_19 { get { return ResourceManager.GetString("msg_err_viewer_19"); } }
        internal static string msg_err_viewer_20 { get { return ResourceManager.GetString("msg_err_viewer_20"); } }
        internal static string msg_err_viewer_21 { get { return ResourceManager.GetString("msg_err_viewer_21"); } }
        internal static string msg_err_viewer_23 { get { return ResourceManager.GetString("msg_err_viewer_23"); } }
        internal static string msg_err_viewer_25 { get { return ResourceManager.GetString("msg_err_viewer_25"); } }
        internal static string msg_err_viewer_26 { get { return ResourceManager.GetString("msg_err_viewer_26"); } }
        internal static string msg_err_viewer_27 { get { return ResourceManager.GetString("msg_err_viewer_27"); } }
        internal static string msg_err_viewer_28 { get { return ResourceManager.GetString("msg_err_viewer_28"); } }
        internal static string msg_err_viewer_29 { get { return ResourceManager.GetString("msg_err_viewer_29"); } }
        internal static string msg_err_viewer_30 { get { return ResourceManager.GetString("msg_err_viewer_30"); } }
        internal static string msg_err_viewer_31 { get { return ResourceManager.GetString("msg_err_viewer_31"); } }
        internal static string msg_err_viewer_32 { get { return ResourceManager.GetString("msg_err_viewer_32"); } }
        internal static string msg_err_viewer_33 { get { return ResourceManager.GetString("msg_err_viewer_33"); } }
        internal static string msg_err_viewer_34 { get { return ResourceManager.GetString("msg_err_viewer_34"); } }
        internal static string msg_err_viewer_35 { get { return ResourceManager.GetString("msg_err_viewer_35"); } }
        internal static string msg_err_viewer_36 { get { return ResourceManager.GetString("msg_err_viewer_36"); } }
        internal static string msg_err_viewer_37 { get { return ResourceManager.GetString("msg_err_viewer_37"); } }
        internal static string msg_err_viewer_38 { get { return ResourceManager.GetString("msg_err_viewer_38"); } }
        internal static string msg_err_viewer_39 { get { return ResourceManager.GetString("msg_err_viewer_39"); } }
        internal static string msg_err_viewer_42 { get { return ResourceManager.GetString("msg_err_viewer_42"); } }
        internal static string msg_err_viewer_43 { get { return ResourceManager.GetString("msg_err_viewer_43"); } }
        internal static string msg_err_viewer_44 { get { return ResourceManager.GetString("msg_err_viewer_44"); } }
        internal static string msg_err_viewer_45 { get { return ResourceManager.GetString("msg_err_viewer_45"); } }
        internal static string msg_err_viewer_46 { get { return ResourceManager.GetString("msg_err_viewer_46"); } }
        /// <summary>
        /// The info, question, record and warning texts follow the same pattern; pairing a text
        /// with one of the caption strings above is left to the caller.
        /// </summary>
        internal static string msg_info_viewer_08 { get { return ResourceManager.GetString("msg_info_viewer_08"); } }
        internal static string msg_info_viewer_09 { get { return ResourceManager.GetString("msg_info_viewer_09"); } }
        internal static string msg_info_viewer_10 { get { return ResourceManager.GetString("msg_info_viewer_10"); } }
        internal static string msg_info_viewer_11 { get { return ResourceManager.GetString("msg_info_viewer_11"); } }
        internal static string msg_quest_viewer_01 { get { return ResourceManager.GetString("msg_quest_viewer_01"); } }
        internal static string msg_quest_viewer_03 { get { return ResourceManager.GetString("msg_quest_viewer_03"); } }
        internal static string msg_quest_viewer_05 { get { return ResourceManager.GetString("msg_quest_viewer_05"); } }
        internal static string msg_quest_viewer_06 { get { return ResourceManager.GetString("msg_quest_viewer_06"); } }
        internal static string msg_record_04 { get { return ResourceManager.GetString("msg_record_04"); } }
        internal static string msg_warn_viewer_03 { get { return ResourceManager.GetString("msg_warn_viewer_03"); } }
        internal static string msg_warn_viewer_04 { get { return ResourceManager.GetString("msg_warn_viewer_04"); } }
        internal static string msg_warn_viewer_05 { get { return ResourceManager.GetString("msg_warn_viewer_05"); } }
        internal static string msg_warn_viewer_06 { get { return ResourceManager.GetString("msg_warn_viewer_06"); } }
        internal static string msg_warn_viewer_08 { get { return ResourceManager.GetString("msg_warn_viewer_08"); } }
        internal static string msg_warn_viewer_10 { get { return ResourceManager.GetString("msg_warn_viewer_10"); } }

        /// <summary>
        /// Bitmap properties cast the result of GetObject. A missing key yields null, which the
        /// cast passes through, while an entry of another type throws InvalidCastException.
        /// </summary>
        internal static Bitmap _toolStripBtnPen_image16 { get { return (Bitmap)ResourceManager.GetObject("_toolStripBtnPen_image16"); } }
        /// <summary>
        /// Each image has a plain entry and a _click entry, and both are looked up separately on
        /// every read.
        /// </summary>
        internal static Bitmap _toolStripBtnPen_image16_click { get { return (Bitmap)ResourceManager.GetObject("_toolStripBtnPen_image16_click"); } }
        internal static Bitmap _toolStripBtnPenEraser_image16 { get { return (Bitmap)ResourceManager.GetObject("_toolStripBtnPenEraser_image16"); } }
        internal static Bitmap _toolStripBtnPenEraser_image16_click { get { return (Bitmap)ResourceManager.GetObject("_toolStripBtnPenEraser_image16_click"); } }
    }
}
