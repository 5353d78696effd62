/*
 * Encrypts and decrypts text with AES under a 256-bit key that PBKDF2 (Rfc2898DeriveBytes, 10000
 * rounds) derives from the prefix plus the key text and a random 16-byte salt. ClipEncrypt packs
 * salt, IV and cipher text into one base64 string after the prefix. ClipDecrypt reads the prefix
 * back, splits that buffer at fixed 16-byte offsets and derives the same key again through
 * CreateAes. Because the prefix is mixed into the derivation, one key text yields different AES
 * keys for public and private texts.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CLIP.eForm.Viewer
{
    /// <summary>
    /// Encrypts form and temp-save text with a key: AES over a key derived from the given key text.
    /// The result is "CPPUBLIC_" or "CPPRIVATE_" followed by base64 (salt, IV, cipher text); the
    /// prefix tells which kind of key made it.
    /// </summary>
    public static class CLIPCrypto
    {
        private const string PUBLIC_PREFIX = "CPPUBLIC_";
        private const string PRIVATE_PREFIX = "CPPRIVATE_";

        public static string ClipEncrypt(string text, string key, bool isPrivate)
        {
            // A fresh salt on each call means the same text and key encrypt to a different string
            // every time.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            string prefix = isPrivate ? PRIVATE_PREFIX : PUBLIC_PREFIX;
            using (Aes aes = CreateAes(key, prefix, salt))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                byte[] all = new byte[salt.Length + aes.IV.Length + cipher.Length];
                Buffer.BlockCopy(salt, 0, all, 0, salt.Length);
                Buffer.BlockCopy(aes.IV, 0, all, salt.Length, aes.IV.Length);
                Buffer.BlockCopy(cipher, 0, all, salt.Length + aes.IV.Length, cipher.Length);
                return prefix + Convert.ToBase64String(all);
            }
        }

        public static string ClipDecrypt(string text, string key)
        {
            // Any text without the private prefix is treated as public, so the check below fails
            // only when neither prefix is present.
            string prefix = text.StartsWith(PRIVATE_PREFIX, StringComparison.Ordinal) ? PRIVATE_PREFIX : PUBLIC_PREFIX;
            if (!text.StartsWith(prefix, StringComparison.Ordinal))
                throw new CryptographicException("Not an encrypted text");
            byte[] all = Convert.FromBase64String(text.Substring(prefix.Length));
            byte[] salt = new byte[16];
            byte[] iv = new byte[16];
            // The layout is fixed: bytes 0–15 are the salt and bytes 16–31 are the IV, and the
            // cipher text starts at byte 32.
            Buffer.BlockCopy(all, 0, salt, 0, 16);
            Buffer.BlockCopy(all, 16, iv, 0, 16);
            using (Aes aes = CreateAes(key, prefix, salt))
            using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, iv))
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(all, 32, all.Length - 32));
        }

        private static Aes CreateAes(string key, string prefix, byte[] salt)
        {
            Aes aes = Aes.Create();
            // The prefix is prepended to the key text, so decrypting with the other prefix derives
            // a different key and fails.
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(prefix + key, salt, 10000))
                aes.Key = kdf.GetBytes(32);
            return aes;
        }
    }
}
