// Stand-in for the signing component SKCOMMAXLib.SKCommAX: opens a key from the local certificate folder with its
// password and signs Base64 (RSA/SHA-256). Error 2417 = wrong password, as the caller expects.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using KMCLIENTAXLib;

namespace SKCOMMAXLib
{
    public interface _DSKCommAX
    {
        void SetWrongPasswordLimit(int limit);
    }

    public class SKCommAX : _DSKCommAX
    {
        private RSA matched;
        private int wrongLimit = int.MaxValue;
        private int wrongCount;
        private int lastErrorCode;
        private string lastErrorMsg = "";

        public void UnsetMatchedContext()
        {
            matched = null;
        }

        public void SetWrongPasswordLimit(int limit)
        {
            wrongLimit = limit;
            wrongCount = 0;
        }

        /// <summary>Opens the certificate of the DN with the password; null on failure (see GetLastErrorCode).</summary>
        public object SetMatchedContextExt(string dn, string filter, string password, int option)
        {
            string file = KMClientAX.CertFile(dn ?? "");
            if (string.IsNullOrEmpty(dn) || !File.Exists(file)) return Fail(2401, "certificate not found: " + dn);
            if (wrongCount >= wrongLimit) return Fail(2418, "wrong password limit reached");
            string keyXml = KMClientAX.Unprotect(File.ReadAllBytes(file), password ?? "");
            if (keyXml == null)
            {
                wrongCount++;
                return Fail(2417, "wrong password");
            }
            matched = RSA.Create();
            matched.FromXmlString(keyXml);
            lastErrorCode = 0;
            lastErrorMsg = "";
            return dn;
        }

        public int GetLastErrorCode()
        {
            return lastErrorCode;
        }

        public string GetLastErrorMsg()
        {
            return lastErrorMsg;
        }

        /// <summary>Base64 of the RSA/SHA-256 signature of the data, null when no certificate is matched.</summary>
        public string SignDataB64(string filter, string data, int option)
        {
            if (matched == null) return (string)Fail(2402, "no certificate selected");
            byte[] sign = matched.SignData(Encoding.UTF8.GetBytes(data ?? ""), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return Convert.ToBase64String(sign);
        }

        private object Fail(int code, string msg)
        {
            lastErrorCode = code;
            lastErrorMsg = msg;
            return null;
        }
    }
}
