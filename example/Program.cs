/*
 * Encrypts the first argument, then prints its cipher text and the decrypted result. For each
 * later argument, it writes a FileInfo holding the file's name and SHA-256 hash to the console as
 * XML.
 */
using System;
using System.Xml.Serialization;

namespace Jalbeno.Update.Config.Example
{
    /// <summary>
    /// Usage: dotnet run --project example -- TEXT FILE...
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string cipherText = CryptoTools.Encrypt(args[0]);
            Console.WriteLine(cipherText);
            Console.WriteLine(CryptoTools.Decrypt(cipherText));

            XmlSerializer serializer = new XmlSerializer(typeof(FileInfo));
            for (int i = 1; i < args.Length; i++)
            {
                // Only the last path segment goes into the XML, while the hash is read from the
                // full path as given.
                FileInfo file = new FileInfo { Name = System.IO.Path.GetFileName(args[i]), Sha256Hash = HashTools.CalculateSha256Hash(args[i]) };
                serializer.Serialize(Console.Out, file);
                Console.WriteLine();
            }
        }
    }
}
