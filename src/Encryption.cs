/*
 * Encrypts and decrypts strings with Rijndael, deriving the key from a shared secret and salt
 * through Rfc2898DeriveBytes so both sides rebuild the same key. EncryptStringAES writes a 4-byte
 * IV length, the IV and then the ciphertext into one buffer, and returns it as Base64.
 * DecryptStringAES reverses this, using ReadByteArray to pull the IV back out before decrypting
 * the rest. Both calls must use the same secret and salt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace App4.Android
{
    public static class Encryption
    {
        public static string EncryptStringAES(string plainText, string sharedSecret, string salt)
        {
            // The salt is converted as ASCII before the argument checks, so a null salt throws
            // here first. Rfc2898DeriveBytes also rejects a salt shorter than 8 bytes.
            var arrSalt = Encoding.ASCII.GetBytes(salt);
            if (string.IsNullOrEmpty(plainText))
                throw new ArgumentNullException(nameof(plainText));
            if (string.IsNullOrEmpty(sharedSecret))
                throw new ArgumentNullException(nameof(sharedSecret));

            string outStr = null;
            RijndaelManaged aesAlg = null;

            try
            {
                var key = new Rfc2898DeriveBytes(sharedSecret, arrSalt);

                aesAlg = new RijndaelManaged();
                // With the default 256-bit key size this takes 32 bytes from the derivation, while
                // the IV is left to RijndaelManaged to generate.
                aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (var msEncrypt = new MemoryStream())
                {
                    // The length prefix comes from BitConverter in the machine's byte order. With
                    // the default 128-bit block it holds 16, followed by the 16 IV bytes.
                    msEncrypt.Write(BitConverter.GetBytes(aesAlg.IV.Length), 0, 4);
                    msEncrypt.Write(aesAlg.IV, 0, aesAlg.IV.Length);
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(plainText);
                        }
                    }
                    // ToArray runs only after the CryptoStream is disposed, because disposal
                    // writes the final padded block.
                    outStr = Convert.ToBase64String(msEncrypt.ToArray());
                }
            }
            finally
            {
                aesAlg?.Clear();
            }
            return outStr;
        }

        public static string DecryptStringAES(string cipherText, string sharedSecret, string salt)
        {
            var arrSalt = Encoding.ASCII.GetBytes(salt);
            if (string.IsNullOrEmpty(cipherText))
                throw new ArgumentNullException(nameof(cipherText));
            if (string.IsNullOrEmpty(sharedSecret))
                throw new ArgumentNullException(nameof(sharedSecret));

            RijndaelManaged aesAlg = null;
            string plaintext = null;

            try
            {
                var key = new Rfc2898DeriveBytes(sharedSecret, arrSalt);
                using (var msDecrypt = new MemoryStream(Convert.FromBase64String(cipherText)))
                {
                    aesAlg = new RijndaelManaged();
                    aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
                    // Consumes the length prefix and the IV, leaving the stream at the first
                    // ciphertext byte for the CryptoStream below.
                    aesAlg.IV = ReadByteArray(msDecrypt);

                    var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {
                            plaintext = srDecrypt.ReadToEnd();
                        }

                    }
                }
            }
            finally
            {
                aesAlg?.Clear();
            }
            return plaintext;
        }

        /// <summary>
        /// Reads a 4-byte length and then exactly that many bytes; if either read comes up short it
        /// throws SystemException.
        /// </summary>
        private static byte[] ReadByteArray(Stream s)
        {
            var rawLength = new byte[sizeof(int)];
            if (s.Read(rawLength, 0, rawLength.Length) != rawLength.Length)
            {
                throw new SystemException("Stream did not contain properly formatted byte array");
            }

            var buffer = new byte[BitConverter.ToInt32(rawLength, 0)];
            if (s.Read(buffer, 0, buffer.Length) != buffer.Length)
            {
                throw new SystemException("Did not read byte array properly");
            }

            return buffer;
        }
    }
}
