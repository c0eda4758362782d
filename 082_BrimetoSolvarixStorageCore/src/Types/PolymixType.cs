/*
 * Segment kinds: none is -1, which sits below polyline at 0.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum PolymixType
    {
        none = -1,
        polyline = 0,
        arc = 1,
        jump = 2,
    }
}
