namespace CLIP.eForm.Consent.UI.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx (written in the shape Visual Studio generates).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("CLIP.eForm.Consent.UI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string msg_caption_confirm { get { return ResourceManager.GetString("msg_caption_confirm", Culture); } }
        internal static string msg_caption_fail { get { return ResourceManager.GetString("msg_caption_fail", Culture); } }
        internal static string msg_caption_warn { get { return ResourceManager.GetString("msg_caption_warn", Culture); } }
        internal static string title_info { get { return ResourceManager.GetString("title_info", Culture); } }
        internal static string title_jinjeong { get { return ResourceManager.GetString("title_jinjeong", Culture); } }
        internal static string title_printed_consent { get { return ResourceManager.GetString("title_printed_consent", Culture); } }
        internal static string msg_cannot_print_temp_doc { get { return ResourceManager.GetString("msg_cannot_print_temp_doc", Culture); } }
        internal static string msg_confirm_save_confirm { get { return ResourceManager.GetString("msg_confirm_save_confirm", Culture); } }
        internal static string msg_temp_save_confirm { get { return ResourceManager.GetString("msg_temp_save_confirm", Culture); } }
        internal static string msg_esign_N_comp_save_confirm { get { return ResourceManager.GetString("msg_esign_N_comp_save_confirm", Culture); } }
        internal static string msg_consent_record_deleted { get { return ResourceManager.GetString("msg_consent_record_deleted", Culture); } }
        internal static string msg_consent_set_added { get { return ResourceManager.GetString("msg_consent_set_added", Culture); } }
        internal static string msg_consent_set_deleted { get { return ResourceManager.GetString("msg_consent_set_deleted", Culture); } }
        internal static string msg_error_get_patient { get { return ResourceManager.GetString("msg_error_get_patient", Culture); } }
        internal static string msg_error_no_patient { get { return ResourceManager.GetString("msg_error_no_patient", Culture); } }
        internal static string msg_error_search_args { get { return ResourceManager.GetString("msg_error_search_args", Culture); } }
        internal static string msg_error_user_data { get { return ResourceManager.GetString("msg_error_user_data", Culture); } }
        internal static string msg_info_anes_docu_print { get { return ResourceManager.GetString("msg_info_anes_docu_print", Culture); } }
        internal static string msg_jinjeong { get { return ResourceManager.GetString("msg_jinjeong", Culture); } }
        internal static string msg_multi_print_fail { get { return ResourceManager.GetString("msg_multi_print_fail", Culture); } }
        internal static string msg_multi_print_question { get { return ResourceManager.GetString("msg_multi_print_question", Culture); } }
        internal static string msg_print_comment_2 { get { return ResourceManager.GetString("msg_print_comment_2", Culture); } }
        internal static string msg_print_comment_3 { get { return ResourceManager.GetString("msg_print_comment_3", Culture); } }
        internal static string msg_printed_consent { get { return ResourceManager.GetString("msg_printed_consent", Culture); } }
        internal static string msg_show_consent_record_deleted { get { return ResourceManager.GetString("msg_show_consent_record_deleted", Culture); } }
        internal static string msg_show_paper_out_consent_record_deleted { get { return ResourceManager.GetString("msg_show_paper_out_consent_record_deleted", Culture); } }
        internal static string msg_sign_exec_fail { get { return ResourceManager.GetString("msg_sign_exec_fail", Culture); } }
        internal static string msg_sign_password_fail { get { return ResourceManager.GetString("msg_sign_password_fail", Culture); } }
        internal static string msg_sign_server_connection_fail { get { return ResourceManager.GetString("msg_sign_server_connection_fail", Culture); } }
        internal static string msg_sign_user_info_fail { get { return ResourceManager.GetString("msg_sign_user_info_fail", Culture); } }
        internal static string msg_unfinished_check { get { return ResourceManager.GetString("msg_unfinished_check", Culture); } }
        internal static Bitmap HelpImage32 { get { return (Bitmap)ResourceManager.GetObject("HelpImage32", Culture); } }
        internal static Bitmap newDrawingClick { get { return (Bitmap)ResourceManager.GetObject("newDrawingClick", Culture); } }
    }
}
