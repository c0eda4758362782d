// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.CommandEventHandler.
namespace Itjp.Ijcad.ApplicationServices
{
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}
