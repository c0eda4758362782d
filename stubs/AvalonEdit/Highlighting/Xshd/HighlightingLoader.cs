// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Highlighting.Xshd.HighlightingLoader: reads the
// SyntaxDefinition name and its Word entries from an .xshd document.
using System.Xml;

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public static class HighlightingLoader
    {
        /// <summary>
        /// The resolver is ignored, whereas AvalonEdit uses it to find imported definitions.
        /// </summary>
        public static IHighlightingDefinition Load(XmlReader reader, IHighlightingDefinitionReferenceResolver resolver)
        {
            var doc = new XmlDocument();
            doc.Load(reader);
            var root = doc.DocumentElement;
            if (root == null || root.LocalName != "SyntaxDefinition") throw new XmlException("Not a SyntaxDefinition document.");
            var def = new XshdHighlightingDefinition(root.GetAttribute("name"));
            foreach (XmlNode word in root.GetElementsByTagName("Word", root.NamespaceURI)) def.Keywords.Add(word.InnerText.Trim());
            return def;
        }
    }
}
