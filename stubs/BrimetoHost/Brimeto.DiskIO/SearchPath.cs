// Stand-in for Brimeto.DiskIO.SearchPath of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Reflection;

namespace Brimeto.DiskIO
{
    /// <summary>The host's folders and product facts.</summary>
    public static class SearchPath
    {
        /// <summary>The host's version: the stand-in's assembly version.</summary>
        public static string GetProductVersion() => typeof(SearchPath).Assembly.GetName().Version.ToString();
    }
}
