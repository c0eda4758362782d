/*
 * A station entry for the automatic registration list that only passes its serial number to
 * StationInfo.
 */
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.UI.ScanningCommands
{    
    class AutomaticScanRegistrationStationInfo: StationInfo
    {              
        public AutomaticScanRegistrationStationInfo(uint aSerialNumber) : base (aSerialNumber)
        {
        }
        
    }
}
