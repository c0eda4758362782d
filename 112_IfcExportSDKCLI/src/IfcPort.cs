/*
 * Port base that only subclasses can construct, since its constructor is protected.
 */
namespace IfcExportSDK.CLI
{
	public class IfcPort : IfcProduct
	{
		protected IfcPort()
		{
		}
	}
}
