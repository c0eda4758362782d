// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.Keyword: one keyword of a prompt.
namespace Itjp.Ijcad.EditorInput
{
    public class Keyword
    {
        public Keyword(string globalName, string localName, string displayName)
        {
            GlobalName = globalName; LocalName = localName; DisplayName = displayName;
        }

        public string GlobalName { get; }
        public string LocalName { get; }
        public string DisplayName { get; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }
}
