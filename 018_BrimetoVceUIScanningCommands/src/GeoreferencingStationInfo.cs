namespace Brimeto.Vce.UI.ScanningCommands
{
  /// <summary>
  /// Class to manage list of stations catalogued in the dataExtraction file for scan georeferencing
  /// command.
  /// Stations are catalogued and sorted by name
  /// <see cref="GeoreferencingStationListBindingList" />
  /// </summary>
  internal class GeoreferencingStationInfo : StationInfo
  {
    public GeoreferencingStationInfo(uint id) : base(id)
    {
    }

    /// <summary>
    /// The station's serial number, the grid's hidden column.
    /// </summary>
    public uint SerialNumber { get { return GetSerialNumber(); } }
  }
}
