// Stand-in for Brimeto.Vce.Interfaces.Commands.IZoneGroupRecord of the host application's SDK: a coordinate system group and its zones.
namespace Brimeto.Vce.Interfaces.Commands
{
    public interface IZoneGroupRecord
    {
        string Name { get; }
        CsdRecords Zones { get; }
    }
}
