// Stand-in for the host's Vis SDK: the settings registry of the Vis commands, kept in the file named by the environment
// variable BRIMETO_VIS_REGISTRY, else "VisRegistry.xml" in the user's application data folder.
using System;
using System.IO;

namespace Brimeto.Vis.UI.Core
{
    public static class CProjectRegistry
    {
        private static CXmlRegistry s_oRegistry;

        public static CXmlRegistry Get()
        {
            if (s_oRegistry == null)
            {
                var sFile = Environment.GetEnvironmentVariable("BRIMETO_VIS_REGISTRY");
                if (string.IsNullOrEmpty(sFile))
                    sFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Brimeto", "VisRegistry.xml");
                s_oRegistry = new CXmlRegistry(sFile);
            }
            return s_oRegistry;
        }
    }
}
