/*
 * Identifies a threshold to delete by sensor id, monitoring object id and threshold name.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
 class DeleteThreshold {
  public int SensorId { get; set; }
  public long MonitoringObjectId { get; set; }
  public string Name { get; set; }
 }

}
