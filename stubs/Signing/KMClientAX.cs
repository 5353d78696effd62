// Stand-in for the key-server client component KMCLIENTAXLib.KMClientAX and its key server: a session needs a key-server
// address and port; the user's signing key is issued into a local certificate folder (first password: the user id).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace KMCLIENTAXLib
{
    public class KMClientAX
    {
        private bool connected;
        private string session = "";
        private string error = "";

        /// <summary>Folder that holds the issued keys, one file per certificate DN.</summary>
        public static string CertFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SignKey"); }
        }

        internal static string CertFile(string dn)
        {
            return Path.Combine(CertFolder, dn + ".key");
        }

        /// <summary>Deletes the stored certificates of the DN (and of every DN beneath it); returns how many.</summary>
        public int CertBatchDel(string dn)
        {
            if (!Directory.Exists(CertFolder)) return 0;
            int count = 0;
            foreach (string file in Directory.GetFiles(CertFolder, "*.key"))
            {
                if (Path.GetFileNameWithoutExtension(file).EndsWith(dn, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(file);
                    count++;
                }
            }
            return count;
        }

        /// <summary>1 when a key server address and port are given, 0 otherwise.</summary>
        public int kmsConnect(string ip, int port)
        {
            connected = !string.IsNullOrEmpty(ip) && port > 0 && port < 65536;
            error = connected ? "" : "no key server address: " + ip + ":" + port;
            return connected ? 1 : 0;
        }

        public string kmsInit()
        {
            if (!connected)
            {
                error = "not connected";
                return "";
            }
            session = Guid.NewGuid().ToString("N");
            return session;
        }

        /// <summary>Issues the user's key and certificate; returns the certificate DN, "" on failure.</summary>
        public string GetKeyAndCert(string id)
        {
            if (string.IsNullOrEmpty(session) || string.IsNullOrEmpty(id))
            {
                error = string.IsNullOrEmpty(session) ? "not initialised" : "no user id";
                return "";
            }
            string dn = "cn=" + id + ",ou=EMR,ou=telrerio,ou=의료,o=SignKorea,c=KR";
            Directory.CreateDirectory(CertFolder);
            using (RSA rsa = RSA.Create())
            {
                rsa.KeySize = 2048;
                File.WriteAllBytes(CertFile(dn), Protect(rsa.ToXmlString(true), id));
            }
            return dn;
        }

        public void kmsDisconnect()
        {
            connected = false;
            session = "";
        }

        public string Error_MSG()
        {
            return error;
        }

        internal const string Mark = "KEY\n";

        internal static byte[] Protect(string keyXml, string password)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            using (Aes aes = Aes.Create())
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, 10000))
            {
                aes.Key = kdf.GetBytes(32);
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(Mark + keyXml);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                byte[] result = new byte[32 + cipher.Length];
                Buffer.BlockCopy(salt, 0, result, 0, 16);
                Buffer.BlockCopy(aes.IV, 0, result, 16, 16);
                Buffer.BlockCopy(cipher, 0, result, 32, cipher.Length);
                return result;
            }
        }

        /// <summary>The key XML, or null when the password does not open it.</summary>
        internal static string Unprotect(byte[] data, string password)
        {
            byte[] salt = new byte[16], iv = new byte[16];
            Buffer.BlockCopy(data, 0, salt, 0, 16);
            Buffer.BlockCopy(data, 16, iv, 0, 16);
            try
            {
                using (Aes aes = Aes.Create())
                using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, 10000))
                {
                    aes.Key = kdf.GetBytes(32);
                    aes.IV = iv;
                    string text = Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 32, data.Length - 32));
                    return text.StartsWith(Mark) ? text.Substring(Mark.Length) : null;
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
    }
}
