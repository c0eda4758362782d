// Stand-in for Brimeto.Vce.UI.Interfaces.UserSettingsHandlerBase of the host application's SDK: a handler that names the settings
// files of earlier versions a command's settings come from.
using System.IO;
using System.Linq;

namespace Brimeto.Vce.UI.Interfaces
{
    public abstract class UserSettingsHandlerBase
    {
        protected UserSettingsHandlerBase(IUserSettingsManager manager)
        {
            Manager = manager;
        }

        protected IUserSettingsManager Manager { get; }

        /// <summary>The earlier versions' files this handler carries over.</summary>
        public abstract ISettingsFileInfo[] GetPreviousVersionFiles();

        /// <summary>The file at this path under each earlier version's settings folder, where it is there.</summary>
        protected ISettingsFileInfo[] GetFiles(string relativePath, string description)
        {
            var folders = Manager?.PreviousVersionSettingsFolders ?? Enumerable.Empty<string>();
            return folders.Select(folder => Path.Combine(folder, relativePath))
                .Where(File.Exists)
                .Select(path => (ISettingsFileInfo)new SettingsFileInfo(path, description))
                .ToArray();
        }
    }
}
