/*
 * Runs several target-shape extractors in a caller-given order and reports the first success. For
 * each kind, the factory supplies an extractor, which receives this object's points and settings.
 * The kind that succeeded, its accuracy info and its shape parameters are copied back into this
 * object.
 */
using Brimeto.Sdk.Surface;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public class TargetCoordinateExtractor : TargetCoordinateExtractorBase
    {
        /// <summary>
        /// A null order is treated as empty, so ExtractCoordinate returns false without trying
        /// anything.
        /// </summary>
        protected ExtractType[] m_ExtractTypeOrder;
        /// <summary>
        /// These are written only on success; a failed call leaves whatever an earlier successful
        /// call stored.
        /// </summary>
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

        /// <summary>
        /// Tries the kinds in ExtractTypeOrder, in order, each with the extractor the factory gives for it and this
        /// extractor's points and settings; the first that extracts a point gives the result, its kind and its shape.
        /// </summary>
        public override bool ExtractCoordinate(out Point3D extractedPoint)
        {
            extractedPoint = Point3D.Undefined;
            foreach (var type in m_ExtractTypeOrder ?? new ExtractType[0])
            {
                var extractor = TargetCoordinateExtractorFactory.CreateExtractor(m_Project, type);
                // The factory returns this class for kinds with no extractor of their own, such as
                // UNDEFINED or TapeSurface, and those are passed over.
                if (extractor is TargetCoordinateExtractor)
                    continue;
                // The child gets the same list object, not a copy.
                extractor.Points = Points;
                extractor.ExpectingCoordinate = ExpectingCoordinate;
                extractor.ExtractPointsByLuminance = ExtractPointsByLuminance;
                extractor.UseCheckeredPattern = UseCheckeredPattern;
                // This replaces the child's constructor default. For example, the sphere
                // extractor's 15.0 becomes this object's 8.0 unless the caller set 15.0 here.
                extractor.DistanceToExtractPointCloseToExpectingCoordinate = DistanceToExtractPointCloseToExpectingCoordinate;
                if (!extractor.ExtractCoordinate(out extractedPoint))
                    continue;
                m_ExtractedType = type;
                m_AccuracyInfo = extractor.AccuracyInfo;
                // Only the cast matching the successful extractor yields parameters; the other two
                // fields become null.
                m_ExtractedCircleParam = (extractor as CircleCheckerTargetCoordinateExtractor)?.ExtractedParam;
                m_ExtractedRectangleParam = (extractor as RectangleCheckerTargetCoordinateExtractor)?.ExtractedParam;
                m_ExtractedSphereParam = (extractor as SphereTargetCoordinateExtractor)?.ExtractedParam;
                return true;
            }
            return false;
        }
    }
}
