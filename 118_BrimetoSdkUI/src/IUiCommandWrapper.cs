using System.Windows.Input;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Wraps a UIC.Command that does not have WinForms dependencies.
    /// </summary>
    public interface IUiCommandWrapper : IUiCommand, ICommand
    {
        /// <summary>
        /// Gets an interface to support fetching additional tooltip information for a command.
        /// </summary>
        ICommandIconExtension CommandIconExtension { get; }

        /// <summary>
        /// Gets an interface to support sub commands.
        /// </summary>
        ISubcommand SubCommand { get; }

        /// <summary>
        /// Gets an interface to provide members for SnapCommand.
        /// </summary>
        ISnapCommand SnapCommand { get; }

        /// <summary>
        /// Gets an interface to support toggle state.
        /// </summary>
        IToggleCommand ToggleCommand { get; }

        /// <summary>
        /// Gets an interface to support gallery option command.
        /// </summary>
        IGalleryOptionCommand GalleryOptionCommand { get; }

        /// <summary>
        /// Gets an interface to support toolbar.
        /// </summary>
        ICommandToolbarSupport CommandToolbarSupport { get; }

        /// <summary>
        /// Gets an interface to support start up for a command.
        /// </summary>
        ICommandStartup CommandStartup { get; }

        /// <summary>
        /// Gets an interface to support log command.
        /// </summary>
        ICommandLogSupport CommandLogSupport { get; }

        /// <summary>
        /// Gets an interface to support pre-process command.
        /// </summary>
        IPreProcessCommand PreProcessCommand { get; }

        /// <summary>
        /// Gets an interface to support post-process command.
        /// </summary>
        IPostProcessCommand PostProcessCommand { get; }

        /// <summary>
        /// Gets an interface to support mid-process command.
        /// </summary>
        IMidProcessCommand MidProcessCommand { get; }

        /// <summary>
        /// Gets an interface to support Design Members selection button.
        /// </summary>
        IMemberSelectionButtonItem MemberSelectionButtonItem { get; }
    }
}
