/*
 * Forces System's static constructor to run, then calls InitFfiDecl, which has an empty body; the
 * class has no other members.
 */
namespace DQMFFIDecl.Units {
    using RunClassConstructor = System.Runtime.CompilerServices.RuntimeHelpers;
    using Borland.Delphi.Units;
    using static Borland.Delphi.Units.System;

    public sealed class DQMFFIDecl {

        static DQMFFIDecl() {
            RunClassConstructor.RunClassConstructor(typeof(DQMFFIDecl).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(System).TypeHandle);
            InitFfiDecl();
        }
        public static void InitFfiDecl() {
        }
    }
}
