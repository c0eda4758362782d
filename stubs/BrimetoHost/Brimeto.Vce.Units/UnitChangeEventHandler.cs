// Stand-in for Brimeto.Vce.Units.UnitChangeEventHandler of the host application's SDK: raised when a project's display unit changes.
namespace Brimeto.Vce.Units
{
    public delegate void UnitChangeEventHandler(object sender);
}
