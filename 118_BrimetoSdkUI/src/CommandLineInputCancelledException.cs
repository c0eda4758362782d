using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    ///     The exception that is thrown when an attempt to initialize a Command Line control is cancelled.
    /// </summary>
    public class CommandLineInputCancelledException : Exception
    {
    }
}
