/*
 * Holds SD card identification strings, set once by the constructor and exposed through getters
 * only.
 */
namespace Brimeto.Rw.Core.IMU.Models.Config
{
  public class ImuSdInformation
  {
    public string Manufacturerid { get ; private set ; }

    public string ModelName { get ; private set ; }

    public string Date { get ; private set ; }

    public string HardwareRevision { get ; private set ; }

    public string FirmwareRevision { get ; private set ; }

    public string SdSerialNumber { get ;private set ; }

    /// <summary>
    /// Values are stored as given, with no checks, so any of them may be null or empty. The name
    /// parameter goes to ModelName and serialNumber goes to SdSerialNumber.
    /// </summary>
    public ImuSdInformation (
      string manufacturerId,
      string name,
      string date,
      string hardwareRevision,
      string firmwareRevision,
      string serialNumber
      )
    {
      this.Manufacturerid   = manufacturerId ;
      this.ModelName        = name ;
      this.Date             = date ;
      this.HardwareRevision = hardwareRevision ;
      this.FirmwareRevision = firmwareRevision ;
      this.SdSerialNumber   = serialNumber ;
    }
  }

}
