/*
 * Returns a prefix's multiplier by casting the CLI enum to the native enum for
 * GetPrefixMultiplier.
 */
using IfcExportSDK;

namespace IfcExportSDK.CLI
{
public class IfcSIUnit : global::IfcExportSDK.CLI.IfcBaseUnit
{
	public static double PrefixFactor(global::IfcExportSDK.CLI.IfcUnit.Prefix factor)
	{
		return Module1.GetPrefixMultiplier((global::IfcExportSDK.IfcUnit.Prefix)factor);
	}
}
}
