// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.DocumentCollectionEventArgs.
using System;

namespace Itjp.Ijcad.ApplicationServices
{
    public class DocumentCollectionEventArgs : EventArgs
    {
        internal DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }
}
