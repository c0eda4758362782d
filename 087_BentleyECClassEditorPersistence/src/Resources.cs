/*
 * Holds one shared resource manager for the assembly's embedded LocalizedStrings resources, which
 * must be found under the given base name in the running assembly.
 */
using System.Reflection;
using System.Resources;

namespace Bentley.EC.ClassEditor.Persistence
    {
    internal class Resources
        {
        private static ResourceManager s_localizedStrings = new ResourceManager
            ("Bentley.EC.ClassEditor.Persistence.LocalizedStrings",
            Assembly.GetExecutingAssembly());

        public static ResourceManager LocalizedStrings
            {
            get { return s_localizedStrings; }
            }
        }
    }
