// Stand-in for Brimeto.Vce.Interfaces.SnapIn.InputMethod of the host application's SDK, as 094's rectangle panel names it: how a value
// was entered; its values are the UI SDK's InputMethod (118), which the controls take.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class InputMethod
    {
        public const Brimeto.Sdk.UI.InputMethod ProgrammaticData = Brimeto.Sdk.UI.InputMethod.Programmatically;
        public const Brimeto.Sdk.UI.InputMethod CommandOption = Brimeto.Sdk.UI.InputMethod.CommandOption;
        public const Brimeto.Sdk.UI.InputMethod ShowingPicker = Brimeto.Sdk.UI.InputMethod.ShowingPicker;
    }
}
