/*
 * A tunnel monitoring object that adds nothing to ReadMonitoringObject.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
	class ReadTunnelObject:ReadMonitoringObject
	{
	}
}
