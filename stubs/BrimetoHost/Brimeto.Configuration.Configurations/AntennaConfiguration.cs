// Stand-in for Brimeto.Configuration.Configurations.AntennaConfiguration of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.IO;

namespace Brimeto.Configuration.Configurations
{
    /// <summary>Where the antenna definitions file is kept.</summary>
    public class AntennaConfiguration
    {
        public string FilePath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Antenna.ini");
    }
}
