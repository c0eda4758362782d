/*
 * Class reference for TSIGMapViewMouseButtonChange, with SigBaseInstance as its parent.
 * CreateDefault builds a real instance; the inherited subscriber factories return null.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SIGs
{
    [Borland.Delphi.TUnitName("SIGs")]
    public partial class TSIGMapViewMouseButtonChange : TSIGBase
    {
        #region Embarcadero RTL Connection
        [ComVisible(false), CLSCompliant(false)]
        new public partial class MapViewMouseButtonChangeClass : TSIGBase.SigBaseClass
        {
            public MapViewMouseButtonChangeClass()
            {
                FInstanceTypeHandle = typeof(TSIGMapViewMouseButtonChange).TypeHandle;
                FClassParent = TSIGBase.SigBaseClass.SigBaseInstance;
            }

            static MapViewMouseButtonChangeClass()
            {
                MapViewMouseButtonChangeInstance = new MapViewMouseButtonChangeClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSIGMapViewMouseButtonChange).TypeHandle);
            }

            /// <summary>
            /// Declared new, not override, so only a call through this class's own reference type
            /// builds a TSIGMapViewMouseButtonChange.
            /// </summary>
            new public virtual object CreateDefault()
            {
                object result = new TSIGMapViewMouseButtonChange();
                return result;
            }
        }
        #endregion
    }
}
