/*
 * A sensor's numeric id, name and sensor type name.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
	class ReadSensor
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public string SensorTypeName { get; set; }
	}
}
