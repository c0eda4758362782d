using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Common.Attribute
{
    /// <summary>
    /// One attribute of a symbol block: its tag and prompt, the text, where and how it is written
    /// (position, justification, height, style, layer), whether it is inserted at all and whether
    /// it is shown.
    /// </summary>
    public class AttributeField
    {
        public string Tag { get; set; } = string.Empty;
        public string Prompt { get; set; } = string.Empty;
        public string TextString { get; set; } = string.Empty;
        public Point3d Position { get; set; }
        public AttachmentPoint Justify { get; set; } = AttachmentPoint.BaseLeft;

        /// <summary>Text height; null or 0 takes the height of the text style.</summary>
        public double? Height { get; set; }

        public string TextStyle { get; set; } = string.Empty;
        public string Layer { get; set; } = string.Empty;

        /// <summary>The attribute is part of the block.</summary>
        public bool IsInsert { get; set; }

        /// <summary>The attribute is visible.</summary>
        public bool IsDisplay { get; set; }

        public AttributeField()
        {
        }

        public AttributeField(AttributeField other)
        {
            Tag = other.Tag;
            Prompt = other.Prompt;
            TextString = other.TextString;
            Position = other.Position;
            Justify = other.Justify;
            Height = other.Height;
            TextStyle = other.TextStyle;
            Layer = other.Layer;
            IsInsert = other.IsInsert;
            IsDisplay = other.IsDisplay;
        }

        public AttributeField(AttributeDefinition def)
            : this(def.Tag, def.TextString, def.Position, def.Justify, def.Height, def.Layer, def.TextStyleId, !def.Invisible)
        {
            Prompt = def.Prompt;
        }

        public AttributeField(AttributeReference reference)
            : this(reference.Tag, reference.TextString, reference.Position, reference.Justify, reference.Height, reference.Layer, reference.TextStyleId, !reference.Invisible)
        {
        }

        private AttributeField(string tag, string text, Point3d position, AttachmentPoint justify, double height, string layer, ObjectId styleId, bool visible)
        {
            Tag = tag;
            TextString = text;
            Position = position;
            Justify = justify;
            Height = height;
            Layer = layer;
            TextStyle = styleId.IsValid && styleId.GetObject(OpenMode.ForRead) is TextStyleTableRecord style ? style.Name : string.Empty;
            IsInsert = true;
            IsDisplay = visible;
        }
    }
}
