/*
 * Request body carrying the deletion type string for a sensor deletion.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
	class SensorDeleteArgs
	{
		public string DeletionType { get; set; }
	}
}
