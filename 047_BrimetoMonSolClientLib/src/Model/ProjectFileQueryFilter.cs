namespace Brimeto.MonSol.ClientLib.Model
{
 class ProjectFileQueryFilter {
  // The file name used when the client uploaded this asset
  public string FileName { get; set; }

  // The file type of the data stored. Espacially usseful when binary formats are utilized
  public string FileType { get; set; }

  // An identify from a backend perspective allowing leveraging this (HTTP POST) Endpoint 
  // from anywhere in the backend without conflicting with the 
  public string ReferenceId { get; set; }

  /// <summary>
  /// Both filter dates are nullable; a null bound leaves that side of the creation range open.
  /// </summary>
  public string ReferenceUUID { get; set; }

  public System.DateTime? CreatedFromUtc { get; set; }

  public System.DateTime? CreatedToUtc { get; set; }

 }

}
