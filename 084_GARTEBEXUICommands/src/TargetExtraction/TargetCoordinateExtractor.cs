using Brimeto.Sdk.Surface;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    /// <summary>
    /// This is the extractor the factory returns for UNDEFINED or any unknown type.
    /// </summary>
    public class TargetCoordinateExtractor : TargetCoordinateExtractorBase
    {
        /// <summary>
        /// The order and the per-shape results are only stored here; this class never fills them
        /// itself.
        /// </summary>
        protected ExtractType[] m_ExtractTypeOrder;
        protected ExtractType m_ExtractedType;
        protected CircleParam m_ExtractedCircleParam;
        protected RectangleParam m_ExtractedRectangleParam;
        protected SphereParam m_ExtractedSphereParam;
        
        public ExtractType[] ExtractTypeOrder
        {
            get => m_ExtractTypeOrder;
            set => m_ExtractTypeOrder = value;
        }
        
        public ExtractType ExtractedType => m_ExtractedType;
        
        public CircleParam ExtractedCircleParam => m_ExtractedCircleParam;
        
        public RectangleParam ExtractedRectangleParam => m_ExtractedRectangleParam;
        
        public SphereParam ExtractedSphereParam => m_ExtractedSphereParam;
        
        public TargetCoordinateExtractor(Project project)
            : base(project)
        {
        }
    }
}
