// Stand-in for Bentley.ECSystem.Session.SessionManager of the EC system framework (not available here): written from what the iModel importer calls.
namespace Bentley.ECSystem.Session
{
    public static class SessionManager
    {
        public static ECSession CreateSession()
        {
            return new ECSession();
        }
    }
}
