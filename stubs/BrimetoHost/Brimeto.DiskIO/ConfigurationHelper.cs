// Stand-in for Brimeto.DiskIO.ConfigurationHelper of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Specialized;
using System.Configuration;

namespace Brimeto.DiskIO
{
    /// <summary>The host's application settings: those of the program's configuration file, changeable for the session.</summary>
    public static class ConfigurationHelper
    {
        public static NameValueCollection AppSettings { get; } = new NameValueCollection(ConfigurationManager.AppSettings);

        /// <summary>A section of the program's configuration file as the type asked for; an empty one where the file has none.</summary>
        public static T GetSection<T>(string sectionName, System.Reflection.Assembly assembly) where T : class, new()
            => ConfigurationManager.GetSection(sectionName) as T ?? new T();
    }
}
