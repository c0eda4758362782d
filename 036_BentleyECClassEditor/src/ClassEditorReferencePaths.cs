using System.Collections.Generic;

using Bentley.Collections;
using Bentley.ECSystem;
using Bentley.EC.ClassEditor.RefPathProvider;

namespace Bentley.EC.ClassEditor
    {
    /// <summary>
    /// Access to the reference paths used by the class editor
    /// </summary>
    public static class ClassEditorReferencePaths
        {
        /// <summary>
        /// Static, so the choice applies process-wide to every later call.
        /// </summary>
        private static bool useDefaultProvider;

        /// <summary>
        /// True to use the default provider instead of the class editor provider
        /// </summary>
        public static bool UseDefaultProvider
            {
            get
                {
                return useDefaultProvider;
                }
            set
                {
                useDefaultProvider = value;
                }
            }

        /// <summary>
        /// Gets the reference paths
        /// </summary>
        public static string ReferencePaths
            {
            get
                {
                // The service and filter are fetched on every access, so a change to
                // UseDefaultProvider takes effect on the next read.
                RefPathService service = RefPathServiceFactory.GetService();
                IExtendedParameters extendedParameters = FilterProviders();
                return service.GetReferencePaths(extendedParameters);
                }
            }

        /// <summary>
        /// Returns null when UseDefaultProvider is set, so no provider filter is attached.
        /// Otherwise the call is narrowed to the one provider named below.
        /// </summary>
        private static IExtendedParameters FilterProviders()
            {
            IExtendedParameters extendedParameters = null;
            if (!UseDefaultProvider)
                {
                extendedParameters = ExtendedParameters.Create();
                List<string> providerNames = new List<string>();
                // Must match the provider's friendly name exactly, or the filter selects no
                // provider.
                providerNames.Add("ClassEditorReferencePathProvider");
                ProviderFilter filter = new ProviderFilter(false, providerNames);
                NamedValueAccessor<ProviderFilter, ProviderFilter>.SetIn(extendedParameters, filter);
                }
            return extendedParameters;
            }

        /// <summary>
        /// Replaces the reference paths with a new path
        /// </summary>
        /// <param name="path">The new reference path</param>
        public static void SetReferencePath(string path)
            {
            RefPathService service = RefPathServiceFactory.GetService();
            IExtendedParameters extendedParameters = FilterProviders();
            service.SetReferencePath(path, extendedParameters);
            }

        /// <summary>
        /// Appends a path to the reference paths
        /// </summary>
        /// <param name="path">The path to add</param>
        public static void AddReferencePath(string path)
            {
            RefPathService service = RefPathServiceFactory.GetService();
            IExtendedParameters extendedParameters = FilterProviders();
            service.AddReferencePath(path, extendedParameters);
            }
        }
    }
