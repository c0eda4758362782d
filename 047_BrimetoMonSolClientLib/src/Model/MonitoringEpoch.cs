/*
 * Models one measurement epoch: a UTC timestamp, a flag marking the reference epoch, and the
 * coordinates of each point observed at that time, with each axis optional.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.MonSol.ClientLib.Model
{
	class MonitoringEpoch
	{
		public bool IsReferenceEpoch { get; set; }
		public DateTime TimestampUtc { get; set; }
		public List<MonitoringEpochPointCoordinate> Points { get; set; }
	}
	class MonitoringEpochPointCoordinate
	{
		public double? Easting { get; set; }
		public double? Northing { get; set; }
		public double? Elevation { get; set; }
		public string PointId { get; set; }
	}
}
