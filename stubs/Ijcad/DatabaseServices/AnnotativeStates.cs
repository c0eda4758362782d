// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.AnnotativeStates.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum AnnotativeStates
    {
        NotApplicable = 0,
        False = 1,
        True = 2,
    }
}
