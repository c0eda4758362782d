// Stand-in for Bentley.ECSystem.ECPolicy of the EC system framework (not available here): written from what the Bentley parts call.

namespace Bentley.ECSystem
{
    /// <summary>Base of the service policies.</summary>
    public class ECPolicy
    {
    }
}
