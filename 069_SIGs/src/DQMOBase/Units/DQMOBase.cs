/*
 * Holds two internal statics, a build marker number and a model configuration that starts as null.
 * Its static constructor forces nineteen other types to initialise in the listed order before
 * calling the empty InitDqmBase.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
namespace DQMOBase.Units {
    using RunClassConstructor = System.Runtime.CompilerServices.RuntimeHelpers;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DQMtype.Units;
    using Pas_DECL.Units;
    using static Borland.Delphi.Units.System;

    public sealed class DQMOBase {
        internal static int BuildMarker = 20540;
        /// <summary>
        /// Starts null and nothing in this class assigns it, so readers must handle null until
        /// another unit sets it.
        /// </summary>
        internal static TDQMModelConfiguration ModelConfig = null;
        
        static DQMOBase() {
            // Forcing BufferArrayOps, DqmDeclarations and svdbcode from here also pulls in their
            // own dependency chains, since each of their static constructors forces further units.
            RunClassConstructor.RunClassConstructor(typeof(DQMOBase).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(System).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(NativeApi).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Pas_DECL).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(DQMtype).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(mapctrls.Units.mapctrls).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Mapdisp.Units.Mapdisp).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Classes).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Graphics).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(EnhancedObjectList.Units.EnhancedObjectList).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Pas_Var.Units.Pas_Var).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(PAS_MATH.Units.PAS_MATH).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(PAS_Ba.Units.BufferArrayOps).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Pas_lang.Units.Pas_lang).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(DQMDECL2.Units.DqmDeclarations).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Dialogs).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(svdbcode.Units.svdbcode).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Math).TypeHandle);
            InitDqmBase();
        }
        /// <summary>
        /// Has no body; called last by the static constructor.
        /// </summary>
        public static void InitDqmBase() {
        }
    }
}
