// Stand-in for Brimeto.Vce.Data.Construction.SectionType of the host application's SDK: what a section boundary holds.
namespace Brimeto.Vce.Data.Construction
{
    public enum SectionType
    {
        Utilities,
        Compaction
    }
}
