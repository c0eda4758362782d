/*
 * When the type initializes, it forces the runtime, Registry and native API unit initializers to
 * run and then calls the empty InitSeeThruRegistry hook. The nested RegistryState class only
 * declares a private TSeeThruRegistry field.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SeeThruRegistry;
using SeeThruRegistry.Units;

namespace SeeThruRegistry.Units
{
    public sealed class SeeThruRegistry
    {
        static SeeThruRegistry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SeeThruRegistry).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
                  InitSeeThruRegistry();

        }

        public static void InitSeeThruRegistry()
        {
        }

        private class RegistryState
        {
            private TSeeThruRegistry Registry;
        }
    }
}
