/*
 * Implements growable arrays addressed by a 1-based array id into XMdecl.BA_arrayptr and a 0-based
 * element index. BA_put, BA_get and BA_ref reject negative indexes. When the index reaches
 * MaxIndex they grow the entry through GrowArray, then write or read the slot in its Data list.
 * The static constructor runs Ba_init through InitBufferArrays to mark all entries inactive. It
 * also passes Finalization as a _FinalizeHandler, which writes a report only when a registry debug
 * value asks for it.
 */
using System;
using System.Runtime.InteropServices;
using static BaseType.Units.BaseType;
using Borland.Delphi;
using Borland.Vcl;
using static datelib2.Units.datelib2;
using EHandler.Units;
using IGNStack.Units;
using PAS_Str.Units;
using RATypes.Units;
using Regstry2;
using Regstry2.Units;
using SeeThruRegistry.Units;
using XMdecl;
using static XMdecl.Units.XMdecl;
namespace PAS_Ba.Units {
    using RunClassConstructor = System.Runtime.CompilerServices.RuntimeHelpers;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Pas_DECL.Units;
    using static Borland.Delphi.Units.System;
    using static Borland.Vcl.Units.Math;
    using static Borland.Vcl.Units.SysUtils;

    public sealed partial class BufferArrayOps {

