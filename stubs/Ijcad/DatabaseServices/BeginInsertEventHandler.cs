// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.BeginInsertEventHandler.
namespace Itjp.Ijcad.DatabaseServices
{
    public delegate void BeginInsertEventHandler(object sender, BeginInsertEventArgs e);
}
