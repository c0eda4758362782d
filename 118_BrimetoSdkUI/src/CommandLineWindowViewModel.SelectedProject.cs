namespace Brimeto.Sdk.UI
{
    public sealed partial class CommandLineWindowViewModel
    {
        /// <summary>
        ///     Gets the project the command works in: the project the input assumes.
        /// </summary>
        public Brimeto.Vce.Core.Components.Project SelectedProject => this.ClientSupport?.InputSettings?.AssumedProject as Brimeto.Vce.Core.Components.Project;

        /// <summary>
        ///     Gets the holder of the command settings: the client support.
        /// </summary>
        public IClientSupport SettingsController => this.ClientSupport;
    }
}
