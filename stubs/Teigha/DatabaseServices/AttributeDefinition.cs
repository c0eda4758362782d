// Stand-in for the CAD library's Teigha.DatabaseServices.AttributeDefinition: a named text field of a block.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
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
    }
}
