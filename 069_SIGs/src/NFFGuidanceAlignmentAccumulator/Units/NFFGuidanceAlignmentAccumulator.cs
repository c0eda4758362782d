/*
 * Holds one module-wide tolerance, kMinStationIncrement. The static constructor sets it to 0.001,
 * then forces the runtime, system-utility and several other units to initialise, and finally calls
 * the empty InitialiseGuidanceModule hook.
 */
namespace NFFGuidanceAlignmentAccumulator.Units {
    public sealed class NFFGuidanceAlignmentAccumulator {
        /// <summary>
        /// Declared as a static field rather than a const, so it is assigned during type
        /// initialisation and any code can overwrite it afterwards.
        /// </summary>
        public static double kMinStationIncrement;
        static NFFGuidanceAlignmentAccumulator() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFGuidanceAlignmentAccumulator).TypeHandle);
            // Assigned before the dependency units initialise, so it already reads 0.001 if any of
            // them look at it meanwhile.
            kMinStationIncrement = 0.001;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFF.Units.NFF).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFTypes.Units.NFFTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFLinework.Units.NFFLinework).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NortaBex.Units.NortaBex).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MivaDex.Units.MivaDex).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // Runs only after every unit listed above has been initialised.
            InitialiseGuidanceModule();
        }
        public static void InitialiseGuidanceModule() {
        }
    }
}
