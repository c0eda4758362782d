// Stand-in for Brimeto.Vce.Data.TDE.Sections.SectionNames of the host application's SDK: the names of the text data exchange sections.
namespace Brimeto.Vce.Data.TDE.Sections
{
    public class SectionNames
    {
        protected SectionNames() { }

        public const string General = "General";
    }
}
