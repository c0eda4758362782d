using System.ComponentModel;

namespace Brimeto.Vce.UI.ScanningCommands
{
    // Added: the pairwise registration panel's bound station lists, which its fields name but no file holds.
    class StationListBindingList : BindingList<ScanRegistrationStationInfo>
    {
    }
}
