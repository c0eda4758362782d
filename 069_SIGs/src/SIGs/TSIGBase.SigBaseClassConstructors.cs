/*
 * Class reference at the root of the SIG hierarchy. TSIGBase is abstract, so all three factory
 * methods return null instead of an instance. Derived class references set FClassParent to
 * SigBaseInstance and supply their own CreateDefault.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SIGs
{
    [Borland.Delphi.TUnitName("SIGs")]
    public abstract partial class TSIGBase : System.IDisposable
    {
        #region Embarcadero RTL Connection
        [ComVisible(false), CLSCompliant(false)]
        public partial class SigBaseClass : ClassReference
        {
            public SigBaseClass()
            {
                // No FClassParent is assigned here, so this reference has no parent set by this
                // constructor.
                FInstanceTypeHandle = typeof(TSIGBase).TypeHandle;
            }

            static SigBaseClass()
            {
                SigBaseInstance = new SigBaseClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSIGBase).TypeHandle);
            }

            /// <summary>
            /// Returns null for every call. Callers must check the result, because an abstract
            /// TSIGBase cannot be built.
            /// </summary>
            public virtual object CreateDefault()
            {
                object result = null;
                return result;
            }

            /// <summary>
            /// The subscriber GUID, and the interface handle in the next overload, are ignored, and
            /// null is always returned.
            /// </summary>
            public virtual object CreateForSubscriber(System.Guid ASubscriberGUID)
            {
                object result = null;
                return result;
            }

            public virtual object CreateForSubscriberInterface(System.Guid ASubscriberGUID, [TAliasTypeAttribute(typeof(System.RuntimeTypeHandle))] System.RuntimeTypeHandle ASubscriberInterface)
            {
                object result = null;
                return result;
            }
        }
        #endregion
    }
}
