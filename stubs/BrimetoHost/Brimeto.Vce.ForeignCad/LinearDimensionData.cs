// Stand-in for the host application's SDK's linear dimension import data (LinearDimension's LinearDimensionData): the values
// an importer sets, made into a LinearDimension (its two measured points, location, arrows, layer and colour) in a container.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad
{
    public class LinearDimensionData : ImportTransactionData
    {
        public uint m_Layer;
        public System.Drawing.Color m_Color = System.Drawing.Color.White;
        public uint m_LineStyle;
        public int m_Weight;
        public double m_LineTypeScale = 1.0;
        public bool m_Visible = true;
        public double m_EntityThickness;
        public Vector3D m_Normal = Vector3D.ZAxis;
        public uint m_DimensionStyleSerial;
        public ArrowDirectionMode m_ArrowDirection;
        public bool m_DrawExtensionLine1;
        public bool m_DrawExtensionLine2;
        public Brimeto.Vce.Core.Components.DimensionStyle.ArrowType m_Arrow1Type;
        public Brimeto.Vce.Core.Components.DimensionStyle.ArrowType m_Arrow2Type;
        public double m_Arrow1Size;
        public double m_Arrow2Size;
        public Point3D m_LocationPoint = Point3D.Undefined;
        public LinearDimensionType m_DimensionType;
        public DimensionMeasurementTarget m_MeasurementTarget;
        public uint m_AnnotationSerial;
        public TextPositionMode m_TextPosition;
        public TextOrientationMode m_TextOrientation;
        public TextHorizontalPositionMode m_TextHorizontalPosition;
        public string m_EditedText = string.Empty;
        public bool m_IndependentText;
        public double m_DimensionLineLength;
        public double m_DimensionLineStretch;
        public double m_DimensionTextLength;
        public double m_ExtensionLineOffset;
        public double m_ExtensionLineStretch;
        public double m_ExtensionLineObliqueAngle;

        /// <summary>A target of two points, or of an arc.</summary>
        public override bool IsDefined() => m_MeasurementTarget != null && (m_MeasurementTarget.Arc != null || (!m_MeasurementTarget.Point1.IsUndefined && !m_MeasurementTarget.Point2.IsUndefined));

        public override ISnapIn CreateEntity(IMemberManagement container)
        {
            var dimension = (LinearDimension)MemberManagementExtensions.Add(container, typeof(LinearDimension));
            var arc = m_MeasurementTarget.Arc;
            dimension.DefinitionPoint1 = arc != null ? arc.StartPoint : m_MeasurementTarget.Point1;
            dimension.DefinitionPoint2 = arc != null ? arc.EndPoint : m_MeasurementTarget.Point2;
            dimension.LocationPoint = m_LocationPoint;
            dimension.Arrow1Type = m_Arrow1Type; dimension.Arrow2Type = m_Arrow2Type;
            dimension.Layer = m_Layer; dimension.Color = m_Color; dimension.LineStyle = m_LineStyle; dimension.Weight = m_Weight;
            return dimension;
        }
    }
}
