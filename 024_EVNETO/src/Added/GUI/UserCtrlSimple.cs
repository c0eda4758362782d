namespace EVNETO.GUI
{
    /// <summary>
    /// The simple-mode panel. _isFromSimple tells the report output that it was started from
    /// this panel; the report output clears it when done.
    /// </summary>
    public class UserCtrlSimple : System.Windows.Forms.UserControl
    {
        public static bool _isFromSimple;
    }
}
