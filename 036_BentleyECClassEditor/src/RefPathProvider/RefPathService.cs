using System;

using Bentley.ECSystem;
using Bentley.Exceptions;
using System.Diagnostics.CodeAnalysis;
using Bentley.EC.Plugin;
using Bentley.Collections;

namespace Bentley.EC.ClassEditor.RefPathProvider
    {
    /// <summary>
    /// Reference Path Service Archictetur.
    /// </summary>
    public abstract class RefPathService : ECService<RefPathServicePolicy, RefPathProvider>
        {
        /// <summary>
        /// When overridden in a derived class, gets the SchemaPaths string list.
        /// </summary>
        /// <param name="extendedParameters">Extended parameters for call context</param>
        /// <returns>The SchemaPaths string list.</returns>
        public abstract String GetReferencePaths(IExtendedParameters extendedParameters);

        /// <summary>
        /// When overridden in a derived class, Replaces the content of SchemaPath with a new path.
        /// </summary>
        /// <param name="path">The new value for SchemaPath to be set.</param>
        /// <param name="extendedParameters">Extended parameters for call context</param>
        public abstract void SetReferencePath(String path, IExtendedParameters extendedParameters);

        /// <summary>
        /// When overridden in a derived class, appends new path to the existing SchemaPaths string list.
        /// </summary>
        /// <param name="path">The path to add to SchemaPath.</param>
        /// <param name="extendedParameters">Extended parameters for call context</param>
        public abstract void AddReferencePath(String path, IExtendedParameters extendedParameters);
        /// <summary>
        /// RefPath Service default constructor which does not populate any providers
        /// </summary>
        protected RefPathService() : base()
            {
            }

        /// <summary>
        /// RefPath Service constructor to specify RefPathProvider instances.
        /// </summary>
        protected RefPathService(System.Collections.Generic.IList<RefPathProvider> providers) : base(providers)
            {
            }
        }
    }
