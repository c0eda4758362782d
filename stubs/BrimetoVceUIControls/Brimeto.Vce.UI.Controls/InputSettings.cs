// Stand-in for Brimeto.Vce.UI.Controls.InputSettings of the host application: static access to the application's current input
// settings (the UI SDK's IInputSettings), which the host (here the runner or a test) sets.
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.Controls
{
    public static class InputSettings
    {
        /// <summary>The application's input settings.</summary>
        public static IInputSettings Current { get; set; }

        /// <summary>Starts the host's subcommands (e.g. a report's own output command).</summary>
        public static ISubcommandLauncher CommandLauncher => Current?.CommandLauncher;
    }
}
