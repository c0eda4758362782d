// Stand-in for Brimeto.Vce.Interfaces.Construction.IMaterialProperties of the host application's SDK: a member that describes a material.
namespace Brimeto.Vce.Interfaces.Construction
{
    public interface IMaterialProperties
    {
        string Name { get; }
    }
}
