// Stand-in for Brimeto.Sdk.RawData.BreaklinePoint of the host application's SDK: a point of a breakline in raw data (the parts only name the type).
namespace Brimeto.Sdk.RawData
{
    public class BreaklinePoint
    {
    }
}
