/*
 * Handles a section element and decides how the transformation moves across sections. When the
 * running section is the target, it is transformed. Then, if any repeat data remains, the
 * innermost unfinished repeat is advanced and the target index stays the same. If none remains,
 * the target moves to the next section and all active repeat managers are cleared.
 */
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    class SectionPropertyTransformer : BaseTransformer
    {
        public SectionPropertyTransformer(TransformationManager transformationManager)
            : base(transformationManager)
        {
        }

        public static void PrepareTransformation()
        {

        }

        public override object Transform(XNode node, XElement document)
        {
            XElement element = node as XElement;
            if (element != null)
            {
                XElement newElement = null;

                // Any section other than the current target yields null.
                if (m_TransformationManager.CurrentTargetSectionIndex == m_TransformationManager.RunningSectionIndex)
                {
                    newElement = (XElement)base.Transform(node, document);

                    // Check remained Xml data
                    if (m_TransformationManager.RepeatElementManager.IsRemainedXmlData())
                    {
                        m_TransformationManager.RepeatElementManager.GotoNextRepeatElement();
                    }
                    else
                    {
                        m_TransformationManager.CurrentTargetSectionIndex++;
                        m_TransformationManager.RepeatElementManager.Clear();
                    }
                }

                // Counts every section element walked, whether or not it is the target.
                m_TransformationManager.RunningSectionIndex++;

                return newElement;
            }
            return base.Transform(node, document);
        }
    }
}
