using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    /// <summary>
    /// The body opens the first section, so ShouldSkipCurrentSection counts sections from here,
    /// and it drops the removed-marker elements its tables left.
    /// </summary>
    class BodyTransformer : BaseTransformer
    {
        public BodyTransformer(TransformationManager transformationManager)
            : base(transformationManager)
        {
        }

        public static void PrepareTransformation()
        {
        }

        public override object Transform(XNode node, XElement document)
        {
            m_TransformationManager.RunningSectionIndex = 0;
            return RemoveRemovedMarkerElement(base.Transform(node, document));
        }
    }
}
