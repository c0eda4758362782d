// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): raised for a stream failure; CreateFmt formats Pascal %d/%s arguments.
using System;

namespace Borland.Vcl
{
    public class EStreamError : Exception
    {
        public EStreamError(string message) : base(message) { }

        public class MetaEStreamError : Borland.Delphi.ClassReference
        {
            public static readonly MetaEStreamError Instance = new MetaEStreamError();
        }

        public class __nf2834962a92efce3e8256a4d : MetaEStreamError
        {
            public static readonly __nf2834962a92efce3e8256a4d __nb235c1e93c71e7796b98d39c = new __nf2834962a92efce3e8256a4d();
        }

        public static EStreamError CreateFmt(string format, params object[] args)
        {
            return new EStreamError(Borland.Vcl.Units.SysUtils.Format(format, args));
        }

        /// <summary>
        /// The class reference argument is ignored, so this always returns an EStreamError, while
        /// Delphi builds an instance of the class it names.
        /// </summary>
        public static EStreamError CreateFmt(Borland.Delphi.ClassReference meta, string format, params object[] args)
        {
            return new EStreamError(Borland.Vcl.Units.SysUtils.Format(format, args));
        }
    }
}
