/*
 * Packed record of flags, sizes, a fill byte, a name, read, write and reference counters, and a
 * TList, with no methods of its own. The static constructor only makes sure the unit's class
 * constructor has run first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace XMdecl
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [TUnitName("XMdecl")]
    public struct VAarray
    {

        public bool Active;

        public ushort NumPages;

        public ushort ElementSize;

        public int ElementsPerPage;

        public byte FillByte;

        public bool FillPage;

        public int MaxIndex;

        public string BAName;

        public uint NumReads;

        public uint NumWrites;

        public uint NumRefs;

        public TList Data;

        static VAarray()
        {
            RuntimeHelpers.RunClassConstructor(typeof(XMdecl.Units.XMdecl).TypeHandle);
        }
    }

}
