// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.DocumentLockModeChangedEventArgs: raised as a command locks the drawing; a handler may veto the command.
using System;

namespace Itjp.Ijcad.ApplicationServices
{
    public class DocumentLockModeChangedEventArgs : EventArgs
    {
        public DocumentLockModeChangedEventArgs(Document document, string globalCommandName)
        {
            Document = document;
            GlobalCommandName = globalCommandName;
        }

        public Document Document { get; }
        public string GlobalCommandName { get; }
        public bool IsVetoed { get; private set; }

        public void Veto() => IsVetoed = true;
    }
}
