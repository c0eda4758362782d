// Stand-in for Brimeto.Vce.Interfaces.ProjectSettings.IPGObject of the host application's SDK: one object a settings property grid shows.
namespace Brimeto.Vce.Interfaces.ProjectSettings
{
    public interface IPGObject
    {
        object Value { get; set; }
    }
}
