// Stand-in for Brimeto.Vce.UI.ConstructionCommands.Corridor.EntityNameDetail of the host application's SDK: an entity's serial number and name, an item of a name list box.
namespace Brimeto.Vce.UI.ConstructionCommands.Corridor
{
    public class EntityNameDetail
    {
        public EntityNameDetail(uint serialNumber, string name) { SerialNumber = serialNumber; Name = name; }

        public uint SerialNumber { get; }

        public string Name { get; }

        public override string ToString() => Name ?? string.Empty;
    }
}
