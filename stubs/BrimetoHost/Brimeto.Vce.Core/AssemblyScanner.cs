// Stand-in for Brimeto.Vce.Core.AssemblyScanner of the host application's SDK: finds the concrete public types of assemblies that implement an interface.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Vce.Interfaces.ApplicationArchitecture;

namespace Brimeto.Vce.Core
{
    public class AssemblyScanner
    {
        private readonly List<Type> matchedTypes = new List<Type>();

        public AssemblyScanner(ImplementationLevel level)
        {
            Level = level;
        }

        public ImplementationLevel Level { get; }

        /// <summary>Whether a type is taken only when it has a public parameterless constructor.</summary>
        public bool EnforceRequiredConstructorParams { get; set; } = true;

        /// <summary>The interface a type must implement to be taken; every type when null.</summary>
        public Type RequiredInterface { get; set; }

        public IEnumerable<Type> MatchedTypes => matchedTypes;

        /// <summary>Scans an assembly given by its name or by the path of its file.</summary>
        public void ScanAssembly(string assembly)
        {
            Assembly loaded;
            try
            {
                loaded = File.Exists(assembly) ? Assembly.LoadFrom(assembly) : Assembly.Load(assembly);
            }
            catch (Exception e) when (e is FileNotFoundException || e is FileLoadException || e is BadImageFormatException)
            {
                throw new AssemblyScanningException("Cannot load " + assembly + ": " + e.Message);
            }

            ScanAssembly(loaded);
        }

        public void ScanAssembly(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(t => t != null).ToArray();
            }

            foreach (var type in types)
            {
                if (!type.IsClass || type.IsAbstract || !type.IsPublic) continue;
                if (RequiredInterface != null && !RequiredInterface.IsAssignableFrom(type)) continue;
                if (EnforceRequiredConstructorParams && type.GetConstructor(Type.EmptyTypes) == null) continue;
                if (!matchedTypes.Contains(type)) matchedTypes.Add(type);
            }
        }

        /// <summary>
        /// Scans the assemblies named in a section of the application's configuration (a name/value section whose values
        /// are assembly names), then those given.
        /// </summary>
        public void ScanConfiguredAssemblies(string configurationSection, IEnumerable<string> additionalAssemblies)
        {
            if (ConfigurationManager.GetSection(configurationSection) is NameValueCollection section)
            {
                foreach (string key in section)
                {
                    ScanAssembly(section[key]);
                }
            }

            foreach (var assembly in additionalAssemblies ?? Enumerable.Empty<string>())
            {
                ScanAssembly(assembly);
            }
        }

        /// <summary>An assembly could not be scanned, or what was looked for is not there.</summary>
        public class AssemblyScanningException : Exception
        {
            public AssemblyScanningException(string message)
                : base(message)
            {
            }
        }
    }
}
