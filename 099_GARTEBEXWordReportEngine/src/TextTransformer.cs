/*
 * Rewrites the WordprocessingML content of a structured data tag so that its text becomes a given
 * string, and can recolour the run text and shade table cells. Transform is the entry point: it
 * hands either the first w:r or each child element to TransformContent, which rebuilds the tree
 * recursively as new XElements. Colour is handled by cooperating cases, rPr and color for text and
 * tc, tcPr and shd for cells. A property element that is missing is created at the highest level
 * where it is absent, and one that exists is filled in further down.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    class TextTransformer
    {
        public TextTransformer(string xmlFilePath)
        {
            m_XmlFilePath = xmlFilePath;
        }

        /// <summary>
        /// The checks run in a fixed order and the first match wins, so the w:r collapse below
        /// takes precedence over the colour cases for any element that has direct w:r children.
        /// Empty textColor or cellColor turns the matching colour cases off, and those elements
        /// fall through to the plain copy at the end.
        /// </summary>
        private object TransformContent(XNode node, string text, string textColor, string cellColor)
        {
            if (node is XElement element)
            {
                // Returning null drops the run style, because LINQ to XML ignores null content
                // when building the parent element.
                if (element.Name == w + "rStyle")
                    return null;

                // Only the first run is transformed and kept, and the other non-run children are
                // copied untransformed ahead of it. For example, a w:p holding pPr, r, r and
                // bookmarkEnd becomes pPr, bookmarkEnd and one transformed r.
                if (element.Elements(w + "r").Count() > 0)
                    return new XElement(element.Name,
                        element.Elements().Where(e => e.Name != w + "r"),
                        TransformContent(element.Elements(w + "r").FirstOrDefault(), text, textColor, cellColor));

                // The children are transformed first, so an existing w:color gets its value
                // replaced by the color case below. A new w:color is appended only when none is
                // present after that step.
                if (element.Name == w + "rPr" && !string.IsNullOrEmpty(textColor))
                {
                    XElement rPr = new XElement(element.Name,
                        element.Attributes(),
                        element.Nodes().Select(n => TransformContent(n, text, textColor, cellColor)));
                    if (rPr.Element(w + "color") == null)
                    {
                        rPr.Add(new XElement(w + "color", new XAttribute(w + "val", textColor)));
                    }
                    return rPr;
                }

                // Every attribute except w:val is kept, and a w:val set to textColor is added
                // after them.
                if (element.Name == w + "color" && !string.IsNullOrEmpty(textColor))
                {
                    return new XElement(element.Name,
                        element.Attributes().Where(a => a.Name != w + "val"), new XAttribute(w + "val", textColor),
                        element.Nodes().Select(n => TransformContent(n, text, textColor, cellColor)));
                }

                // Attributes on w:t are not copied, and every w:t reached gets the whole text. A
                // run with two w:t elements therefore shows the text twice.
                if (element.Name == w + "t")
                    return new XElement(element.Name, text);

                // An image inside the kept run is replaced by an empty text element, so the run
                // carries no drawing in the output.
                if (element.Name == w + "drawing")
                    return new XElement(w + "t", string.Empty);

                // A new tcPr holding a shd is added as the first child, the position a cell's
                // properties take in WordprocessingML. When tcPr already exists, the recursion
                // above reaches the tcPr case instead.
                if (element.Name == w + "tc" && !string.IsNullOrEmpty(cellColor))
                {
                    XElement tc = new XElement(element.Name,
                        element.Attributes(),
                        element.Nodes().Select(n => TransformContent(n, text, textColor, cellColor)));
                    if (tc.Element(w + "tcPr") == null)
                    {
                        tc.AddFirst(new XElement(w + "tcPr", new XElement(w + "shd", new XAttribute(w + "fill", cellColor))));
                    }
                    return tc;
                }

                if (element.Name == w + "tcPr" && !string.IsNullOrEmpty(cellColor))
                {
                    XElement tcPr = new XElement(element.Name,
                        element.Attributes(),
                        element.Nodes().Select(n => TransformContent(n, text, textColor, cellColor)));
                    // A shd is appended only when the cell properties have none. An existing shd
                    // is handled by the next case.
                    if (tcPr.Element(w + "shd") == null)
                    {
                        tcPr.Add(new XElement(w + "shd", new XAttribute(w + "fill", cellColor)));
                    }
                    return tcPr;
                }

                if (element.Name == w + "shd" && !string.IsNullOrEmpty(cellColor))
                {
                    XElement shd = new XElement(element.Name,
                        element.Attributes(),
                        element.Nodes().Select(n => TransformContent(n, text, textColor, cellColor)));
                    // An existing fill is never overwritten. With cellColor FF0000, a shd whose
                    // fill is FFFF00 keeps FFFF00, and a shd without a fill gets FF0000.
                    if (shd.Attribute(w + "fill") == null)
                    {
                        shd.Add(new XAttribute(w + "fill", cellColor));
                    }
                    return shd;
                }

                return new XElement(element.Name,
                    element.Attributes(),
                    element.Nodes().Select(n => TransformContent(n, text, textColor, cellColor)));
            }
            else
            {
                // Text, comment and other non-element nodes are returned unchanged.
                return node;
            }
        }

        /// <summary>
        /// Returns null for missing content, the other children and a single w:r beside them when
        /// the content holds runs, and otherwise a lazy sequence of transformed children.
        /// </summary>
        public object Transform(XElement sdtContent, string text, string textColor, string cellColor)
        {
            if (sdtContent == null) return null;

            // In this branch the non-run children are returned untransformed, so colour and cell
            // rules apply only inside the single kept run. The else branch applies them to every
            // child, lazily, when the caller enumerates the result.
            if (sdtContent.Elements(w + "r").Count() > 0)
                return new object[] {
                    sdtContent.Elements().Where(e => e.Name != w + "r"),
                    TransformContent(sdtContent.Elements(w + "r").FirstOrDefault(), text, textColor, cellColor) };
            else
                return sdtContent.Elements().Select(e => TransformContent(e, text, textColor, cellColor));
        }


        public static void PrepareTransformation() 
        {
        }

        private readonly string m_XmlFilePath = string.Empty;
        /// <summary>
        /// Namespace of the main WordprocessingML schema, used to build every element and attribute
        /// name that is matched or created.
        /// </summary>
        private static readonly XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
    }
}
