/*
 * XML record of a file: the name is the element text and the SHA-256 hash is an attribute. Each
 * property raises PropertyChanged only when its value really changes.
 */
using System.Xml.Serialization;

namespace Jalbeno.Update.Config
{
    [XmlRoot]
    public class FileInfo : EntityBase
    {
        [XmlText]
        public string Name
        {
            get => m_name;
            set 
            {
                // Trims the name, then turns empty or blank values into null. For example, "
                // a.txt " becomes "a.txt" and "   " becomes null.
                if (value != null) value = value.Trim();
                if (string.IsNullOrEmpty(value)) value = null;
                if (value != m_name)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        [XmlAttribute("SHA256")]
        public string Sha256Hash
        {
            get => m_sha256Hash;
            set 
            {
                if (value != m_sha256Hash)
                {
                    m_sha256Hash = value;
                    OnPropertyChanged("Sha256Hash");
                }
            }
        }

        private string m_name;
        private string m_sha256Hash;
    }
}
