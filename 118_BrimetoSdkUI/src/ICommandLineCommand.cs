/*
 * Declares the contract for command line commands; the InheritedExport attribute makes MEF export
 * every implementing type under this interface, so implementations are found without carrying
 * their own export attributes.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using System.ComponentModel.Composition;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.UI.Data.CommandSettings;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.NETStandard;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Base command implemented by all command line commands.
    /// </summary>
    [InheritedExport()]
    public interface ICommandLineCommand
    {
        string ImageName { get; }
        string Key { get; }
        string CommandName { get; }

        /// <summary>
        /// Runs the command asynchronously with the given platform and observer; the task returns
        /// an untyped object, so callers must cast it.
        /// </summary>
        Task<object> Execute( ICommandLineCommandPlatform platform, IPlatformActionObserver observer );

        #region Properties

        string Caption { get; }
        string HelpTopic { get; }

        #endregion

        #region Action Properties

        /// <summary>
        ///  The action that is run when the command is cancelled.
        /// </summary>
        Action CommandCancelledAction { get; set; }

        #endregion
    }
}
