/*
 * Chooses which transformer handles a node, keyed on the WordprocessingML element name.
 * GenerateRootTransformer supplies the transformer that TransformationManager starts each part
 * with, and GenerateTransformer gives body, sectPr, p, tbl, tr, tc and sdt elements their own
 * transformer types. Every other element, and every non-element node, goes to GenericTransformer.
 * Each call creates a new transformer that shares the given manager and its section and image
 * state.
 */
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    class TransformerGenerator
    {
        protected static readonly XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public TransformerGenerator()
        {
        }

        public static BaseTransformer GenerateRootTransformer(TransformationManager transformerManager)
        {
            return new RootTransformer(transformerManager);
        }

        /// <summary>
        /// Only the element's name is checked, so its position or parent has no effect. A w:sdt
        /// gets SdtBlockTransformer wherever it appears.
        /// </summary>
        public static BaseTransformer GenerateTransformer(XNode node, TransformationManager transformerManager)
        { 
            if (node is XElement element)
            {
                // The progress hook is called for elements only, before the name is checked.
                transformerManager.TransformingProgress(node);
                if (element.Name == w + "body") // for all the body
                {
                    return new BodyTransformer(transformerManager);
                }
                else if (element.Name == w + "sectPr") // for section property
                {
                    return new SectionPropertyTransformer(transformerManager);
                }
                else if (element.Name == w + "p") // for paragraph
                {
                    return new ParagraphTransformer(transformerManager);
                }
                else if (element.Name == w + "tbl") // for table
                {
                    return new TableTransformer(transformerManager);
                }
                else if (element.Name == w + "tr") // for table row
                {
                    return new TableRowTransformer(transformerManager);
                }
                else if (element.Name == w + "tc") // for table cell
                {
                    return new TableCellTransformer(transformerManager);
                }
                else if (element.Name == w + "sdt") // for structured data tag block
                {
                    return new SdtBlockTransformer(transformerManager);
                }
            }
            // Elements in any other namespace, and text or comment nodes, also get this
            // transformer.
            return new GenericTransformer(transformerManager);
        }

    }
}
