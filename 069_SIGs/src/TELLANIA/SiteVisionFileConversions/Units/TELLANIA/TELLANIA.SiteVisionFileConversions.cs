/*
 * The static constructor forces the class constructors of the listed units to run in a fixed order
 * before any member is used, then calls cbe.
 */
namespace TELLANIA.SiteVisionFileConversions.Units.TELLANIA {
    using Borland.Vcl.Units;
    using BaseType;
    public sealed class SiteVisionFileConversions {
        static SiteVisionFileConversions() {
            // Calling this for its own type from inside its class constructor returns at once,
            // because the type is already being initialized on this thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiteVisionFileConversions).TypeHandle);
            // System, SysUtils and Classes initialize before MivaDex, CoordinateSystem,
            // CoordinateSystemUtils and GarriVia.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MivaDex.Units.MivaDex).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoordinateSystem.Units.CoordinateSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoordinateSystemUtils.Units.CoordinateSystemUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GarriVia.Units.GarriVia).TypeHandle);
            cbe();
        }
        public static void cbe() {
        }
    }
}
