/*
 * Transforms a table cell through the base transformer and passes the result to
 * RemoveRemovedMarkerElement. Inside a skipped section the base transform still runs, but null is
 * returned.
 */
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    class TableCellTransformer : BaseTransformer
    {
        public TableCellTransformer(TransformationManager transformationManager)
            : base(transformationManager)
        {
        }

        public static void PrepareTransformation()
        {

        }

        public override object Transform(XNode node, XElement document)
        {
            if (m_TransformationManager.ShouldSkipCurrentSection())
            {
                base.Transform(node, document);
                return null;
            }

            XElement element = node as XElement;
            if (element != null)
            {
                return RemoveRemovedMarkerElement(base.Transform(node, document));
            }
            return base.Transform(node, document);
        }
    }
}
