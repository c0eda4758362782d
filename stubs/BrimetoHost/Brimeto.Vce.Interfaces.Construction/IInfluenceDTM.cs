// Stand-in for Brimeto.Vce.Interfaces.Construction.IInfluenceDTM of the host application's SDK: marks the lines that shape
// (influence) a takeoff surface.
namespace Brimeto.Vce.Interfaces.Construction
{
    public interface IInfluenceDTM
    {
    }
}
