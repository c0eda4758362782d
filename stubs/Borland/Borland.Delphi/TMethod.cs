// Stand-in for the Delphi for .NET runtime (Borland.Delphi, System unit): a method pointer as its code and object, so two handlers compare equal when both match.
using System;
using System.Reflection;

namespace Borland.Delphi
{
    public struct TMethod
    {
        public MethodInfo Code;
        public object Data;

        public static explicit operator TMethod(Delegate d)
        {
            TMethod m = new TMethod();
            if (d != null)
            {
                m.Code = d.Method;
                m.Data = d.Target;
            }
            return m;
        }

        public static bool operator ==(TMethod a, TMethod b)
        {
            return object.Equals(a.Code, b.Code) && object.ReferenceEquals(a.Data, b.Data);
        }

        public static bool operator !=(TMethod a, TMethod b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is TMethod && this == (TMethod)obj; }

        public override int GetHashCode() { return (Code == null ? 0 : Code.GetHashCode()) ^ (Data == null ? 0 : Data.GetHashCode()); }
    }
}
