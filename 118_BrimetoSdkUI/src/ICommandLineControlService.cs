using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Service module enabling the injection of custom platform input controls.
    /// </summary>
    public interface ICommandLineControlService
    {   /// <summary>
        /// Gets a command line control.
        /// </summary>
        /// <typeparam name="TControlTypeRequested">The type of the control type requested.</typeparam>
        /// <param name="nextControlAction">The next control action.</param>
        /// <returns>Command line control requested.</returns>
        ICommandLineControl<TControlTypeRequested> GetControl<TControlTypeRequested>(Action nextControlAction)
            where TControlTypeRequested : class, ICustomControl;
    }
} 
