// Stand-in for the host's Vis SDK: settings kept in an XML document. A key is a path of elements below the root ("A/B"),
// a value an attribute of the key's element, written in the invariant culture. Flush saves the document to its file.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;
using Brimeto.Vis.Model;

namespace Brimeto.Vis.UI.Core
{
    public class CXmlRegistry
    {
        protected XmlDocument m_oDocument = new XmlDocument();

        public CXmlRegistry(string sFilename)
        {
            Filename = sFilename;
            LoadDefaultDatabase(false);
        }

        public string Filename { get; }

        /// <summary>Reads the file where it exists, else starts empty.</summary>
        public CResult LoadDefaultDatabase(bool bIncludeTemplates)
        {
            try
            {
                m_oDocument = new XmlDocument();
                if (!string.IsNullOrEmpty(Filename) && File.Exists(Filename))
                    m_oDocument.Load(Filename);
                else
                    m_oDocument.AppendChild(m_oDocument.CreateElement("Registry"));
                return CResult.Success;
            }
            catch (Exception e)
            {
                m_oDocument = new XmlDocument();
                m_oDocument.AppendChild(m_oDocument.CreateElement("Registry"));
                return CResult.FromException(e);
            }
        }

        public CResult Get<T>(string sKey, string sValue, ref T oValue)
        {
            var oNode = _Node(sKey, false) as XmlElement;
            if (oNode == null || !oNode.HasAttribute(_Name(sValue)))
                return new CResult(WINERROR.FILE_NOT_FOUND, sKey + "/" + sValue);
            try
            {
                oValue = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, oNode.GetAttribute(_Name(sValue)));
                return CResult.Success;
            }
            catch (Exception e)
            {
                return CResult.FromException(e);
            }
        }

        public CResult Set<T>(string sKey, string sValue, T oValue)
        {
            var oNode = (XmlElement)_Node(sKey, true);
            oNode.SetAttribute(_Name(sValue), Convert.ToString(oValue, CultureInfo.InvariantCulture));
            return CResult.Success;
        }

        /// <summary>Reads the value where it is set, else sets it to the value given.</summary>
        public CResult GetSet<T>(string sKey, string sValue, ref T oValue)
        {
            return Get(sKey, sValue, ref oValue).Failed() ? Set(sKey, sValue, oValue) : CResult.Success;
        }

        public CResult DeleteNode(string sKey)
        {
            var oNode = _Node(sKey, false);
            oNode?.ParentNode.RemoveChild(oNode);
            return CResult.Success;
        }

        public CResult GetNode(string sKey, bool bCreate, ref XmlNode oNode)
        {
            oNode = _Node(sKey, bCreate);
            return oNode == null ? new CResult(WINERROR.FILE_NOT_FOUND, sKey) : CResult.Success;
        }

        public XmlNode SelectSingleNode(string sXPath) => m_oDocument.DocumentElement.SelectSingleNode(sXPath);

        public CResult Flush()
        {
            try
            {
                if (!string.IsNullOrEmpty(Filename))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Filename)));
                    m_oDocument.Save(Filename);
                }
                return CResult.Success;
            }
            catch (Exception e)
            {
                return CResult.FromException(e);
            }
        }

        /// <summary>Saves and lets the document go; reading again needs LoadDefaultDatabase.</summary>
        public CResult Close()
        {
            CResult oResult = Flush();
            m_oDocument = new XmlDocument();
            m_oDocument.AppendChild(m_oDocument.CreateElement("Registry"));
            return oResult;
        }

        private XmlNode _Node(string sKey, bool bCreate)
        {
            XmlNode oNode = m_oDocument.DocumentElement;
            foreach (var sPart in (sKey ?? string.Empty).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var sName = _Name(sPart);
                var oChild = oNode.SelectSingleNode(sName);
                if (oChild == null)
                {
                    if (!bCreate)
                        return null;
                    oChild = oNode.AppendChild(m_oDocument.CreateElement(sName));
                }
                oNode = oChild;
            }
            return oNode;
        }

        /// <summary>An element or attribute name for a key part or value name (an empty value name is "Value").</summary>
        private static string _Name(string sName) => string.IsNullOrEmpty(sName) ? "Value" : XmlConvert.EncodeLocalName(sName);
    }
}
