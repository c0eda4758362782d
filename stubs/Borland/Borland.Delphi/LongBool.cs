// Stand-in for the Delphi for .NET runtime (Borland.Delphi): the 32-bit Windows BOOL; any non-zero value is true. Converts to and from int.
using System.Runtime.InteropServices;

namespace Borland.Delphi
{
    [StructLayout(LayoutKind.Sequential)]
    public struct LongBool
    {
        private readonly int value;

        private LongBool(int value) { this.value = value; }

        public static readonly LongBool False = new LongBool(0);
        public static readonly LongBool True = new LongBool(-1);

        public static implicit operator int(LongBool b) { return b.value; }
        public static implicit operator LongBool(int v) { return new LongBool(v); }
        public static implicit operator bool(LongBool b) { return b.value != 0; }
        public static implicit operator LongBool(bool b) { return b ? True : False; }

        public static bool operator ==(LongBool a, LongBool b) { return (a.value != 0) == (b.value != 0); }
        public static bool operator !=(LongBool a, LongBool b) { return (a.value != 0) != (b.value != 0); }

        public override bool Equals(object obj) { return obj is LongBool && (LongBool)obj == this; }
        public override int GetHashCode() { return value != 0 ? 1 : 0; }
        public override string ToString() { return value != 0 ? "True" : "False"; }
    }
}
