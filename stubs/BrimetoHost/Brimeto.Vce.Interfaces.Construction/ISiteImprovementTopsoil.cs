// Stand-in for Brimeto.Vce.Interfaces.Construction.ISiteImprovementTopsoil of the host application's SDK: a site improvement
// material that is topsoil, with the thickness of its top layer.
namespace Brimeto.Vce.Interfaces.Construction
{
    public interface ISiteImprovementTopsoil : ISiteImprovementMaterial
    {
        double TopThickness { get; }
    }
}
