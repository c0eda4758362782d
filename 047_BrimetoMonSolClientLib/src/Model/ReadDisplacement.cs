/*
 * Describes a sensor's displacement reading: tenant, project and sensor identity, an outlier flag,
 * an end time, an optional reference time, and per-component values using ReadObservation's
 * component type.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.MonSol.ClientLib.Model
{
 
 class ReadDisplacement {
  public string TenantId { get; set; }
  public string ProjectId { get; set; }
  public int SensorId { get; set; }
  public string SensorName { get; set; }
  public string SensorType { get; set; }
  public string DataType { get; set; }
  public bool IsOutlier { get; set; }
  public DateTime EndTimeUTC { get; set; }
  public DateTime? ReferenceDateUTC { get; set; }
  public IEnumerable<ReadObservationComponent> Components { get; set; }
 }

}
