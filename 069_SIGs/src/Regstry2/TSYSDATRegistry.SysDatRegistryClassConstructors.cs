/*
 * Class reference for TSYSDATRegistry, with Registry2Instance as its parent. It adds
 * CreateDefault2 and redeclares the three CreateFrom methods so they build TSYSDATRegistry
 * objects. CreateDefault and CreateWithAccess are inherited and still build TRegistry2.
 */
using System;

namespace Regstry2
{
    [Borland.Delphi.TUnitName("Regstry2")]
    public partial class TSYSDATRegistry : TRegistry2
    {
        #region Embarcadero Class Information
        #pragma warning disable 1591
        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public partial class SysDatRegistryClass : TRegistry2.Registry2Class
        {
            public SysDatRegistryClass()
            {
                FInstanceTypeHandle = typeof(TSYSDATRegistry).TypeHandle;
                // Reading Registry2Instance runs Registry2Class's static constructor and, through
                // it, SeeThruRegistryClass's, so every parent exists before it is linked.
                FClassParent = TRegistry2.Registry2Class.Registry2Instance;
            }

            static SysDatRegistryClass()
            {
                SysDatRegistryInstance = new SysDatRegistryClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSYSDATRegistry).TypeHandle);
            }

            /// <summary>
            /// Uses a separate name instead of overriding CreateDefault, so calling CreateDefault
            /// on this class reference still returns a TRegistry2.
            /// </summary>
            public virtual object CreateDefault2()
            {
                object result = new TSYSDATRegistry();
                return result;
            }

            /// <summary>
            /// These are declared virtual rather than override, so they hide the Registry2Class
            /// versions. A call through a Registry2Class-typed reference still builds a TRegistry2,
            /// not a TSYSDATRegistry.
            /// </summary>
            public virtual object CreateFromKi([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TRegistry2.UserRootAccess))]
                TRegistry2.UserRootAccess access)
            {
                object result = new TSYSDATRegistry(access);
                return result;
            }

            public virtual object CreateFromKj([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TRegistry2.LocalRootAccess))]
                TRegistry2.LocalRootAccess access)
            {
                object result = new TSYSDATRegistry(access);
                return result;
            }

            public virtual object CreateFromKk([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TRegistry2.LocalRootReadWriteAccess))]
                TRegistry2.LocalRootReadWriteAccess access)
            {
                object result = new TSYSDATRegistry(access);
                return result;
            }
        }
        #pragma warning restore 1591
        #endregion
    }
}
