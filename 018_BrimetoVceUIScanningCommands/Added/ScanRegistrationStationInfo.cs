namespace Brimeto.Vce.UI.ScanningCommands
{
    // Added: the pairwise registration panel's station list item, which its fields name but no file holds; written like the
    // automatic registration's (a station by its serial number).
    class ScanRegistrationStationInfo : StationInfo
    {
        public ScanRegistrationStationInfo(uint aSerialNumber) : base(aSerialNumber)
        {
        }
    }
}
