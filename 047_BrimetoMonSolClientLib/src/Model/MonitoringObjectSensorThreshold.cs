/*
 * A component threshold extended with the id of its monitoring object.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
 class MonitoringObjectSensorThreshold : SensorDataTypeComponentThreshold {
  public long MonitoringObjectId { get; set; }
 }

}
