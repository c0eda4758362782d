// Stand-in for Brimeto.DiskIO.SearchPath of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Reflection;

namespace Brimeto.DiskIO
{
    /// <summary>The host's folders and product facts.</summary>
    public static class SearchPath
    {
        /// <summary>The host's version: the stand-in's assembly version.</summary>
        /// <summary>The user's local application-data folder of the host.</summary>
        public static string LocalUserAppDataPath => System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Brimeto");

        public static string GetProductVersion() => typeof(SearchPath).Assembly.GetName().Version.ToString();
    }
}
