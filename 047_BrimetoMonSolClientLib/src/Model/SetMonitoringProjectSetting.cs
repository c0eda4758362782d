/*
 * Request body that sets one project setting by type name and string value.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
 class SetMonitoringProjectSetting {
  public string SettingType { get; set; }
  public string Value { get; set; }
 }
}
