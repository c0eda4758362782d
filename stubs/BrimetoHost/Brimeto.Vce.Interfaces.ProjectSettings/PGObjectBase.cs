// Stand-in for Brimeto.Vce.Interfaces.ProjectSettings.PGObjectBase of the host application's SDK: what a property-grid object
// collection is saved through.
namespace Brimeto.Vce.Interfaces.ProjectSettings
{
    public interface PGObjectBase
    {
        bool SaveData();
    }
}
