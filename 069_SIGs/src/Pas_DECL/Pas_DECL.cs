/*
 * Declares fixed-capacity byte-string value types, each a thin wrapper over one byte array. Every
 * struct has the same shape. A constructor and an implicit conversion from byte[] store the array
 * reference as given, the reverse conversion hands that same reference back, and both ToString
 * overloads pass the bytes to runtime helpers and return the string those produce. The types
 * differ only in name and in the number their TShortString attribute carries as the capacity;
 * nothing here checks the array length against it.
 */
namespace Pas_DECL
{
    using System;
    using Borland.Delphi;
using System.Runtime.InteropServices;

    /// <summary>
    /// Capacity 2 per the attribute. The wrapper shares the array rather than copying it, so a
    /// change to the bytes made through either the struct or the original array is seen by both.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TShortString((byte) 2), TUnitName("Pas_DECL")]
    public struct string2 : IFormattable
    {
        /// <summary>
        /// Public and settable. A default-constructed value leaves it null, and the constructor
        /// accepts null or an array of any length.
        /// </summary>
        public byte[] Data;
        public string2(byte[] Value)
        {
            this.Data = Value;
        }

        /// <summary>
        /// Assigns the one field directly, with the same effect as the constructor; it lets a
        /// byte[] be passed wherever a string2 is expected.
        /// </summary>
        public static implicit operator Pas_DECL.string2(byte[] Value)
        {
            Pas_DECL.string2 result;
            result.Data = Value;
            return result;
        }

        /// <summary>
        /// Returns the wrapped reference itself, so converting byte[] to string2 and back yields
        /// the identical array object.
        /// </summary>
        public static implicit operator byte[](Pas_DECL.string2 Value)
        {
            return Value.Data;
        }

        /// <summary>
        /// Returns whatever the runtime helper produces from the bytes. The IFormattable overload
        /// below hands the bytes, format and provider to a second helper.
        /// </summary>
        public override string ToString()
        {
            return Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(this.Data);
        }

        public string ToString(string AFormat, IFormatProvider AProvider)
        {
            return Borland.Delphi.Units.System.__nfec5edf5bb838e1b1db4365e(this.Data, AFormat, AProvider);
        }
    }

    /// <summary>
    /// Capacity 3, with the same shape as string2: conversions share the byte array, and the
    /// attribute's count is not enforced here.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TUnitName("Pas_DECL"), TShortString((byte) 3)]
    public struct string3 : IFormattable
    {
        public byte[] Data;
        public string3(byte[] Value)
        {
            this.Data = Value;
        }

        /// <summary>
        /// Converting a null byte[] yields a string3 whose Data is null rather than raising an
        /// error.
        /// </summary>
        public static implicit operator Pas_DECL.string3(byte[] Value)
        {
            Pas_DECL.string3 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string3 Value)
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

