// Stand-in for a record of the host application's text data exchange reader (Brimeto.Vce.Data.TDE): one line of a section.
namespace Brimeto.Vce.Data.TDE
{
    public class TdeRecord
    {
        public TdeRecord(string section, string text) { Section = section; Text = text; }
        public string Section { get; }
        public string Text { get; }
        public override string ToString() => Section + ": " + Text;
    }
}
