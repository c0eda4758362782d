using System;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Represents an object that can be used to create commands.
    /// </summary>
    public interface ICommandFactory
    {
        /// <summary>
        /// Creates a command based on the command type.
        /// </summary>
        IBaseCommand CreateCommand(Type commandType);
    }
}
