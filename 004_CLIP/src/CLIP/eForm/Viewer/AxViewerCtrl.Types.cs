using System;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Timers;
using log4net;
using log4net.Config;

using CLIP.eForm.Viewer.Drawing;
using CLIP.eForm.Viewer.Log;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using ZalraRia.eForm.Export;

using fastJSON;

namespace CLIP.eForm.Viewer
{
    public partial class AxViewerCtrl : UserControl, IAxViewerCtrl, IObjectSafety      
    {

        /// <summary>
        /// Zoom choice shown in a list: Caption is the visible text, Value is the setting applied
        /// when it is picked.
        /// </summary>
        public class ZoomItem
        {
            public ZoomItem(string caption, string value)
            {
                // Both parts are required at construction; an empty or null caption or value
                // throws instead of producing a blank or unusable entry.
                if(string.IsNullOrEmpty(caption) || string.IsNullOrEmpty(value))
                {
                    throw new ArgumentException(Resource.msg_err_viewer_19);
                }
                // The setters stay public, so this check holds only for values passed to the
                // constructor; later assignments are not checked.
                this.Caption = caption;
                this.Value = value;
            }

            public string Caption { get; set; }
            public string Value { get; set; }
            /// <summary>
            /// List controls display items through ToString, so the caption is what the user sees
            /// while Value stays hidden.
            /// </summary>
            public override string ToString()
            {
                return Caption;

            }
        }

        /// <summary>
        /// 서버로 보낼 Message / This component contains a message that is transferred to the server.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Message Key
            /// </summary>
            public IntPtr dwData;
            /// <summary>
            /// Message 문자열 길이 / Message character string length
            /// </summary>
            public UInt32 cbData;
            /// <summary>
            /// Message 문자열 / Message character string.
            /// </summary>
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public string lpData;
        }
        
        /// <summary>
        /// 서버와 파일 공유 어플리케이션가의 Name Pipe 통신에서 클라이언트로 부터
        /// 서버가 받은 메세지 처리를 위한 핸들러
        /// </summary>
        /// <param name="message">문자열 메세지</param>
        public delegate void NewPipeMessageDelegate(string message);
        
        /// <summary>
        /// Stage at which the data-change XML file is sent. The numbers are explicit, so keep
        /// existing values unchanged when adding stages, since code outside this file may store or
        /// compare them as integers.
        /// </summary>
        public enum RecordSendState
        {  
            /// <summary>
            /// 데이터 변경 XML 파일 보내는 동작을 하지 않는 경우
            /// </summary>
            None = 0, // do nothing
            /// <summary>
            /// 이프롬 어플리케이션 로드시
            /// </summary>
            ProgramLoad = 1,
            /// <summary>
            /// 파일 생성시
            /// </summary>
            CreateFile = 2,
            /// <summary>
            /// 파일 삭제시
            /// </summary>
            DeleteFile = 3,
            /// <summary>
            /// 이프롬 어플리케이션 종료시
            /// </summary>
            ExitProgram = 4,
            /// <summary>
            /// 파일첨부 추가시
            /// </summary>
            AddLocalFile = 5,
            /// <summary>
            /// 파일삭제 표시시
            /// </summary>
            DeleteListFile = 6,
            /// <summary>
            /// 파일첨부 주소 표시시
            /// </summary>
            AddURL = 7,
        };
        /// <summary>
        /// 문서 상태변경시 저장 버튼 상태 변경하는 이벤트 대리자
        /// </summary>
        public delegate void SetSaveButtonDisableEventHandler();
        /// <summary>
        /// 저장 이벤트 발생시 폼모듈에게 저장여부를 물어보는 대리자
        /// </summary>
        public delegate void SaveConfirmEventHandler();

    }
}
