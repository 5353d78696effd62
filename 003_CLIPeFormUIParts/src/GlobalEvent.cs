using System;
using System.IO;
using System.Reflection;

namespace CLIP.eForm.UI.Parts
{
    public static class GlobalEvent
    {
        /// <summary>
        /// グローバルイベント
        /// </summary>
        public static event EventHandler OnUpdateMonitoring = null;
        public static void FireOnUpdateMonitoring()
        {
            if (OnUpdateMonitoring != null)
            {
                OnUpdateMonitoring(null, new EventArgs());
            }
        }

        /// <summary>
        /// デバッグモードかどうかを返却する
        /// </summary>
        public static bool IsDebugMode
        {
            get
            {
#if DEBUG
                return true;
#else
                if (File.Exists(string.Format(@"{0}\{1}", AssemblyDirectory,"DebugModeOn.ini")))
                {
                    return true;
                }
                return false;
#endif
            }
        }

        /// <summary>
        /// 実行している場所のディレクトリを取得
        /// </summary>
        /// <returns>ディレクトリパス</returns>
        static string AssemblyDirectory
        {
            get
            {
                var codeBase = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                return System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(codeBase.Path));
            }
        }

        /// <summary>
        /// 文書Verか!
        /// </summary>
        static float _documentVersion = -1f;
        public static float DocumentVersion
        {
            get
            {
                return _documentVersion;
            }

            set
            {
                _documentVersion = value;
            }
        }
    }
}
