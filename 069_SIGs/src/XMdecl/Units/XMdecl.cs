/*
 * Declares the shared state for the buffer-array routines. It holds a table of 254 VAarray entries
 * indexed by array id minus one, a page size constant and an optional debug callback. It also has
 * read, write and reference counters that start at zero. Its static constructor forces four other
 * units to initialise, then calls the empty InitArrays.
 */
using System;
namespace XMdecl.Units {
    using RunClassConstructor = System.Runtime.CompilerServices.RuntimeHelpers;
    using BaseType.Units;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Pas_DECL.Units;

    public sealed class XMdecl {
        /// <summary>
        /// 65536 is 2^16.
        /// </summary>
        public const UInt32 BA_pagesize = 65536;
        public static VAarray[] BA_arrayptr = new VAarray[254];
        public static VoidCallback BAdebugProc = null;
        public static int BAreads = 0;
        public static int BAwrites = 0;
        public static int BArefs = 0;
        
        static XMdecl() {
            RunClassConstructor.RunClassConstructor(typeof(XMdecl).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(System).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Classes).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(BaseType).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Pas_DECL).TypeHandle);
            InitArrays();
        }
        
        public static void InitArrays() {
        }
    }
}
