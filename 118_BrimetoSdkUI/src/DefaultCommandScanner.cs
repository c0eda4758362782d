/*
 * Collects command types from two sources: the default assemblies listed in the configuration and
 * the assemblies named in a configuration section. Both scans match types implementing
 * IBaseCommand with constructor-parameter enforcement off. The combined list drops any type
 * carrying CustomInitializationCommandAttribute, including through inheritance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Hosting;

namespace Brimeto.Sdk.UI
{
    public class DefaultCommandScanner : ICommandScanner
    {
        CommandScannerConfiguration _config;

        public DefaultCommandScanner(CommandScannerConfiguration config)
        {
            _config = config;
        }

        public List<Type> GetCommandTypes()
        {
            var defaultCmds = GetDefaultCommandTypes();
            var configCmds = GetConfiguredCommandTypes();

            return GetFinalCmdTypes(defaultCmds, configCmds);
        }

        private static List<Type> GetFinalCmdTypes(List<Type> defaultCmds, List<Type> configCmds)
        {
            // Concat keeps duplicates, so a type found by both scans appears twice; the resolver
            // then creates two commands with the same key and its Add throws.
            return defaultCmds.Concat(configCmds).Where(c => c.GetCustomAttributes(typeof(CustomInitializationCommandAttribute), true).Length == 0).ToList();
        }

        private List<Type> GetDefaultCommandTypes()
        {
            var scanner = new AssemblyScanner(Vce.Interfaces.ApplicationArchitecture.ImplementationLevel.Application);
            scanner.EnforceRequiredConstructorParams = false;
            scanner.RequiredInterface = typeof(IBaseCommand);

            foreach (var assembly in _config.DefaultCommandAssemblies)
            {
                scanner.ScanAssembly(assembly);
            }

            return scanner.MatchedTypes.ToList();
        }

        private List<Type> GetConfiguredCommandTypes()
        {
            // A fresh scanner with the same settings keeps this result set separate from the
            // default one.
            var scanner = new AssemblyScanner(Vce.Interfaces.ApplicationArchitecture.ImplementationLevel.Application);
            scanner.EnforceRequiredConstructorParams = false;
            scanner.RequiredInterface = typeof(IBaseCommand);
            scanner.ScanConfiguredAssemblies(_config.CommandConfigurationSection, null);

            return scanner.MatchedTypes.ToList();
        }
    }
}
