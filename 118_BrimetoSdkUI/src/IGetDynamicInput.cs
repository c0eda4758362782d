using System;
using Brimeto.Sdk.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Returns DynamicCommandLineText via IObservable.
    /// </summary>
    public interface IGetDynamicInput : IObservable<string>
    {
        /// <summary>
        /// The underlying command line.
        /// </summary>
        ICommandLine CommandLine { get; }
        /// <summary>
        /// Gets or sets whether the InputIsLocked.
        /// </summary>
        bool IsInputLocked { get;set; }
    }
}
