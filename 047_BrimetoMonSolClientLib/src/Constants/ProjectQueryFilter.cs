/*
 * Internal string constants naming the fields a project query can filter on.
 */
namespace Brimeto.MonSol.ClientLib.Constants
{
    internal static class ProjectQueryFilter
    {
        public const string IsDeactivated = "IsDeactivated";
        public const string FederateType = "FederateType";
        public const string FederateId = "FederateId";
    }
}
