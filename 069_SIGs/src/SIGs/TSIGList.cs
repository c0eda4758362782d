/*
 * Class reference for TSIGList, a TObjectList subclass. Its parent is the static instance of the
 * TObjectList class reference named below, and CreateDefault builds an empty TSIGList.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SIGs
{
    [Borland.Delphi.TUnitName("SIGs")]
    public partial class TSIGList : TObjectList
    {
        #region Embarcadero RTL Connection
        [ComVisible(false), CLSCompliant(false)]
        new public partial class SigListClass : TObjectList.__nbc038c68219c841419d8eb42
        {
            public SigListClass()
            {
                FInstanceTypeHandle = typeof(TSIGList).TypeHandle;
                FClassParent = TObjectList.__nbc038c68219c841419d8eb42.__nb235c1e93c71e7796b98d39c;
            }

            static SigListClass()
            {
                SigListInstance = new SigListClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSIGList).TypeHandle);
            }

            /// <summary>
            /// Hides the inherited CreateDefault with new. A call through the TObjectList class
            /// reference type does not reach this method.
            /// </summary>
            new public virtual object CreateDefault()
            {
                object result = new TSIGList();
                return result;
            }
        }
        #endregion
    }
}
