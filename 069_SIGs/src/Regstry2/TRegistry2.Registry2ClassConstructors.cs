/*
 * Class reference for TRegistry2, linked to the TSeeThruRegistry class reference as its parent.
 * Each factory method builds a TRegistry2 through one constructor overload. The three CreateFrom
 * methods pick their overload by the enum type of their access argument.
 */
using System;

namespace Regstry2
{
    [Borland.Delphi.TUnitName("Regstry2")]
    public partial class TRegistry2 : SeeThruRegistry.TSeeThruRegistry
    {
        #region Embarcadero Class Information
        #pragma warning disable 1591
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class Registry2Class : SeeThruRegistry.TSeeThruRegistry.SeeThruRegistryClass
        {
            /// <summary>
            /// Reading SeeThruRegistryInstance runs that class's static constructor first, so the
            /// parent reference exists before it is stored.
            /// </summary>
            public Registry2Class()
            {
                FInstanceTypeHandle = typeof(TRegistry2).TypeHandle;
                FClassParent = SeeThruRegistry.TSeeThruRegistry.SeeThruRegistryClass.SeeThruRegistryInstance;
            }

            static Registry2Class()
            {
                // Building the instance here triggers the parent's static constructor through the
                // instance constructor, so the whole parent chain is set up when Registry2Instance
                // is first used.
                Registry2Instance = new Registry2Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRegistry2).TypeHandle);
            }

            /// <summary>
            /// The default value is the zero value of the enum type. Because these overloads differ
            /// only in parameter type, the argument's type alone decides which TRegistry2
            /// constructor runs.
            /// </summary>
            public virtual object CreateFromKi([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TRegistry2.UserRootAccess))]
                TRegistry2.UserRootAccess access)
            {
                object result = new TRegistry2(access);
                return result;
            }

            public virtual object CreateFromKj([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TRegistry2.LocalRootAccess))]
                TRegistry2.LocalRootAccess access)
            {
                object result = new TRegistry2(access);
                return result;
            }

            public virtual object CreateFromKk([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(TRegistry2.LocalRootReadWriteAccess))]
                TRegistry2.LocalRootReadWriteAccess access)
            {
                object result = new TRegistry2(access);
                return result;
            }

            public virtual object CreateDefault()
            {
                object result = new TRegistry2();
                return result;
            }

            /// <summary>
            /// The raw access mask goes to the uint constructor overload unchanged.
            /// </summary>
            public virtual object CreateWithAccess(uint AAccess)
            {
                object result = new TRegistry2(AAccess);
                return result;
            }
        }
        #pragma warning restore 1591
        #endregion
    }
}
