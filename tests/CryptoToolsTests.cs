/*
 * Checks three things about CryptoTools: text, including non-ASCII characters, survives a round
 * trip through a Base64 cipher text; empty and null pass through unchanged; and input that is not
 * Base64 decrypts to null.
 */
using Xunit;

namespace Jalbeno.Update.Config.Tests
{
    public class CryptoToolsTests
    {
        [Theory]
        [InlineData("Password=secret")]
        [InlineData("caffè é à")]
        public void DecryptGivesBackTheEncryptedText(string text)
        {
            string cipherText = CryptoTools.Encrypt(text);

            Assert.NotEqual(text, cipherText);
            // The result is discarded, because this line only checks the format: it throws
            // FormatException and fails the test if the cipher text is not valid Base64.
            System.Convert.FromBase64String(cipherText);
            Assert.Equal(text, CryptoTools.Decrypt(cipherText));
        }

        [Fact]
        public void EmptyAndNullPassThroughBothWays()
        {
            Assert.Equal("", CryptoTools.Encrypt(""));
            Assert.Equal("", CryptoTools.Decrypt(""));
            Assert.Null(CryptoTools.Encrypt(null));
            Assert.Null(CryptoTools.Decrypt(null));
        }

        [Fact]
        public void DecryptOfTextThatIsNotBase64IsNull()
        {
            Assert.Null(CryptoTools.Decrypt("not base64!"));
        }
    }
}
