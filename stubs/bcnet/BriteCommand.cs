// Stands in for the B-rite runtime command library (bcnet), its sign-in commands. Plain stand-in: the runtime's
// sign-in form is not here, so signing in does not happen and no user is signed in.
namespace bcnet
{
    public static class BriteCommand
    {
        /// <summary>
        /// The runtime's sign-in form is not here: nothing is shown and the result is Failed.
        /// </summary>
        public static CommandStatus AuthenticationFormWithDareAuth(string applicationName, string serverUrl, string authSiteUrl, string userName, string password)
        {
            return CommandStatus.Failed;
        }

        /// <summary>
        /// No one is signed in to the runtime.
        /// </summary>
        public static User GetAuthenticatedUser(string serverUrl)
        {
            return PribedexCommand.GetAuthenticatedUser(serverUrl);
        }
    }
}
