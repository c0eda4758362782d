/*
 * One project setting read back as a type name and a string value.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
	class ReadMonitoringProjectSetting
	{
		public string SettingType { get; set; }
		public string Value { get; set; }
	}
}
