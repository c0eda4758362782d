namespace Brimeto.Vce.UI.ScanningCommands
{
    // The pairwise registration panel's station list item, which its fields name; made like the automatic registration's
    // (a station by its serial number).
    class ScanRegistrationStationInfo : StationInfo
    {
        public ScanRegistrationStationInfo(uint aSerialNumber) : base(aSerialNumber)
        {
        }
    }
}
