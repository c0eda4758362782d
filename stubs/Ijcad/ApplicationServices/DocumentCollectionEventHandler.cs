// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.DocumentCollectionEventHandler.
namespace Itjp.Ijcad.ApplicationServices
{
    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);
}
