/*
 * Project federate types; TC is the only member, with value 0.
 */
namespace Brimeto.MonSol.ClientLib.Constants
{
    internal enum ProjectFederateType
    {
        TC
    }
}
