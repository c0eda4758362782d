/*
 * A monitoring object's id, name and type string, together with the sensors linked to it.
 */
using System.Collections.Generic;

namespace Brimeto.MonSol.ClientLib.Model
{
 
 class ReadMonitoringObject {

  public long ID { get; set; }
  public string Name { get; set; }
  public string MonitoringObjectType { get; set; }

  public List<ReadMonitoringObjectLinkedSensor> LinkedSensors { get; set; }
 }
 

 

}
