using System.IO;

namespace Mechcalc.Utility
{
    /// <summary>
    /// Places of the files the commands read.
    /// </summary>
    internal static class PathEx
    {
        /// <summary>The block drawings sit in a Block folder beside the assembly.</summary>
        public static string BlockPath(string blockName)
            => Path.Combine(Path.GetDirectoryName(typeof(PathEx).Assembly.Location) ?? "", "Block", blockName + ".dwg");
    }
}
