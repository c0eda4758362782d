/*
 * Wraps a raw byte array as a Delphi short string, converting implicitly to and from byte[] and
 * producing text through Borland runtime helpers.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Pas_DECL
{
    [StructLayout(LayoutKind.Auto)]
    [TShortString(20)]
    [TUnitName("Pas_DECL")]
    public struct DQMPointNameString : IFormattable
    {
        public byte[] Data;
        
        public DQMPointNameString(byte[] Value)
        {
            // The caller's array reference is stored, so later changes to that array show through
            // this value.
            this.Data = Value;
        }
        
        public static implicit operator DQMPointNameString(byte[] Value)
        {
            DQMPointNameString result;
            result.Data = Value;
            return result;
        }
        
        public static implicit operator byte[](DQMPointNameString Value)
        {
            byte[] result;
            result = Value.Data;
            return result;
        }
        
        public override string ToString()
        {
            string result;
            result = global::Borland.Delphi.Units.System.@_InternalToString_ShortString(Data);
            return result;
        }
        
        public string ToString(string AFormat, IFormatProvider AProvider)
        {
            string result;
            // The format and provider pass unchanged to the runtime helper.
            result = global::Borland.Delphi.Units.System.@_InternalFormattedToString_ShortString(Data, AFormat, AProvider);
            return result;
        }
    }
}
