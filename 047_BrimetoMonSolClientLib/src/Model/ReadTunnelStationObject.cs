/*
 * A tunnel station monitoring object that adds a numeric position to ReadMonitoringObject.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
	class ReadTunnelStationObject : ReadMonitoringObject
	{
		public double Position { get; set; }
	}
}