    /// <summary>
    /// Capacity 4. A byte[] of any other length is accepted, because no member inspects its length.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TUnitName("Pas_DECL"), TShortString((byte) 4)]
    public struct string4 : IFormattable
    {
        public byte[] Data;
        public string4(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string4(byte[] Value)
        {
            Pas_DECL.string4 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string4 Value)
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

    /// <summary>
    /// Capacity 8. The attribute arguments are listed in a different order than in the neighbouring
    /// types, which makes no difference.
    /// </summary>
    [TShortString((byte) 8), TUnitName("Pas_DECL"), StructLayout(LayoutKind.Auto)]
    public struct string8 : IFormattable
    {
        public byte[] Data;
        public string8(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string8(byte[] Value)
        {
            Pas_DECL.string8 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string8 Value)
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

    /// <summary>
    /// Capacity 10. Copying the struct copies only the reference, so two string10 values can wrap
    /// one array.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TUnitName("Pas_DECL"), TShortString((byte) 10)]
    public struct string10 : IFormattable
    {
        public byte[] Data;
        public string10(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string10(byte[] Value)
        {
            Pas_DECL.string10 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string10 Value)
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

    /// <summary>
    /// Capacity 15. ToString uses the same helper as every other type here, so the output depends
    /// only on the bytes, not on which wrapper holds them.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TShortString((byte) 15), TUnitName("Pas_DECL")]
    public struct string15 : IFormattable
    {
        public byte[] Data;
        public string15(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string15(byte[] Value)
        {
            Pas_DECL.string15 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string15 Value)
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

    /// <summary>
    /// The attribute's 0x10 is 16 in decimal, matching the type name.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TUnitName("Pas_DECL"), TShortString((byte) 0x10)]
    public struct string16 : IFormattable
    {
        public byte[] Data;
        public string16(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string16(byte[] Value)
        {
            Pas_DECL.string16 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string16 Value)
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

    /// <summary>
    /// The attribute's 0x19 is 25 in decimal, the capacity the name gives.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TUnitName("Pas_DECL"), TShortString((byte) 0x19)]
    public struct string25 : IFormattable
    {
        public byte[] Data;
        public string25(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string25(byte[] Value)
        {
            Pas_DECL.string25 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string25 Value)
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

    /// <summary>
    /// Capacity 30. The implicit conversions make string30 and byte[] interchangeable in
    /// assignments and arguments without casts.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TUnitName("Pas_DECL"), TShortString((byte) 30)]
    public struct string30 : IFormattable
    {
        public byte[] Data;
        public string30(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string30(byte[] Value)
        {
            Pas_DECL.string30 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string30 Value)
        {
            return Value.Data;
        }

        public override string ToString()
        {
            return Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(this.Data);
        }

        /// <summary>
        /// AFormat and AProvider go to the helper untouched; this method adds no formatting of its
        /// own.
        /// </summary>
        public string ToString(string AFormat, IFormatProvider AProvider)
        {
            return Borland.Delphi.Units.System.__nfec5edf5bb838e1b1db4365e(this.Data, AFormat, AProvider);
        }
    }

    /// <summary>
    /// Capacity 40, with the same sharing and unchecked length as the types above.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TUnitName("Pas_DECL"), TShortString((byte) 40)]
    public struct string40 : IFormattable
    {
        public byte[] Data;
        public string40(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string40(byte[] Value)
        {
            Pas_DECL.string40 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string40 Value)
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

    /// <summary>
    /// Capacity 50.
    /// </summary>
    [TUnitName("Pas_DECL"), TShortString((byte) 50), StructLayout(LayoutKind.Auto)]
    public struct string50 : IFormattable
    {
        public byte[] Data;
        public string50(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string50(byte[] Value)
        {
            Pas_DECL.string50 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string50 Value)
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

    /// <summary>
    /// The attribute's 0x84 is 132 in decimal, matching string132.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TUnitName("Pas_DECL"), TShortString((byte) 0x84)]
    public struct string132 : IFormattable
    {
        public byte[] Data;
        public string132(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.string132(byte[] Value)
        {
            Pas_DECL.string132 result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.string132 Value)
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

    /// <summary>
    /// Named for its use rather than its size; the attribute's 0x20 gives a capacity of 32.
    /// </summary>
    [TUnitName("Pas_DECL"), TShortString((byte) 0x20), StructLayout(LayoutKind.Auto)]
    public struct description_string : IFormattable
    {
        public byte[] Data;
        public description_string(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.description_string(byte[] Value)
        {
            Pas_DECL.description_string result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.description_string Value)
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

    /// <summary>
    /// Capacity 14 per its attribute. Apart from the name, it behaves exactly like the numbered
    /// string types above.
    /// </summary>
    [StructLayout(LayoutKind.Auto), TShortString((byte) 14), TUnitName("Pas_DECL")]
    public struct PointNameString : IFormattable
    {
        public byte[] Data;
        public PointNameString(byte[] Value)
        {
            this.Data = Value;
        }

        public static implicit operator Pas_DECL.PointNameString(byte[] Value)
        {
            Pas_DECL.PointNameString result;
            result.Data = Value;
            return result;
        }

        public static implicit operator byte[](Pas_DECL.PointNameString Value)
        {
            return Value.Data;
        }

        /// <summary>
        /// For a default PointNameString, the helper receives a null array, and its result in that
        /// case is whatever the helper returns.
        /// </summary>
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
