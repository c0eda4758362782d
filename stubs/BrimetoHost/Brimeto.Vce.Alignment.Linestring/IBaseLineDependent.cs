// Stand-in for Brimeto.Vce.Alignment.Linestring.IBaseLineDependent of the host application's SDK: an element placed from a base line, named by its serial number.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IBaseLineDependent
    {
        uint BaseLineSerialNumber { get; set; }
    }
}
