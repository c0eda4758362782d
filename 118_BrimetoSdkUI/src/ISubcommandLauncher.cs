namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The ISubcommandLauncher interface defines members that enable you to
    /// launch an SDK Platform command from within another command.
    /// </summary>
    public interface ISubcommandLauncher
    {
        /// <summary>
        /// The Launch member of the ISubcommandLauncher interface launches
        /// a subcommand from within a command.
        /// </summary>
        /// <param name="commandKey"></param>
        /// <param name="resultsCallback"></param>
        void Launch(string commandKey, System.EventHandler resultsCallback);

        /// <summary>
        /// The Launch member of the ISubcommandLauncher interface launches
        /// a subcommand from within a command.
        /// </summary>
        /// <param name="commandKey">The key to launch</param>
        /// <param name="resultsCallback">The event args object with the command result.</param>
        /// <param name="parameter"></param>
        void Launch(string commandKey, System.EventHandler resultsCallback, params object[] parameter);
    }
}
