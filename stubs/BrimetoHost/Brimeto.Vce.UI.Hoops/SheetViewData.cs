// Stand-in for Brimeto.Vce.UI.Hoops.SheetViewData of the host application's SDK: what a plan view shows when it draws a plan-set
// sheet (its view cache's data for the view): the sheet's serial number.
namespace Brimeto.Vce.UI.Hoops
{
    public class SheetViewData
    {
        public SheetViewData(uint sheetSerial) { SheetSerial = sheetSerial; }

        public uint SheetSerial { get; }
    }
}
