/*
 * Class reference for TSeeThruRegistry, the base of the TRegistry2 chain. Its parent is the static
 * instance of the VCL TRegistry class reference named below. CreateDefault and CreateWithAccess
 * map to the two TSeeThruRegistry constructors.
 */
using System;
using Borland.Vcl;

namespace SeeThruRegistry
{
    [Borland.Delphi.TUnitName("SeeThruRegistry")]
    public partial class TSeeThruRegistry : Borland.Vcl.TRegistry
    {
        #region Embarcadero Class Information
        #pragma warning disable 1591
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class SeeThruRegistryClass : Borland.Vcl.TRegistry.__nb21fda3601b3276124f0613f
        {
            public SeeThruRegistryClass()
            {
                FInstanceTypeHandle = typeof(TSeeThruRegistry).TypeHandle;
                // Set from the TRegistry class reference's static member, so the TRegistry2 and
                // TSYSDATRegistry references ultimately chain up to it.
                FClassParent = Borland.Vcl.TRegistry.__nb21fda3601b3276124f0613f.__nb235c1e93c71e7796b98d39c;
            }

            static SeeThruRegistryClass()
            {
                SeeThruRegistryInstance = new SeeThruRegistryClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSeeThruRegistry).TypeHandle);
            }

            /// <summary>
            /// Inherited unchanged by Registry2Class and SysDatRegistryClass only where they do not
            /// redeclare it; Registry2Class declares its own CreateDefault.
            /// </summary>
            public virtual object CreateDefault()
            {
                object result = new TSeeThruRegistry();
                return result;
            }

            /// <summary>
            /// The access mask is passed through without checking; its meaning is left to the
            /// constructor.
            /// </summary>
            public virtual object CreateWithAccess(uint AAccess)
            {
                object result = new TSeeThruRegistry(AAccess);
                return result;
            }
        }
        #pragma warning restore 1591
        #endregion
    }
}
