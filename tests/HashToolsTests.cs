/*
 * Writes known text to a temporary file and compares its SHA-256 hash with a fixed upper-case hex
 * digest. The file is deleted even when the assertion fails.
 */
using System.IO;
using Xunit;

namespace Jalbeno.Update.Config.Tests
{
    public class HashToolsTests
    {
        [Fact]
        public void CalculateSha256HashGivesUpperCaseHexOfTheFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "abc");

                Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", HashTools.CalculateSha256Hash(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
