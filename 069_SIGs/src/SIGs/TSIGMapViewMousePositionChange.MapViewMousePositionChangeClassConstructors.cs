/*
 * Class reference for TSIGMapViewMousePositionChange, one level below the abstract
 * TSIGPositionChange. Its parent chain runs through PositionChangeInstance to SigBaseInstance, and
 * its CreateDefault is the only factory in that chain that builds a real object.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SIGs
{
    [Borland.Delphi.TUnitName("SIGs")]
    public partial class TSIGMapViewMousePositionChange : TSIGPositionChange
    {
        #region Embarcadero RTL Connection
        [ComVisible(false), CLSCompliant(false)]
        new public partial class MapViewMousePositionChangeClass : TSIGPositionChange.PositionChangeClass
        {
            public MapViewMousePositionChangeClass()
            {
                FInstanceTypeHandle = typeof(TSIGMapViewMousePositionChange).TypeHandle;
                // Reading PositionChangeInstance runs PositionChangeClass's static constructor,
                // which in turn reads SigBaseInstance, so both ancestors exist before linking.
                FClassParent = TSIGPositionChange.PositionChangeClass.PositionChangeInstance;
            }

            static MapViewMousePositionChangeClass()
            {
                MapViewMousePositionChangeInstance = new MapViewMousePositionChangeClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSIGMapViewMousePositionChange).TypeHandle);
            }

            /// <summary>
            /// Hides PositionChangeClass.CreateDefault, which returns null. The result depends on
            /// the reference type used for the call.
            /// </summary>
            new public virtual object CreateDefault()
            {
                object result = new TSIGMapViewMousePositionChange();
                return result;
            }
        }
        #endregion
    }
}
