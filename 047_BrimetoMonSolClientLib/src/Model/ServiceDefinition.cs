/*
 * One service list entry, whose name, type and URL MonitoringConfigurationProvider matches
 * against.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
 class ServiceDefinition {
  public string Name { get; set; }
  public string Type { get; set; }
  public string Url { get; set; }
 }
 

 

}