        static BufferArrayOps() {
            // Forces XMdecl and the other units first, so that BA_arrayptr exists before Ba_init
            // touches it.
            RunClassConstructor.RunClassConstructor(typeof(BufferArrayOps).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(System).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Pas_DECL).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(XMdecl.Units.XMdecl).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Math).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Regstry2.Units.Regstry2).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(datelib2.Units.datelib2).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Classes).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(SeeThruRegistry.Units.SeeThruRegistry).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Registry).TypeHandle);
            System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            InitBufferArrays();
        }

        /// <summary>
        /// Always throws; Error_no is ignored and the message shows Arrayindx, so the index checks
        /// below, which pass 26, produce "BA runtime error 26 has occurred".
        /// </summary>
        internal static void RaiseRuntimeError(int Error_no, int Arrayindx)
        {
            throw new Exception(Format("BA runtime error %d has occurred", new object[] { Arrayindx }));
        }
        
        /// <summary>
        /// New size is MaxIndex * 2 + 1, or index if that is larger: MaxIndex 10 with index 15
        /// gives 21, with index 50 gives 50. Data is then given size + 1 slots, so index size is
        /// valid. NumPages becomes (size + 1) / ElementsPerPage + 1; for example, 22 / 8 + 1 = 3.
        /// </summary>
        internal static void GrowArray(int arrayid, int index)
        {
            int size;
            unsafe {
                // fixed pins the struct inside BA_arrayptr, so changes go to the array entry
                // itself rather than a copy; arrayid 1 maps to element 0.
                fixed (VAarray* local_array = &BA_arrayptr[arrayid - 1]) {
                    size = (int)(((*local_array).MaxIndex * 2) + 1);
                    if ((int)index > size) {
                        size = (int)index;
                    }
                    
                    int numpages = ((size + 1) / (*local_array).ElementsPerPage) + 1;
                    (*local_array).Data.Capacity = (size + 1);
                    // Count is only raised here, never lowered, so existing elements are kept.
                    if ((*local_array).Data.Count < (size + 1)) {
                        (*local_array).Data.Count = (size + 1);
                    }
                    (*local_array).NumPages = (ushort)numpages;
                    (*local_array).MaxIndex = size;
                    
                }
            }
            
        }
        
        public static void Ba_init()
        {
            ushort i;
            i = 1;
            // i runs from 1 to 254, covering all 254 entries of BA_arrayptr at indexes 0..253.
            do{
                (BA_arrayptr[i - 1].Active) = false;
                i++;
            } while (!(i == 255));
        }
        
        public static void BA_put(int arrayid, int index, [In] object value)
        {
            // arrayid is not range-checked here; values outside 1..254 make the BA_arrayptr access
            // throw.
            if (index < 0) {
                RaiseRuntimeError(0, 26);
            }
            
            unsafe {
                fixed (VAarray* local_array = &BA_arrayptr[arrayid - 1]) {
                    // The test is >=, so an index equal to MaxIndex also triggers growth.
                    if ((int)index >= (*local_array).MaxIndex) {
                        GrowArray(arrayid, index);
                    }
                    
                    (*local_array).Data.set_Items(index, value);
                }
            }
            
        }
        
        public static void BA_get(int arrayid, int index, ref object value)
        {
            if (index < 0) {
                RaiseRuntimeError(0, 26);
            }
            
            unsafe {
                fixed (VAarray* local_array = &BA_arrayptr[arrayid - 1]) {
                    // Reads grow the array too, so reading past the current end returns the slot's
                    // value instead of failing on range.
                    if (index >= (*local_array).MaxIndex) {
                        GrowArray(arrayid, index);
                    }
                    
                    value = (*local_array).Data.get_Items(index);
                }
            }
            
        }
        
        /// <summary>
        /// Same steps as BA_get, but returns the element instead of filling a ref parameter.
        /// </summary>
        public static object BA_ref(int arrayid, int index)
        {
            if (index < 0) {
                RaiseRuntimeError(0, 26);
            }
            
            object result;
            unsafe {
                fixed (VAarray* local_array = &BA_arrayptr[arrayid - 1]) {
                    if (index >= (*local_array).MaxIndex) {
                        GrowArray(arrayid, index);
                    }
                    
                    result = (*local_array).Data.get_Items(index);
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// Only stores the two fill settings on the entry; no element data is touched here.
        /// </summary>
        public static void BA_SetFill(int arrayid, Boolean doFill, byte Fillwith)
        {
            unsafe {
                fixed (VAarray* local_array = &BA_arrayptr[arrayid - 1]) {
                    (*local_array).FillPage = doFill;
                    (*local_array).FillByte = Fillwith;
                }
            }
            
        }
        
        /// <summary>
        /// reads and writes come from the XMdecl counters, while disk and pages are always reported
        /// as 0.
        /// </summary>
        public static void BA_stats(ref int reads, ref int writes, ref int disk, ref int pages)
        {
            reads = BAreads;
            writes = BAwrites;
            disk = 0;
            pages = 0;
        }
        
        /// <summary>
        /// Opens the Debug key under the local-machine root without creating it, and writes the
        /// active-array report to a fixed file only when BAactive reads 1. The finally block frees
        /// the registry object even if the key does not open or a read throws.
        /// </summary>
        internal static void ReportBAsFromRegistry()
        {
            TRegistry2 reg;
            
            reg = new TRegistry2(TRegistry2.LocalRootAccess.LocalMachine);
            try {
                if (reg.OpenKey("Debug", false)) {
                    if (reg.ReadInteger("BAactive") == 1) {
                        ReportActiveBAsToFile("c:\\BAs.RPT");
                    }
                    
                    reg.CloseKey();
                }
            }
            finally {
                reg.Free();
            }
            
        }
        
        /// <summary>
        /// Adds ElementSize once per non-null slot of Data, so three filled slots of size 8 give
        /// 24; an empty list or all-null slots give 0.
        /// </summary>
        public static int BA_AllocationSize(int ArrayID)
        {
            int idx;
            int stop;
            int result;
            
            result = 0;
            unsafe {
                fixed (VAarray* local_array = &BA_arrayptr[ArrayID - 1]) {
                    stop = (*local_array).Data.Count - 1;
                    for (idx = 0; idx <= stop; idx++) {
                        if ((*local_array).Data.get_Items(idx) != null) {
                            result = (int)(result + (*local_array).ElementSize);
                        }
                    }
                }
            }
            
            return result;
        }
        
        public static void Finalization()
        {
            ReportBAsFromRegistry();
        }
        
        /// <summary>
        /// Called by the static constructor after the dependency units are initialised.
        /// </summary>
        public static void InitBufferArrays()
        {
            Ba_init();
        }
    }
}
