// Stand-in for Brimeto.Vce.Units.ControlBoolean of the host application's SDK: a format switch that may be left to the project.
namespace Brimeto.Vce.Units
{
    public enum ControlBoolean
    {
        Default,
        True,
        False
    }
}
