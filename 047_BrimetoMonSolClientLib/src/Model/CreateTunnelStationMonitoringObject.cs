namespace Brimeto.MonSol.ClientLib.Model
{
 class CreateTunnelStationMonitoringObject {
  public string Name { get; set; }
  /// <summary>
  /// Links the station to an existing tunnel object by its id.
  /// </summary>
  public long ParentTunnelObjectId { get; set; }
  public double Position { get; set; }
  public string Status = "Enabled"; // See backend for list of allowed values
 }
}
