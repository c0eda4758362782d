// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.DocumentCollectionExtension: extension methods of the document collection.
namespace Itjp.Ijcad.ApplicationServices
{
    public static class DocumentCollectionExtension
    {
        public static Document Open(this DocumentCollection documents, string fileName) => documents.Open(fileName, false, null);

        public static Document Open(this DocumentCollection documents, string fileName, bool forReadOnly) => documents.Open(fileName, forReadOnly, null);

        public static Document Add(this DocumentCollection documents, string templateFileName) => documents.Add(templateFileName);
    }
}
