namespace Brimeto.Rw.Core.Devices.Scanners
{
  /// <summary>
  /// Unknown is the first member, so a default value reads as Unknown.
  /// </summary>
  public enum ScannerType
  {
    Unknown,
    BrimetoGX50,
    BrimetoTX8,
    FaroX310,
  }
}
