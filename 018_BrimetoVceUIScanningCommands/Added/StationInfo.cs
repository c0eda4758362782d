// A scan station as the commands' station lists show it (its serial number in the project, its name, whether it takes
// part); the station rows of the registration, georeferencing, refinement and filtering commands derive from it.
namespace Brimeto.Vce.UI.ScanningCommands
{
    public class StationInfo
    {
        private readonly uint serialNumber;

        public StationInfo(uint serialNumber)
        {
            this.serialNumber = serialNumber;
            IsEnable = true;
        }

        public uint GetSerialNumber()
        {
            return serialNumber;
        }

        public string StationName { get; set; }

        public bool IsEnable { get; set; }
    }
}
