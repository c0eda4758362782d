// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.DocumentLock.
using System;

namespace Itjp.Ijcad.ApplicationServices
{
    public sealed class DocumentLock : IDisposable
    {
        internal DocumentLock() { }
        public void Dispose() { }
    }
}
