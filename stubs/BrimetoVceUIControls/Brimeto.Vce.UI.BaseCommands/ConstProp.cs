// Stand-in for Brimeto.Vce.UI.BaseCommands.ConstProp of the host application: the option keys under which highlighting panels keep
// whether their sections are open.
namespace Brimeto.Vce.UI.BaseCommands
{
    public static class ConstProp
    {
        public const string c_optExpandOptionsSectionCmdUIFromHighlightingCmdUI = "ExpandOptionsSectionCmdUIFromHighlightingCmdUI";
        public const string c_optExpandSheetSectionCmdUIFromHighlightingCmdUI = "ExpandSheetSectionCmdUIFromHighlightingCmdUI";
    }
}
