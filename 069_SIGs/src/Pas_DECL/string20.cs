using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Pas_DECL
{
    /// <summary>
    /// Same pattern as string2, with a capacity of 20.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TShortString((byte) 20), TUnitName("Pas_DECL")]
    public struct string20 : IFormattable
    {
        /// <summary>
        /// Stored as given: neither the 20-byte capacity nor null is checked.
        /// </summary>
        public byte[] Data;
        public string20(byte[] Value)
        {
            this.Data = Value;
        }

        /// <summary>
        /// Keeps the caller's array itself, so later changes to it show through.
        /// </summary>
        public static implicit operator Pas_DECL.string20(byte[] Value)
        {
            Pas_DECL.string20 result;
            result.Data = Value;
            return result;
        }

        /// <summary>
        /// Returns the stored array itself, not a copy.
        /// </summary>
        public static implicit operator byte[](Pas_DECL.string20 Value)
        {
            return Value.Data;
        }

        public override string ToString()
        {
            return Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(this.Data);
        }

        public string ToString(string AFormat, IFormatProvider AProvider)
        {
            return Borland.Delphi.Units.System.__nfec5edf5bb838e1b1db4365e(this.Data, AFormat, AProvider);
        }
    }
}
