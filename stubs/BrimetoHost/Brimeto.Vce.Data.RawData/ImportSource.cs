// Stand-in for Brimeto.Vce.Data.RawData.ImportSource of the host application's SDK: where an imported CAD block came from.
namespace Brimeto.Vce.Data.RawData
{
    public enum ImportSource
    {
        ByCad,
    }
}
