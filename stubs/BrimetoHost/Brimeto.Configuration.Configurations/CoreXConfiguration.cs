// Stand-in for Brimeto.Configuration.Configurations.CoreXConfiguration of the host application's SDK: where the coordinate library keeps its data.
using System;
using System.IO;

namespace Brimeto.Configuration.Configurations
{
    public class CoreXConfiguration
    {
        /// <summary>The folder of the coordinate library's data: by default "CoreX" beside the program.</summary>
        public string DirectoryPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CoreX");
    }
}
