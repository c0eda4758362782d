namespace Brimeto.MonSol.ClientLib.Model
{
 /// <summary>
 /// Disposition is read-only here, so every link is created as "General".
 /// </summary>
 class CreateMonitoringObjectLink {
  // See backend for allowed set of values
  public string Disposition { get; } = "General";
 }
 

 

}
