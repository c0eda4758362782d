/*
 * Identifies, by sensor id, which sensor link to remove.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
 class DeleteMonitoringObjectSensorLink {
  public int SensorId { get; set; }  
 }

}
