// Stand-in for the host application's SDK's angular dimension import data (AngularDimension's AngularDimensionData): the values
// an importer sets, made into an AngularDimension (centre and measured points from its arc target) in a container.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad
{
    public class AngularDimensionData : ImportTransactionData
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
        public AngularDimensionType m_DimensionType;
        public DimensionMeasurementTarget m_MeasurementTarget1;
        public DimensionMeasurementTarget m_MeasurementTarget2;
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

        /// <summary>An arc to measure.</summary>
        public override bool IsDefined() => m_MeasurementTarget1?.Arc != null;

        public override ISnapIn CreateEntity(IMemberManagement container)
        {
            var dimension = (AngularDimension)MemberManagementExtensions.Add(container, typeof(AngularDimension));
            var arc = m_MeasurementTarget1.Arc;
            dimension.CenterPoint = arc.RadiusPoint;
            dimension.DefinitionPoint1 = arc.StartPoint; dimension.DefinitionPoint2 = arc.EndPoint;
            dimension.LocationPoint = m_LocationPoint;
            dimension.Arrow1Type = m_Arrow1Type; dimension.Arrow2Type = m_Arrow2Type;
            dimension.Layer = m_Layer; dimension.Color = m_Color; dimension.LineStyle = m_LineStyle; dimension.Weight = m_Weight;
            return dimension;
        }
    }
}
