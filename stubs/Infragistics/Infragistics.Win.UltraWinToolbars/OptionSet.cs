// Stand-in for Infragistics.Win.UltraWinToolbars.OptionSet of the Infragistics WinForms controls: a named set of state buttons of which one is checked.
namespace Infragistics.Win.UltraWinToolbars
{
    public class OptionSet
    {
        public OptionSet(string key) { Key = key; }

        public string Key { get; }
    }
}
