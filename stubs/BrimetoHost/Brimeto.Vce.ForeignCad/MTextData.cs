// Stand-in for the host application's SDK's multi-line text import data (MText's MTextData as an ImportTransactionData): the
// values an importer sets, made into an MText in a container. (MText.MTextData is the older stand-in's form other parts fill.)
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad
{
    public class MTextData : ImportTransactionData
    {
        public bool m_Visible = true;
        public uint m_Layer;
        public System.Drawing.Color m_Color = System.Drawing.Color.White;
        public FlowDirection m_DrawDirection;
        public Vector3D m_Normal = Vector3D.ZAxis;
        public double m_EntityThickness;
        public double m_ObliqueAngle;
        public uint m_TextStyleSerial;
        public LineSpacingStyle m_LineSpacingStyle;
        public double m_LineSpacingFactor = 1.0;
        public bool m_AddWhiteOut;
        public string m_TextString = string.Empty;
        public Point3D m_Point0;
        public double m_Height = 1.0;
        public double m_Rotation;
        public AttachmentPoint m_AttachPoint = AttachmentPoint.TopLeft;
        public double m_WidthFactor = 1.0;

        /// <summary>A text with a height and something to show.</summary>
        public override bool IsDefined() => m_Height > 0 && !string.IsNullOrEmpty(m_TextString);

        public override ISnapIn CreateEntity(IMemberManagement container)
        {
            var text = (MText)MemberManagementExtensions.Add(container, typeof(MText));
            text.Visible = m_Visible; text.Layer = m_Layer; text.Color = m_Color; text.DrawDirection = (int)m_DrawDirection;
            text.Normal = m_Normal; text.ObliqueAngle = m_ObliqueAngle; text.TextStyleSerial = m_TextStyleSerial;
            text.LineSpacingStyle = (int)m_LineSpacingStyle; text.LineSpacingFactor = m_LineSpacingFactor; text.AddWhiteOut = m_AddWhiteOut;
            text.TextString = m_TextString; text.Point0 = m_Point0; text.Height = m_Height; text.Rotation = m_Rotation;
            text.AttachPoint = m_AttachPoint; text.WidthFactor = m_WidthFactor;
            return text;
        }
    }
}
