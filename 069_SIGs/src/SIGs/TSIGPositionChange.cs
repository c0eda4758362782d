/*
 * Class reference for the abstract TSIGPositionChange, with SigBaseInstance as its parent. As with
 * the base, every factory returns null because no instance of the abstract type can be made.
 * Concrete subclasses such as TSIGMapViewMousePositionChange supply their own CreateDefault.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SIGs
{
    [Borland.Delphi.TUnitName("SIGs")]
    public abstract partial class TSIGPositionChange : TSIGBase
    {
        #region Embarcadero RTL Connection
        [ComVisible(false), CLSCompliant(false)]
        new public partial class PositionChangeClass : TSIGBase.SigBaseClass
        {
            public PositionChangeClass()
            {
                FInstanceTypeHandle = typeof(TSIGPositionChange).TypeHandle;
                FClassParent = TSIGBase.SigBaseClass.SigBaseInstance;
            }

            static PositionChangeClass()
            {
                PositionChangeInstance = new PositionChangeClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSIGPositionChange).TypeHandle);
            }

            /// <summary>
            /// Always null. The new modifier only redeclares the base method and does not change
            /// the result.
            /// </summary>
            new public virtual object CreateDefault()
            {
                object result = null;
                return result;
            }

            /// <summary>
            /// The GUID is ignored. The method returns null like its SigBaseClass counterpart.
            /// </summary>
            new public virtual object CreateForSubscriber(System.Guid ASubscriberGUID)
            {
                object result = null;
                return result;
            }

            /// <summary>
            /// Both arguments are ignored and null is returned.
            /// </summary>
            new public virtual object CreateForSubscriberInterface(System.Guid ASubscriberGUID, [TAliasTypeAttribute(typeof(System.RuntimeTypeHandle))] System.RuntimeTypeHandle ASubscriberInterface)
            {
                object result = null;
                return result;
            }
        }
        #endregion
    }
}
