/*
 * Encrypts and decrypts strings with Rijndael in CBC mode with PKCS7 padding, and passes
 * ciphertext around as Base64. Each public call gets a new algorithm from Init, streams the bytes
 * through a CryptoStream in 4096-byte chunks and clears the algorithm in finally. Both directions
 * map one char to one byte, so Decrypt(Encrypt(s)) returns s when every char of s is at most 0xFF.
 * Null input gives null and empty input gives empty. Any exception is printed to the console and
 * the call returns null.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Jalbeno.Update.Config
{
    public static class CryptoTools
    {
        /// <summary>
        /// SymmetricAlgorithm.Create uses this name to pick the cipher, and Init also hashes it
        /// into the key, so changing it changes both the cipher and every derived key.
        /// </summary>
        private static string algName = "RijnDael";
        private static CipherMode cipherMode = CipherMode.CBC;
        private static PaddingMode paddingMode = PaddingMode.PKCS7;

        /// <summary>
        /// Init overwrites this on every call, so it holds only the most recent key.
        /// </summary>
        private static byte[] keyBytes;

        /// <summary>
        /// Keeps the low 8 bits of each char, so 'A' (0x41) becomes byte 0x41. ByteArrayToCharArray
        /// reverses this, which means only chars up to 0xFF come back unchanged.
        /// </summary>
        private static byte[] StringToByteArray(string value)
        {
            byte[] result = new byte[value.Length];
            for (int i = 0 ; i < value.Length ; i++)
            {
                result[i] = (byte)value.ToCharArray()[i];
            }
            return result;
        }
        private static char[] ByteArrayToCharArray(byte[] array)
        {
            char[] result = null;

            if (array == null)
                return null;

            result = new char[array.Length];

            for (int i = 0; i < array.Length; i++)
            {
                result[i] = System.Convert.ToChar(array[i]);
            }

            return result;
        }
        /// <summary>
        /// Builds the string by repeated concatenation. A null array throws here, but Decrypt
        /// always passes a non-null array.
        /// </summary>
        private static string CharArrayToString(char[] array)
        {
            string result = "";
            foreach (char what in array)
            {
                result += what.ToString();
            }
            return result;
        }
        /// <summary>
        /// Return a decryted string
        /// </summary>
        /// <param name="encryptedText"></param>
        /// <returns></returns>
        public static string Decrypt(string encryptedText)
        {
            byte[] ret = null;
            
            byte[] buffer = new byte[4096];
            int count;

            SymmetricAlgorithm criptoAlg = Init();
            MemoryStream memStreamIn = null;
            MemoryStream memStreamOut = null;
            CryptoStream cryptoStream = null;

            if (criptoAlg == null)
                return null;
            if (encryptedText == null)
                return null;
            if (encryptedText == "")
                return "";

            try
            {
                // Bad Base64 throws FormatException, and a wrong key or broken padding throws
                // CryptographicException. The catch handles both and returns null.
                memStreamIn = new MemoryStream(System.Convert.FromBase64String(encryptedText));
                memStreamOut = new MemoryStream();

                cryptoStream = new CryptoStream(memStreamIn, criptoAlg.CreateDecryptor(), CryptoStreamMode.Read);

                while ((count = cryptoStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memStreamOut.Write(buffer, 0, count);
                }

                ret = memStreamOut.ToArray();

                return CharArrayToString(ByteArrayToCharArray(ret));
            }
            catch(Exception e)
            {
                System.Console.WriteLine(e.Message);
                return null;
            }
            finally
            {
                if (memStreamIn != null)
                    memStreamIn.Close();
                if (memStreamOut != null)
                    memStreamOut.Close();
                if (cryptoStream != null)
                    cryptoStream.Close();
                criptoAlg.Clear();
            }
        }
        public static string Encrypt(string text)
        {
            byte[] ret = null;
            
            byte[] buffer = new byte[4096];
            int count;

            SymmetricAlgorithm criptoAlg = Init();
            MemoryStream memStreamIn = null;
            MemoryStream memStreamOut = null;
            CryptoStream cryptoStream = null;

            if (criptoAlg == null)
                return null;
            if (text == null)
                return null;
            if (text == "")
                return "";

            try
            {
                memStreamIn = new MemoryStream(StringToByteArray(text));
                memStreamOut = new MemoryStream();

                cryptoStream = new CryptoStream(memStreamOut, criptoAlg.CreateEncryptor(), CryptoStreamMode.Write);

                while ((count = memStreamIn.Read(buffer, 0, buffer.Length)) > 0)
                {
                    cryptoStream.Write(buffer, 0, count);
                }

                // Writes the last padded block. Without this call the final partial block would be
                // lost. For example, 5 chars become 16 cipher bytes and 24 Base64 chars, while 16
                // chars get a whole extra padding block and become 32 bytes and 44 chars.
                cryptoStream.FlushFinalBlock();

                ret = memStreamOut.ToArray();
                return System.Convert.ToBase64String(ret);
            }
            catch(Exception e)
            {
                System.Console.WriteLine(e.Message);
                return null;
            }
            finally
            {
                if (memStreamIn != null)
                    memStreamIn.Close();
                if (memStreamOut != null)
                    memStreamOut.Close();
                if (cryptoStream != null)
                    cryptoStream.Close();
                criptoAlg.Clear();
            }
        }

        private static SymmetricAlgorithm Init()
        {
            // Every call sets the same key and IV, so the same plaintext always produces the same
            // ciphertext.
            SymmetricAlgorithm cryptAlg = SymmetricAlgorithm.Create(algName);

            cryptAlg.Mode = cipherMode;
            cryptAlg.Padding = paddingMode;

            MD5 md5 = new MD5CryptoServiceProvider();

            // MD5 yields 16 bytes, which serve as a 128-bit key and as an IV that matches
            // Rijndael's default 128-bit block.
            keyBytes = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(algName));

            cryptAlg.Key = keyBytes;
            cryptAlg.IV = keyBytes;

            return cryptAlg;
        }
    }
}
