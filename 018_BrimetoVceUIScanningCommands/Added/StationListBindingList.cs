using System.ComponentModel;

namespace Brimeto.Vce.UI.ScanningCommands
{
    // The pairwise registration panel's bound station lists, which its fields name.
    class StationListBindingList : BindingList<ScanRegistrationStationInfo>
    {
    }
}
