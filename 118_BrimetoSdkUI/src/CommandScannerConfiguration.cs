/*
 * Holds a list of default command assembly names and a configuration section name, which defaults
 * to "CommandAssemblies"; neither property can be reassigned after construction.
 */
using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    public class CommandScannerConfiguration
    {
        public List<string> DefaultCommandAssemblies { get; }
        public string CommandConfigurationSection { get; }

        public CommandScannerConfiguration(List<string> defaultCommandAssemblies, string commandConfigurationSection = "CommandAssemblies")
        {
            // The caller's list is stored by reference, so later changes to it are visible here.
            DefaultCommandAssemblies = defaultCommandAssemblies;
            CommandConfigurationSection = commandConfigurationSection;
        }
    }
}
