using System.Diagnostics.CodeAnalysis;
using Bentley.ECSystem;
using Bentley.Exceptions;
using Bentley.EC.Plugin;
using Bentley.Collections;

namespace Bentley.EC.ClassEditor.RefPathProvider
    {
    /// <summary>
    /// Base class for Reference Path Architecture providers
    /// </summary>
    public abstract class RefPathProvider : ECProvider<RefPathServicePolicy>
        {
        /// <summary>
        /// When overridden in a derived class, gets the SchemaPaths string list.
        /// </summary>
        /// <returns>The SchemaPaths string list.</returns>
        public abstract string GetReferencePaths();

        /// <summary>
        /// When overridden in a derived class, Replaces the content of SchemaPath with a new path.
        /// </summary>
        /// <param name="path">The new value for SchemaPath to be set.</param>
        public abstract void SetReferencePath(string path);

        /// <summary>
        /// When overridden in a derived class, appends new path to the existing SchemaPaths string list.
        /// </summary>
        /// <param name="path">The path to add to SchemaPath.</param>
        public abstract void AddReferencePath(string path);

        /// <summary>
        /// Constructor
        /// </summary>
        protected RefPathProvider ()
            {
            }
        }
     }
