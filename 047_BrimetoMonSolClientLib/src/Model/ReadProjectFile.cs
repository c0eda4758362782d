namespace Brimeto.MonSol.ClientLib.Model
{
 class ReadProjectFile {
  public string ID { get; set; }
  public string FileName { get; set; }
  public string FileType { get; set; }
  public string MimeType { get; set; }
  public string MetadataJson { get; set; }
  public string UploadUrl { get; set; } // The file can be uploaded from this URL
  public string CreatedBy { get; set; }
  public System.DateTime CreatedUtc { get; set; }
  /// <summary>
  /// The download link only becomes usable 60 minutes after the asset is created.
  /// </summary>
  public string DownloadUrl { get; set; } // This HTTP download link can be used 60 min after the asset is created and available for download
 
 }
 

 

}
