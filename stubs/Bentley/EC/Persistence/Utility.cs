// Stand-in for Bentley.EC.Persistence.Utility of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence
{
    /// <summary>Base of the plug-ins' query helper classes.</summary>
    public class Utility
    {
    }
}
