// Stand-in for Brimeto.Vce.UI.Hoops.HoopsSheetView of the host application's SDK: the renderer's view window of a plan-set sheet, plain:
// it keeps the serial number of the sheet it shows and tells every listener when that changes.
namespace Brimeto.Vce.UI.Hoops
{
    public class HoopsSheetView : ViewWindowBase
    {
        /// <summary>Raised when any sheet view turns to another sheet.</summary>
        public static event System.EventHandler<VisibleSheetChangedEventArgs> VisibleSheetChanged;

        /// <summary>The serial number of the sheet shown.</summary>
        public uint SheetSerial { get; private set; }

        public override Brimeto.Vce.UI.Interfaces.IViewState GetViewState() => new Brimeto.Vce.UI.Interfaces.ViewState(this);

        /// <summary>Shows the sheet with the serial number.</summary>
        public void SetSheetSerial(uint sheetSerial)
        {
            if (SheetSerial == sheetSerial)
                return;
            SheetSerial = sheetSerial;
            VisibleSheetChanged?.Invoke(this, new VisibleSheetChangedEventArgs(sheetSerial));
        }

        /// <summary>The plan view that draws the sheet.</summary>
        public Brimeto.Vce.UI.HoopsControls.HoopsPlanView View { get; set; }

        /// <summary>The same plan view, under the name the corridor template panel reads.</summary>
        public Brimeto.Vce.UI.HoopsControls.HoopsPlanView Viewing => View;
    }
}
