/*
 * Checks FileInfo's XML form and its Name setter. The XML carries the hash as a SHA256 attribute
 * and the name as element text, leaves out IsDirty and EntityState, and reads back to equal
 * values. The setter trims the name, stores a blank one as null, and raises PropertyChanged only
 * when the stored value changes.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Jalbeno.Update.Config.Tests
{
    public class FileInfoTests
    {
        [Fact]
        public void XmlHoldsNameAndHashOnlyAndReadsBack()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(FileInfo));
            FileInfo file = new FileInfo { Name = "app.exe", Sha256Hash = "ABC123" };
            StringWriter writer = new StringWriter();

            serializer.Serialize(writer, file);
            string xml = writer.ToString();

            Assert.Contains("SHA256=\"ABC123\">app.exe</FileInfo>", xml);
            Assert.DoesNotContain("IsDirty", xml);
            Assert.DoesNotContain("EntityState", xml);
            FileInfo read = (FileInfo)serializer.Deserialize(new StringReader(xml));
            Assert.Equal("app.exe", read.Name);
            Assert.Equal("ABC123", read.Sha256Hash);
        }

        [Fact]
        public void NameIsTrimmedBlankIsNullAndOnlyARealChangeIsRaised()
        {
            FileInfo file = new FileInfo();
            List<string> changed = new List<string>();
            file.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            file.Name = "  app.exe  ";
            // This equals the value already stored after trimming, so no second event is raised.
            file.Name = "app.exe";
            Assert.Equal("app.exe", file.Name);
            Assert.Equal(new[] { "Name" }, changed);

            // The value trims to blank and is stored as null, which differs from app.exe, so a
            // second Name event follows.
            file.Name = "   ";
            Assert.Null(file.Name);
            Assert.Equal(new[] { "Name", "Name" }, changed);
        }
    }
}
