namespace Brimeto.Vce.UI.ReportsChina
{
    public partial class CtrlLoopClosureAsy
    {
        // The constants the class reads and no file declares: the resource lookups report a missing key
        // (DEBUG_RESOURCE is off), the report's name key and its place-on-menu setting key.
        private const bool DEBUG_RESOURCE = false;
        private const string STR_LoopClosure = "Text.LoopClosure";
        private const string STR_PlaceOnMenu = "PlaceOnMenu";
    }
}
