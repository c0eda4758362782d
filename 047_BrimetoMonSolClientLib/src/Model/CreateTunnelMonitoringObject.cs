namespace Brimeto.MonSol.ClientLib.Model
{
 class CreateTunnelMonitoringObject {
  public string Name { get; set; }
  /// <summary>
  /// A public field rather than a property; new tunnels start as "Enabled".
  /// </summary>
  public string Status = "Enabled"; // See backend for list of allowed value
 }
 

 

}
