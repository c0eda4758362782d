// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Messages unit): a window message with its parameters and result.
using System;

namespace Borland.Vcl
{
    public class TMessage
    {
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;
        public IntPtr Result;
    }
}
