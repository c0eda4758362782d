/*
 * Carries one point's coordinate observation: optional northing, easting and elevation, a UTC
 * timestamp and the point id.
 */
using System;

namespace Brimeto.MonSol.ClientLib.Model
{
	class CreateCoordinatesObservation
	{
		public double? Northing { get; set; }
		public double? Easting { get; set; }
		public double? Elevation { get; set; }
		public DateTime TimestampUtc { get; set; }
		public string PointId { get; set; }
	}
}
