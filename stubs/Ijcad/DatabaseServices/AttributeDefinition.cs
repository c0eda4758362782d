// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.AttributeDefinition: a named text field of a block.
namespace Itjp.Ijcad.DatabaseServices
{
    public class AttributeDefinition : DBText
    {
        public AttributeDefinition() { }

        public AttributeDefinition(Geometry.Point3d position, string text, string tag, string prompt, ObjectId style)
        {
            Position = position; TextString = text; Tag = tag; Prompt = prompt; TextStyleId = style;
        }

        public string Tag { get; set; } = "";
        public string Prompt { get; set; } = "";
        public bool Constant { get; set; }
        public bool Invisible { get; set; }
        public bool Preset { get; set; }
        public bool Verifiable { get; set; }
        public bool LockPositionInBlock { get; set; }

        /// <summary>The attribute holds several lines (an MText) rather than one.</summary>
        public bool IsMTextAttributeDefinition { get; set; }

        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.NotApplicable;

        /// <summary>Name of the text style, "" when none is set.</summary>
        public string TextStyleName => TextStyleId.Target is TextStyleTableRecord r ? r.Name : "";

        /// <summary>The attribute's text as an MText at the attribute's position.</summary>
        public MText MTextAttributeDefinition => new MText { Contents = TextString, Location = Position, TextHeight = Height, Attachment = Justify };
    }
}
