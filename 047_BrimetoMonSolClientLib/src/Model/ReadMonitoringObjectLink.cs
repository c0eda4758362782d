/*
 * Relates a monitoring object to its parent by id and carries the object's name and type.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
 class ReadMonitoringObjectLink {
  public long ID { get; set; }
  public long MonitoringObjectId { get; set; }
  public long ParentMonitoringObjectId {get;set;}
  public string MonitoringObjectName { get; set; }
  public string MonitoringObjectType { get; set; }
 }
 

 

}
