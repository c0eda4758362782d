using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Allows users of the SDK to register additional commands for use via a Debug Terminal.
    /// </summary>
    public interface IDebugCommandRepository : ICommandResolver
    {
        /// <summary>
        /// Adds a Debug Command that can be invoked through a Command Line in a Debug Terminal.
        /// </summary>
        /// <param name="key">Input key which will appear in the Debug Terminal.</param>
        /// <param name="executeMethod">Method to be called when the user invokes the command.</param>
        void AddDebugCommand(string key, Func<IServiceProvider, Action<object>> executeMethod);
    }
}
