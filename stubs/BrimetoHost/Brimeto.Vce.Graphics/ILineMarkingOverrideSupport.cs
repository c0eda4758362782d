// Stand-in for Brimeto.Vce.Graphics.ILineMarkingOverrideSupport of the host application's SDK: a line whose end and segment markers a command may force on.
namespace Brimeto.Vce.Graphics
{
    public interface ILineMarkingOverrideSupport
    {
        ILineMarkingOverride LineMarkingOverride { get; }
    }
}
