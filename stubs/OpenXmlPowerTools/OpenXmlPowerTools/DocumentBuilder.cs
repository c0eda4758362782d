// Stand-in for OpenXmlPowerTools' DocumentBuilder: joins the bodies of Word files into one file.
// Styles, numbering and settings come from the first file; the parts the joined content refers to
// (images, headers, footers) are copied with it.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace OpenXmlPowerTools
{
    public static class DocumentBuilder
    {
        private const string RelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public static void BuildDocument(List<Source> sources, string fileName)
        {
            if (sources == null || sources.Count == 0)
                throw new System.ArgumentException("No source to build from.", nameof(sources));

            File.Copy(sources[0].FileName, fileName, true);
            File.SetAttributes(fileName, File.GetAttributes(fileName) & ~FileAttributes.ReadOnly);

            using (WordprocessingDocument target = WordprocessingDocument.Open(fileName, true))
            {
                MainDocumentPart targetMain = target.MainDocumentPart;
                Body targetBody = targetMain.Document.Body;
                if (!sources[0].KeepSections)
                    targetBody.Elements<SectionProperties>().ToList().ForEach(s => s.Remove());

                for (int i = 1; i < sources.Count; i++)
                {
                    using (WordprocessingDocument source = WordprocessingDocument.Open(sources[i].FileName, false))
                    {
                        MainDocumentPart sourceMain = source.MainDocumentPart;
                        Body sourceBody = sourceMain.Document.Body;

                        // The section so far ends with a paragraph that holds its properties.
                        SectionProperties lastSection = targetBody.Elements<SectionProperties>().LastOrDefault();
                        if (lastSection != null && sources[i].KeepSections)
                        {
                            lastSection.Remove();
                            targetBody.AppendChild(new Paragraph(new ParagraphProperties(lastSection)));
                        }

                        foreach (OpenXmlElement element in sourceBody.Elements())
                        {
                            if (element is SectionProperties && !sources[i].KeepSections)
                                continue;
                            OpenXmlElement copy = element.CloneNode(true);
                            // Only relationship ids are remapped here; styles and numbering that
                            // later files use are not copied, unlike OpenXmlPowerTools, which
                            // merges them into the target.
                            CopyReferencedParts(sourceMain, targetMain, copy);
                            if (element is SectionProperties)
                                targetBody.AppendChild(copy);
                            else if (targetBody.Elements<SectionProperties>().LastOrDefault() is SectionProperties final)
                                targetBody.InsertBefore(copy, final);
                            else
                                targetBody.AppendChild(copy);
                        }
                    }
                }
                targetMain.Document.Save();
            }
        }

        private static void CopyReferencedParts(MainDocumentPart sourceMain, MainDocumentPart targetMain, OpenXmlElement copy)
        {
            var mapped = new Dictionary<string, string>();
            foreach (OpenXmlElement element in new[] { copy }.Concat(copy.Descendants()))
            {
                foreach (OpenXmlAttribute attribute in element.GetAttributes().Where(a => a.NamespaceUri == RelationshipNamespace).ToList())
                {
                    string id = attribute.Value;
                    if (string.IsNullOrEmpty(id))
                        continue;
                    if (!mapped.TryGetValue(id, out string newId))
                    {
                        newId = CopyRelationship(sourceMain, targetMain, id);
                        mapped[id] = newId;
                    }
                    if (newId != null)
                        element.SetAttribute(new OpenXmlAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceUri, newId));
                }
            }
        }

        private static string CopyRelationship(MainDocumentPart sourceMain, MainDocumentPart targetMain, string id)
        {
            HyperlinkRelationship hyperlink = sourceMain.HyperlinkRelationships.FirstOrDefault(h => h.Id == id);
            if (hyperlink != null)
                return targetMain.AddHyperlinkRelationship(hyperlink.Uri, hyperlink.IsExternal).Id;

            ExternalRelationship external = sourceMain.ExternalRelationships.FirstOrDefault(r => r.Id == id);
            if (external != null)
                return targetMain.AddExternalRelationship(external.RelationshipType, external.Uri).Id;

            IdPartPair pair = sourceMain.Parts.FirstOrDefault(p => p.RelationshipId == id);
            if (pair == null)
                return null;
            // A part of another package is copied into this one, with the parts it refers to.
            OpenXmlPart added = targetMain.AddPart(pair.OpenXmlPart);
            return targetMain.GetIdOfPart(added);
        }
    }
}
