// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.ObjectEventHandler.
namespace Itjp.Ijcad.DatabaseServices
{
    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
}
