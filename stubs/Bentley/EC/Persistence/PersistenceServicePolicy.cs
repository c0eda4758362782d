// Stand-in for Bentley.EC.Persistence.PersistenceServicePolicy of the EC persistence framework (not available here): written from what the Bentley parts call.
using Bentley.ECSystem;

namespace Bentley.EC.Persistence
{
    /// <summary>What a persistence provider allows; a provider fills in the assertions it is asked about.</summary>
    public class PersistenceServicePolicy : ECPolicy
    {
        public static class PolicyAssertionNames
        {
            public const string Selectable = "Selectable";
            public const string Insertable = "Insertable";
            public const string Updateable = "Updateable";
            public const string Deleteable = "Deleteable";
        }

        public PolicyAssertion Selectable { get; set; }
        public PolicyAssertion Insertable { get; set; }
        public PolicyAssertion Updateable { get; set; }
        public PolicyAssertion Deleteable { get; set; }
    }
}
