// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): the byte order a coordinate-system block is written in.
namespace Brimeto.Core.CSD
{
    public enum csdEndianType
    {
        csdEndianNative = 0,
        csdEndianLittle = 1,
        csdEndianBig = 2
    }
}
