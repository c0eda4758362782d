using System.IO;

namespace Brimeto.Rw.Core.Utils
{
  /// <summary>
  /// File access that also works on the handheld's compact framework.
  /// </summary>
  public static class WinCe
  {
    public static byte[] FileReadAllBytes(string fileName) => File.ReadAllBytes(fileName);
  }
}
