// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.DocumentExtension: extension methods of a document.
namespace Itjp.Ijcad.ApplicationServices
{
    public static class DocumentExtension
    {
        public static void CloseAndDiscard(this Document document) => document.CloseAndDiscard();
    }
}
