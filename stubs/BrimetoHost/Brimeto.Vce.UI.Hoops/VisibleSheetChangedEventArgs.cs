// Stand-in for Brimeto.Vce.UI.Hoops.VisibleSheetChangedEventArgs of the host application's SDK: which sheet a sheet view now shows.
namespace Brimeto.Vce.UI.Hoops
{
    public class VisibleSheetChangedEventArgs : System.EventArgs
    {
        public VisibleSheetChangedEventArgs(uint sheetSerial) { SheetSerial = sheetSerial; }

        public uint SheetSerial { get; }
    }
}
