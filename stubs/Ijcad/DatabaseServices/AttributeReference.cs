// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.AttributeReference: a block reference's value for an attribute.
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class AttributeReference : DBText
    {
        public string Tag { get; set; } = "";
        public bool Invisible { get; set; }
        public bool IsMTextAttribute { get; set; }
        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.NotApplicable;
        public bool IsConstant { get; set; }
        public bool LockPositionInBlock { get; set; }

        /// <summary>Copies tag, text and style from the definition and places it by the block transform.</summary>
        public void SetAttributeFromBlock(AttributeDefinition def, Matrix3d blockTransform)
        {
            Tag = def.Tag;
            TextString = def.TextString;
            Height = def.Height;
            WidthFactor = def.WidthFactor;
            Rotation = def.Rotation;
            TextStyleId = def.TextStyleId;
            HorizontalMode = def.HorizontalMode;
            VerticalMode = def.VerticalMode;
            Position = def.Position;
            AlignmentPoint = def.AlignmentPoint;
            Invisible = def.Invisible;
            IsConstant = def.Constant;
            Layer = def.Layer;
            Color = def.Color;
            TransformBy(blockTransform);
        }

        public void SetAttributeFromBlock(Matrix3d blockTransform) => TransformBy(blockTransform);
    }
}
