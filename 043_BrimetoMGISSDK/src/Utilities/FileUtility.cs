using System.IO;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// File system helpers.
	/// </summary>
	public static class FileUtility
	{
		/// <summary>
		/// Creates the folder a file path points into, if it is missing.
		/// </summary>
		public static void CreateDirectoryFromFilePath(string filePath)
		{
			var folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
			if (!string.IsNullOrEmpty(folder))
			{
				Directory.CreateDirectory(folder);
			}
		}
	}
}
