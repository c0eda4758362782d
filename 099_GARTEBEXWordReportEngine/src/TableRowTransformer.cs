/*
 * Transforms a table row and returns null to drop it when none of its controls mapped data and the
 * row's fields ask for removal in that case. Mapping is detected by comparing the
 * TransformationManager counters before and after the base transform of the row.
 */
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    class TableRowTransformer : BaseTransformer
    {
        public TableRowTransformer(TransformationManager transformationManager)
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
                int previousRepeatMappedDataNumber = m_TransformationManager.RepeatMappedDataNumber;
                int previousMappedDataNumber = m_TransformationManager.MappedValidDataNumber;
                XElement newElement = (XElement)base.Transform(node, document);

                // Check whether if controls are mapped
                bool bNoMapped;
                // Rows that contain repeat data are judged by RepeatMappedDataNumber, which counts
                // found nodes even when their value is empty. Other rows are judged by
                // MappedValidDataNumber, which counts only non-empty values. Example: a plain row
                // whose only field resolves to an empty string leaves MappedValidDataNumber
                // unchanged, so the row counts as unmapped.
                if (TableTransformer.ContainsRepeatData(m_TransformationManager.FieldMappingManager, element))
                {
                    bNoMapped = (m_TransformationManager.RepeatMappedDataNumber == previousRepeatMappedDataNumber);
                }
                else
                {
                    bNoMapped = (m_TransformationManager.MappedValidDataNumber == previousMappedDataNumber);
                }

                // Remove row, if not mapped
                if (bNoMapped && 
                    TableTransformer.ShouldRemoveRowWhenMappedDataDoesntExist(m_TransformationManager.FieldMappingManager, element))
                {
                    return null;
                }

                return newElement;
            }
            return base.Transform(node, document);
        }
    }
}
