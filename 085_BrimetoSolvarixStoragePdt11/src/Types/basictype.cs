using System;

namespace Brimeto.Solvarix.Storage.Pdt11.Types
{
    /// <summary>
    /// Members take implicit values 0 to 9 in declaration order, so reordering or inserting changes
    /// the stored numbers.
    /// </summary>
    public enum basictype
    {
        boolean,    // 0x00000000
        Char,       // 0x00000001
        Byte,       // 0x00000002
        Int,        // 0x00000003
        Int16,      // 0x00000004
        Int64,      // 0x00000005
        Float,      // 0x00000006
        Double,     // 0x00000007
        Decimal,    // 0x00000008
        String      // 0x00000009
    }
}
