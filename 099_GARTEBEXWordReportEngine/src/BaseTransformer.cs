using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    /// <summary>
    /// Rebuilds a node: an element is copied with its attributes, and each child goes through the
    /// transformer TransformerGenerator picks for it; other nodes are returned as they are.
    /// </summary>
    abstract class BaseTransformer
    {
        protected static readonly XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        // Stands in the output where a table was dropped; the paragraphs around it go with it.
        private static readonly XName RemovedMarkerName = XName.Get("removed", "urn:gartebex:wordreportengine");

        protected readonly TransformationManager m_TransformationManager;

        protected BaseTransformer(TransformationManager transformationManager)
        {
            m_TransformationManager = transformationManager;
        }

        public virtual object Transform(XNode node, XElement document)
        {
            XElement element = node as XElement;
            if (element == null)
                return node;

            // The children are transformed at once, in document order, so the counters and
            // cursors the transformers move are up to date when this call returns.
            List<object> children = new List<object>();
            foreach (XNode child in element.Nodes())
            {
                children.Add(TransformerGenerator.GenerateTransformer(child, m_TransformationManager).Transform(child, document));
            }
            return new XElement(element.Name, element.Attributes(), children);
        }

        protected static XElement CreateRemovedMarkerElement(int numOfRemovedParagraphsAbove, int numOfRemovedParagraphsBelow)
        {
            return new XElement(RemovedMarkerName,
                new XAttribute("above", numOfRemovedParagraphsAbove),
                new XAttribute("below", numOfRemovedParagraphsBelow));
        }

        /// <summary>
        /// Takes the markers out of a transformed element, each with the number of paragraphs it
        /// names just above and below it. A section-break paragraph is never taken.
        /// </summary>
        protected static object RemoveRemovedMarkerElement(object transformed)
        {
            XElement element = transformed as XElement;
            if (element == null)
                return transformed;

            foreach (XElement marker in element.Descendants(RemovedMarkerName).ToList())
            {
                int above = (int)marker.Attribute("above");
                int below = (int)marker.Attribute("below");

                for (int i = 0; i < above && IsRemovableParagraph(marker.ElementsBeforeSelf().LastOrDefault()); i++)
                    marker.ElementsBeforeSelf().Last().Remove();
                for (int i = 0; i < below && IsRemovableParagraph(marker.ElementsAfterSelf().FirstOrDefault()); i++)
                    marker.ElementsAfterSelf().First().Remove();

                XElement parent = marker.Parent;
                marker.Remove();

                // A table cell must keep at least one paragraph.
                if (parent.Name == w + "tc" && !parent.Elements(w + "p").Any())
                    parent.Add(new XElement(w + "p"));
            }
            return element;
        }

        private static bool IsRemovableParagraph(XElement element)
        {
            return element != null && element.Name == w + "p" && !element.Descendants(w + "sectPr").Any();
        }
    }
}
