// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.IdMappingEventHandler.
namespace Itjp.Ijcad.DatabaseServices
{
    public delegate void IdMappingEventHandler(object sender, IdMappingEventArgs e);
}
