/*
 * Request body naming a project file and its file type.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
 class CreateProjectFile {
  public string FileName { get; set; }
  public string FileType { get; set; }
 }

}
