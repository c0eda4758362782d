// Stand-in for Bentley.ECSystem.Repository.OpenConnectionPostEvent of the EC system framework (not available here): written from what the Bentley parts call.
using Bentley.ECSystem.Session;

namespace Bentley.ECSystem.Repository
{
    /// <summary>Raised after a connection was opened; Trigger passes it to the registered event hooks.</summary>
    public class OpenConnectionPostEvent
    {
        public const string APPLICATION = "Bentley.ECSystem.Repository";
        public const int HookCode = 2;

        public OpenConnectionPostEvent(ECSession session, RepositoryConnection connection)
        {
            Session = session;
            RepositoryConnection = connection;
        }

        public OpenConnectionPostEvent(ECSession session, string location, int state)
        {
            Session = session;
            Location = location;
        }

        public ECSession Session { get; private set; }
        public RepositoryConnection RepositoryConnection { get; private set; }
        public string Location { get; private set; }

        public bool Trigger(bool stopOnFirstAnswer)
        {
            int code = 0;
            return EventHookManager.RaiseEvent(Bentley.EC.Persistence.RepositoryEvent.APPLICATION, HookCode, this, ref code);
        }
    }
}
