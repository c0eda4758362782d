// Stand-in for Bentley.ECSystem.Configuration.ConfigurationRoot of the EC system framework (not available here): written from what the Bentley parts call.
using System.Xml;

namespace Bentley.ECSystem.Configuration
{
    /// <summary>The framework's configuration document; nothing here loads one, so it is empty.</summary>
    public static class ConfigurationRoot
    {
        static readonly XmlDocument s_document = CreateEmpty();

        static XmlDocument CreateEmpty()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("ECConfiguration"));
            return doc;
        }

        public static XmlNodeList SelectNodes(string xpath)
        {
            return s_document.DocumentElement.SelectNodes(xpath);
        }
    }
}
