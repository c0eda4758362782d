using System;
using System.Linq;

namespace Brimeto.Vce.ConnectedWorkspace.Services
{
  /// <summary>Determines whether an imported file is available for download on the connected site. </summary>
  public class RemoteFileImportValidator : IRemoteFileImportValidator
  {
    // An array of well-known file extensions that are cloud enabled. All file extensions are treated as case insensitive.
    private static readonly string[] FileExtensions = new[]
    {
      // Jobs
      ".JOB",
      ".VCEZIP",
      // VFG
      ".VFG",
      ".VFZ",
      // GNSS Analyze
      ".RA2",
      ".RAZ",
      ".CORS",
      ".RINEX",
      // DC Logs
      ".DC",
      ".DCR",
      ".DCL",
      ".TXL",
      ".TXLF",
      ".JXL",
      ".RW5",
      ".GC2",
      ".GC1",
      ".RCF",
      ".RCD",
      ".GGD",
      ".GCM",
      ".GCP",
      ".ALT",
      ".851",
      ".TID",
      ".DC2",
      ".553",
      ".650",
      ".PRE",
      ".MPR",
      ".WSN",
      // Images
      ".BMP",
      ".GIF",
      ".JPG",
      ".JPEG",
      ".PNG",
      ".RAST",
      // Points
      ".DXF",
      ".ID",
      ".TXT",
      // Computations
      ".3DG",
      ".ASC",
      ".CMT",
      ".ERR",
      ".JCMX",
      ".LPC",
      ".NUM",
      ".OPUS",
      ".PC2",
      ".PC3",
      ".PRT",
      ".PTDB",
      ".RAW",
      ".RW3",
      ".RW4",
      ".RW5",
      ".RWF",
      ".RWI",
      ".SBS",
      ".TXO",
      ".UPO",
      ".SM3",
      // Reports
      ".BC",
      ".LC",
      ".LC3",
    };

    /// <inheritdoc />
    public bool IsImporterAvailable(string fileName)
    {
      // Get the last extension identified by ".", i.e ab.cd.txt will exLast return "txt"
      var exLast = fileName.Split('.').Last().ToLower();
      // Check file name if it is a txt file i.e this function looks at last extension of the file name's list. This could also be used for other file types, it does not only work on txt files.
      return FileExtensions.Contains("." + exLast, StringComparer.OrdinalIgnoreCase);
    }
  }
}
