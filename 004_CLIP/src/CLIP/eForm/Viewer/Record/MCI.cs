/*
 * Wraps the Windows MCI string interface in winmm.dll, so commands are sent as text and a nonzero
 * result code can be turned into a readable message.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CLIP.eForm.Viewer.Record
{
    class MCI
    {
        public const int MCI_OK = 0;

        //--- Record Operation ---
        [DllImport("winmm.dll")]
        public static extern int mciSendString(string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback);

        //--- Get Error Code Detail ---
        private const int buffSize = 256;

        [DllImport("winmm.dll")]
        static extern int mciGetErrorString(int errorCode, StringBuilder errorText, int errorTextSize);

        /// <summary>
        /// Fills a 256-character buffer. A result of exactly 1 means the text was found; any other
        /// result gives the fixed fallback message.
        /// </summary>
        public static string GetMCIErrorMessage(int errorCode)
        {
            string errorMessage = string.Empty;
            StringBuilder errorText = new StringBuilder(buffSize);

            if (mciGetErrorString(errorCode, errorText, buffSize) == 1)
            {
                errorMessage = errorText.ToString();
            }
            else
            {
                errorMessage = "Error code is not known";
            }

            return errorMessage;
        }
    }
}
