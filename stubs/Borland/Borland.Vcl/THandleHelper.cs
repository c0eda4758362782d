// Stand-in for the Delphi for .NET runtime (Borland.Vcl): converts numbers to and from Windows handles (IntPtr).
using System;

namespace Borland.Vcl
{
    public static class THandleHelper
    {
        public static IntPtr op_Implicit(uint value) { return new IntPtr(unchecked((long)value)); }
        public static IntPtr op_Implicit(int value) { return new IntPtr(value); }
        public static uint op_Implicit(IntPtr value) { return unchecked((uint)value.ToInt64()); }
    }
}
