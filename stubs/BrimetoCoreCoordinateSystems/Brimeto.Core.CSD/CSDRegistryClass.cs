// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): where the current database file is: the user setting Software\\Brimeto\\CSD\\CurrentCSDPath, else current.csd in the user's local application data.
using System;
using System.IO;
using Microsoft.Win32;

namespace Brimeto.Core.CSD
{
    public class CSDRegistryClass : ICSDRegistry
    {
        public string CurrentCSDPath
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Brimeto\\CSD"))
                {
                    string path = key == null ? null : key.GetValue("CurrentCSDPath") as string;
                    if (!string.IsNullOrEmpty(path)) return path;
                }
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Brimeto", "current.csd");
            }
        }
    }
}
