namespace Brimeto.MonSol.ClientLib.Model
{
 internal class CreateMonitoringObjectSensorLink {
  // ID of the object to link to
  public int SensorId { get; set; }
  /// <summary>
  /// Unlike the object link, the disposition can be overridden per sensor link.
  /// </summary>
  public string Disposition { get; set; } = "General"; // See backend for allowed set of values
 }

}
