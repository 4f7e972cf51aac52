/*
 * Reads the file as a stream and returns its SHA-256 digest as 64 uppercase hex chars, with
 * BitConverter's dashes removed.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Jalbeno.Update.Config
{
    public static class HashTools
    {
        public static string CalculateSha256Hash(string filePath)
        {
            using (SHA256 sha256 = SHA256.Create())
            using (FileStream fileStream = File.OpenRead(filePath))
            {
                return BitConverter.ToString(sha256.ComputeHash(fileStream)).Replace("-", String.Empty);
            }
        }
    }
}
