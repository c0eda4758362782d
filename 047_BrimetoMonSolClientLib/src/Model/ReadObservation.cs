/*
 * Describes one sensor observation and its components. Each component has a name, a label and a
 * value whose only field is an optional mean, which stays null when absent rather than becoming
 * zero.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.MonSol.ClientLib.Model
{
	class ReadObservation
	{
		public string TenantId { get; set; }
		public string ProjectId { get; set; }
		public int SensorId { get; set; }
		public string SensorName { get; set; }
		public string SensorType { get; set; }
		public string DataType { get; set; }
		public bool IsOutlier { get; set; }
		public DateTime EndTimeUTC { get; set; }
		public IEnumerable<ReadObservationComponent> Components { get; set; }
	}

	class ReadObservationComponent
	{
		public string Name { get; set; }
		public ReadComponentValue Value { get; set; }
		public string Label { get; set; }
	}

	class ReadComponentValue
	{
		public double? Mean { get; set; }
	}
}
