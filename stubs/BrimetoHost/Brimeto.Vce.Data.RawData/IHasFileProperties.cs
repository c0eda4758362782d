// Stand-in for Brimeto.Vce.Data.RawData.IHasFileProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    public interface IHasFileProperties
    {
        FileProperties FileProperties { get; }
    }
}
