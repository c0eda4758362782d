#region Namespaces

using System.Collections.Generic;
using Brimeto.Sdk.UI.Data.CommandSettings;
using Brimeto.Vce.Interfaces.Client;

#endregion

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Command line commands are given specific keywords that are used
    /// to activate the command.  They have a consistent prompt format.
    /// They are intended to remain in the command line during all of
    /// the various sub-states used for command interaction.
    /// </summary>
    public interface ICommandLine
    {
        #region Properties

        /// <summary>
        /// The collection of toggled keyword.
        /// </summary>
        IList<IKeywordGroup> KeywordToggleGroups { get; }

        /// <summary>
        /// The collection of the keywords.
        /// </summary>
        IList<IKeywordGroup> KeywordGroups { get; }

        /// <summary>
        /// The associated control this command will work with.
        /// </summary>
        ICommandLineControl<ICustomControl> Control { get; }

        /// <summary>
        /// The original grid text you provided, before formatting.
        /// Allows for the updating of the prompt text on the fly.
        /// </summary>
        string Prompt { get; set; }

        /// <summary>
        /// The formatted prompt is the text that will appear on the grid.
        /// </summary>
        string FormattedPrompt { get; }

        /// <summary>
        /// true if and only if this command line command is on the active command line..
        /// </summary>
        bool IsCurrent { get; }

        /// <summary>
        /// The result on the grid, not the command line.
        /// This property is typically set at the end of the command,
        /// and is printed to the active command line.
        /// </summary>
        string Result { get; }

        /// <summary>
        /// The command this command line command is associated with.
        /// </summary>
        ICommandLineCommand Command { get; }

        /// <summary>
        /// Default keyword that will be activated upon command activation.
        /// </summary>
        IKeyword DefaultKeyword { get; }

        /// <summary>
        /// Collection of transparent commands from the previous execution.
        /// </summary>
        IList<IKeywordGroup> TransparentCommands { get; }

        /// <summary>
        /// Whether this command line keeps other commands from starting.
        /// </summary>
        bool DisableOtherCommand { get; set; }

        #endregion
    }
}
