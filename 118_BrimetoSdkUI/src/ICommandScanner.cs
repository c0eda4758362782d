using System;
using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Service module enabling scanning for available command plugins.
    /// </summary>
    public interface ICommandScanner
    {
        /// <summary>
        /// Gets a list of all command types by searching all assemblies found in the default user application folder.
        /// </summary>
        /// <returns>List of Type objects.</returns>
        List<Type> GetCommandTypes();
    }
}
