// Stand-in for the host's Vis SDK: path helpers.
using System;
using System.IO;
using System.Linq;

namespace Brimeto.Vis.Model
{
    public static class CPath
    {
        /// <summary>The visible characters a path may not hold, separated by spaces.</summary>
        public static string GetInvalidCharactersDisplayText()
        {
            return string.Join(" ", Path.GetInvalidPathChars().Where(c => !char.IsControl(c)).Select(c => c.ToString()));
        }

        /// <summary>The path of a file relative to a folder (the file's full path where it lies elsewhere).</summary>
        public static string MakeRelativePath(string sBaseFolder, string sFilename)
        {
            var sBase = Path.GetFullPath(sBaseFolder);
            if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                sBase += Path.DirectorySeparatorChar;
            var sFull = Path.GetFullPath(sFilename);
            return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase) ? sFull.Substring(sBase.Length) : sFull;
        }
    }
}
