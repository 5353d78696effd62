using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using ZalraRia.eForm.Base.Dialog;
using CLIP.eForm.Consent.UI.Properties;
using KMCLIENTAXLib;
using SKCOMMAXLib;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// 서명 관련 
    /// </summary>
    internal class SignatureConfig
    {
        /// <summary>
        /// 환경 설정에서 킴 서명서버를 이용하여 사용할 인증서 삭제
        /// 이전에 사용한 인증서의 이력이 남아있으므로 초기화 해준다.
        /// </summary>
        public void SignAllClear()
        {
            // Removes stored certificates for both DNs before a new download. The returned codes
            // are not checked; only exceptions are reported.
            try
            {
                int ret = kmiAx.CertBatchDel("ou=EMR,ou=telrerio,ou=의료,o=SignKorea,c=KR");
                ret = kmiAx.CertBatchDel("ou=EMR,ou=garsanex,ou=의료,o=SignKorea,c=KR");
            }
            catch (Exception ex)
            {
                MessageBoxDlg.Show(true, "인증서 삭제 실패 " + ex.ToString(), Resources.msg_caption_confirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 킴 서명 서버 정보를 읽어와서, 서명 관련 정보 로드한다.
        /// </summary>

        /// <param name="ip">서명 서버 정보</param>
        /// <param name="port">서버 포트</param>
        /// <param name="id">서명코드</param>
        /// <returns></returns>
        public string SetSignServerInfo(string ip, int port, string id)
        {
            try
            {
                // Certificates are cleared before connecting, so a failed connection also leaves
                // none from an earlier use.
                SignAllClear();

                // Results are the downloaded value on success, "0" when the connection fails, and
                // "-1" for any other failure. Callers must tell these apart from a real result.
                int ret = kmiAx.kmsConnect(ip, Convert.ToInt32(port));
                if (ret == 0)
                {
                    MessageBoxDlg.Show(true, "kmi 서버 접속 실패-" + kmiAx.Error_MSG(), Resources.msg_caption_confirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return string.Format("{0}", ret);
                }

                string result = kmiAx.kmsInit();
                if (result == "")
                {
                    MessageBoxDlg.Show(true, "kmi 초기화 실패-" + kmiAx.Error_MSG(), Resources.msg_caption_confirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Each failure after a successful connect disconnects before returning.
                    kmiAx.kmsDisconnect();
                    return "-1";
                }

                result = kmiAx.GetKeyAndCert(id);
                if (result == "")
                {
                    MessageBoxDlg.Show(true, "인증서 다운로드 실패" + kmiAx.Error_MSG(), Resources.msg_caption_confirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    kmiAx.kmsDisconnect();
                    return "-1";
                }

                kmiAx.kmsDisconnect();
                return result;
            }
            catch (Exception ex)
            {
                MessageBoxDlg.Show(true, "인증서 다운로드 실패 " + ex.ToString(), Resources.msg_caption_confirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "-1";
            }
        }

        /// <summary>
        /// 인증서 처리 실행
        /// </summary>
        /// <param name="sCertTarget">원본 문서데이터</param>
        /// <param name="dn">README.js/common2.js 의 gTabControl.get_nCertType에 따라 서버에서 가져오는 인증서 dn 값</param>
        /// <param name="userName">사용자명</param>
        /// <param name="userId">사용자ID</param>
        /// <param name="dualViewer">듀얼 뷰어 사용여부(true : 사용, false : 미사용)</param>
        /// <returns></returns>
        public string SignatureExec(string sCertTarget, string dn, string userName, string userId, bool dualViewer)
        {
            // Returns Base64 signed data, or "-50" for a cancelled or empty password, exhausted
            // attempts or a signing failure, or "-1" on an exception.
            try
            {
                int nCertPasswordErrCnt = 0;
                // One limit is both handed to the component and used to bound the loop, giving at
                // most 5 password attempts.
                int nCertPasswordWrongLimitCnt = 5;

                // Drops any context matched by an earlier signing before the new password is
                // tried.
                CertManX.UnsetMatchedContext();

                // 비밀번호 입력횟수 제한 설정
                ((_DSKCommAX)CertManX).SetWrongPasswordLimit(nCertPasswordWrongLimitCnt);

                string strCertPassword = string.Empty;
                var signatureForm = new SignaturePasswordForm(userName, userId, dualViewer);
                if (signatureForm.ShowDialog() == DialogResult.OK)
                {
                    strCertPassword = signatureForm.GetPassword();
                    signatureForm.Close();
                }
                // A cancel or an empty password returns before any attempt is made against the
                // certificate.
                if (string.IsNullOrEmpty(strCertPassword))
                {
                    //잘못된 인증서 비밀번호 초과
                    return "-50";
                }

                // 기존 앱제로 로직 참조 : README.js applySignData()
                bool isNotEffectiveCertPassword = false;
                // Only error code 2417 counts as a wrong password. It shows the running count and
                // asks again until the count reaches 5. Any other failure shows nothing and
                // retries the same password on the next pass.
                for (int i = 0; i < nCertPasswordWrongLimitCnt; i++)
                {
                    if (CertManX.SetMatchedContextExt(dn, "", strCertPassword, 257) == null)
                    {
                        if (CertManX.GetLastErrorCode() == 2417)
                        {
                            nCertPasswordErrCnt++;

                            MessageBoxDlg.Show(true, "비밀번호 오류 : " + nCertPasswordErrCnt + "회", Resources.msg_caption_confirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            strCertPassword = string.Empty;

                            if (nCertPasswordErrCnt < nCertPasswordWrongLimitCnt)
                            {
                                signatureForm = new SignaturePasswordForm(userName, userId, dualViewer);
                                if (signatureForm.ShowDialog() == DialogResult.OK)
                                {
                                    strCertPassword = signatureForm.GetPassword();
                                    signatureForm.Close();
                                }
                                if (string.IsNullOrEmpty(strCertPassword))
                                {
                                    return "-50";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Breaking here skips the UnsetMatchedContext below, so the matched
                        // context stays in place for SignDataB64.
                        isNotEffectiveCertPassword = true;
                        break;
                    }
                    CertManX.UnsetMatchedContext();
                }


                // True only when some pass matched the certificate with the entered password.
                if (isNotEffectiveCertPassword == false)
                {
                    return "-50";
                }

                // 사인 전자문서 만들고. signDataB64 호출.
                nCertPasswordErrCnt = 0;
                string toSignData = sCertTarget;
                // Signs with the context matched above. A null result reports the component's
                // error code and message.
                string sendSignDataB64 = CertManX.SignDataB64("", toSignData, 0);
                if (sendSignDataB64 == null)
                {
                    MessageBoxDlg.Show(true, "SignDataB64 실패 : ["
                                        + CertManX.GetLastErrorCode()
                                        + "]"
                                        + CertManX.GetLastErrorMsg(), Resources.msg_caption_confirm,
                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return "-50";
                }

                return sendSignDataB64;
            }
            catch (Exception ex)
            {
                MessageBoxDlg.Show(true, "인증서 실행 실패 " + ex.ToString(), Resources.msg_caption_confirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "-1";
            }
        }

        /// <summary>
        /// 보호자 사인 이미지 저장
        /// 이미지 파일을 해쉬값을 구한 후에 문자열 리스트로 반환한다. (다중결과 구분자 : '^')
        /// </summary>
        /// <param name="fileList">보호자 서명 파일</param>
        /// <param name="delimiter">처방파일경로 구분 ^로 되어있음 ^로 된 값을 쪼개서 해쉬처리하고 표시 </param>
        /// <returns>사인 이미지 반환</returns>
        public string getSHA256ImageHash(string fileList, string delimiter)
        {
            byte[] bytes;
            string sRet = string.Empty;
            try
            {
                // fileList must name at least one file. An empty string splits into one empty
                // path, which FileStream rejects with an ArgumentException that is not caught
                // here.
                string[] pSignImage = fileList.Split('^');
                if (pSignImage != null && pSignImage.Length > 0)
                {
                    FileStream fs = null;
                    // One SHA256 instance serves every file, since ComputeHash starts fresh on
                    // each call.
                    SHA256 shaM = SHA256.Create();
                    foreach (var strPath in pSignImage)
                    {
                        fs = new FileStream(strPath, FileMode.Open);
                        fs.Position = 0;
                        bytes = shaM.ComputeHash(fs);
                        fs.Close();

                        // Paths are always split on '^'. The delimiter only decides whether '^' is
                        // appended after each hash.
                        if (string.IsNullOrEmpty(delimiter))
                            sRet += byteArrayToString(bytes);
                        else
                            sRet += string.Format("{0}{1}", byteArrayToString(bytes), "^");
                    }
                }
                //마지막 구분자 처리
                if (!string.IsNullOrEmpty(delimiter) && !string.IsNullOrEmpty(sRet) && sRet.Length > 0)
                {
                    // Drops the '^' after the last hash, so three files give three hashes joined
                    // by two '^'.
                    sRet = sRet.Substring(0, sRet.Length - 1);
                }
            }
            catch (DirectoryNotFoundException)
            {
                Console.WriteLine("Error: The directory specified could not be found.");
                throw;
            }
            catch (IOException)
            {
                // DirectoryNotFoundException is caught first because it derives from IOException.
                // Each is passed on, so no hash of only some of the files is returned.
                Console.WriteLine("Error: A file in the directory could not be accessed.");
                throw;
            }

            return sRet;
        }

        /// <summary>
        /// 바이트 배열을 문자열로
        /// </summary>
        /// <param name="bStr">바이트 배열</param>
        /// <returns>변환된 문자열</returns>
        private string byteArrayToString(byte[] bStr)
        {
            // Each byte is appended as two lowercase hex digits, in array order.
            string sTemp = string.Empty;
            foreach (byte b in bStr)
            {
                char c = (char)b;
                int NormalAsciiCode = Convert.ToInt32(c);
                sTemp += string.Format("{0:x2}", NormalAsciiCode);
            }
            return sTemp;
        }

        #region 서명 서버 접속

        /// <summary>
        /// 서명 서버 인증서 접속 KMCLIENTAXLib
        /// </summary>
        private KMClientAX kmiAx = new KMClientAX();

        /// <summary>
        /// 전자서명 인증서 제어 SKCOMMAXLib
        /// </summary>
        private SKCommAX CertManX = new SKCommAX();

        #endregion
    }
}
