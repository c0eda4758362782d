/*
 * Class reference for TSIGDisplayProfileInfo, linked to SigBaseInstance as its parent. Its
 * CreateDefault builds a real instance, while the subscriber-based factories inherited from
 * SigBaseClass still return null.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SIGs
{
    [Borland.Delphi.TUnitName("SIGs")]
    public partial class TSIGDisplayProfileInfo : TSIGBase
    {
        #region Embarcadero RTL Connection
        [ComVisible(false), CLSCompliant(false)]
        new public partial class DisplayProfileInfoClass : TSIGBase.SigBaseClass
        {
            public DisplayProfileInfoClass()
            {
                FInstanceTypeHandle = typeof(TSIGDisplayProfileInfo).TypeHandle;
                FClassParent = TSIGBase.SigBaseClass.SigBaseInstance;
            }

            static DisplayProfileInfoClass()
            {
                DisplayProfileInfoInstance = new DisplayProfileInfoClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSIGDisplayProfileInfo).TypeHandle);
            }

            /// <summary>
            /// Declared with new, so it hides rather than overrides the base method. Through a
            /// SigBaseClass-typed reference, CreateDefault still returns null.
            /// </summary>
            new public virtual object CreateDefault()
            {
                object result = new TSIGDisplayProfileInfo();
                return result;
            }
        }
        #endregion
    }
}
