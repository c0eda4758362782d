// Stand-in for Bentley.ECSystem.PolicyAssertion of the EC system framework (not available here): written from what the Bentley parts call.

namespace Bentley.ECSystem
{
    /// <summary>A policy's answer to one assertion: allowed or not.</summary>
    public class PolicyAssertion
    {
        public PolicyAssertion(bool allowed) { Allowed = allowed; }
        public bool Allowed { get; private set; }
    }
}
