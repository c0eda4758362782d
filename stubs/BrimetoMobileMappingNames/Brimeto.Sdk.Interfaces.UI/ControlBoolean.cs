// Stand-in for Brimeto.Sdk.Interfaces.UI.ControlBoolean of another host version: the designer's yes/no/default settings of
// the edit controls, which the host stand-in keeps as Brimeto.Vce.Units.ControlBoolean (the values are those). Only 083
// references this assembly.
namespace Brimeto.Sdk.Interfaces.UI
{
    public static class ControlBoolean
    {
        public const Brimeto.Vce.Units.ControlBoolean True = Brimeto.Vce.Units.ControlBoolean.True;
    }
}
