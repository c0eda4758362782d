// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.MlineJustification.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum MlineJustification
    {
        Top = 0,
        Zero = 1,
        Bottom = 2,
    }
}
