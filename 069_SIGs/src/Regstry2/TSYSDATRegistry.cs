/*
 * Registry wrapper whose parameterless constructor opens the SYS_DAT subkey, creating it if
 * absent, and shows a message when that fails; the other constructors only pass the access
 * selector on to TRegistry2.
 */
using System.Runtime.InteropServices;

namespace Regstry2
{
    public partial class TSYSDATRegistry
        : TRegistry2
    {
        public TSYSDATRegistry()
        : base(TRegistry2.UserRootAccess.CurrentUser)
        {
            // The path has no leading separator, so it opens under the base key that the
            // TRegistry2 constructor has just opened.
            if (!OpenKey("SYS_DAT", true))
            {
                Borland.Vcl.Units.Dialogs.ShowMessage(Pas_lang.Units.Pas_lang.DVMstr(Regstry2.Units.Regstry2.SecondaryCode));
            }
        }

        public TSYSDATRegistry([In] [DefaultParameterValue(TRegistry2.UserRootAccess.CurrentUser)] TRegistry2.UserRootAccess by)
        : base(by)
        {
        }
        public TSYSDATRegistry([In] [DefaultParameterValue(TRegistry2.LocalRootAccess.LocalMachine)] TRegistry2.LocalRootAccess by)
        : base(by)
        {
        }
        public TSYSDATRegistry([In] [DefaultParameterValue(TRegistry2.LocalRootReadWriteAccess.ReadWriteAccess)] TRegistry2.LocalRootReadWriteAccess by)
        : base(by)
        {
        }
    }
}
