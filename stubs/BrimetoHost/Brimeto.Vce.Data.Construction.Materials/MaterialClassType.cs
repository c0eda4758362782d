// Stand-in for Brimeto.Vce.Data.Construction.Materials.MaterialClassType of the host application's SDK: what an earthen material is used as.
namespace Brimeto.Vce.Data.Construction.Materials
{
    public enum MaterialClassType
    {
        Invalid,
        Fill,
        Topsoil,
        MaterialClassTypeTopsoil = Topsoil,
    }
}
