// Stand-in for Bentley.ECSystem.Repository.RepositoryConnectionServicePolicy of the EC system framework (not available here): written from what the Bentley parts call.

namespace Bentley.ECSystem.Repository
{
    /// <summary>What a connection provider allows; a provider fills in the assertions it is asked about.</summary>
    public class RepositoryConnectionServicePolicy : ECPolicy
    {
        public static class PolicyAssertionNames
        {
            public const string Openable = "Openable";
            public const string Creatable = "Creatable";
        }

        public PolicyAssertion Openable { get; set; }
        public PolicyAssertion Creatable { get; set; }
    }
}
