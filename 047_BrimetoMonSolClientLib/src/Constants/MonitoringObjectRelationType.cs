/*
 * String constant naming the parent relation between monitoring objects.
 */
namespace Brimeto.MonSol.ClientLib.Constants
{
    internal static class MonitoringObjectRelationType
    {
        public const string Parent = "Parent";
    }
}
