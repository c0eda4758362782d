namespace Brimeto.MonSol.ClientLib.Model
{
 class ReadMonitoringObjectLinkedSensor {
  // @fieldtype: int
  public int SensorId { get; set; }
  // @fieldtype: long
  public long MonitoringObjectId { get; set; }
  public string SensorName { get; set; } // Name in Administration UI
  /// <summary>
  /// The type name that is shown alongside the sensor's name.
  /// </summary>
  public string SensorTypeName { get; set; }
 }
 

 

}
