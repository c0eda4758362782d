// Stand-in for the host application's coordinate system library: the current coordinate system database is the file
// named by the environment variable BRIMETO_CSD_PATH, else "current.csd" in the user's application data folder.
using System;
using System.IO;

namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class CSDRegistryClass : ICSDRegistry
    {
        public string CurrentCSDPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("BRIMETO_CSD_PATH");
                return string.IsNullOrEmpty(path)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Brimeto", "current.csd")
                    : path;
            }
        }
    }
}
