using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    ///     The exception that is thrown when an error occurs in the initialization of a Command Line Control.
    /// </summary>
    public class CommandLineControlException : Exception
    {
    }

    /// <summary>
    ///     The exception that is thrown when an attempt to initialize a Command Line Control
    ///     while the Command Line is in the process of being closed.
    /// </summary>
    public class CommandLineSetupException : Exception
    {
        public CommandLineSetupException(string message) : base(message)
        {
        }
    }
}
