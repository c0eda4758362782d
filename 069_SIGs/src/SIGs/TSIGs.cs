/*
 * Class reference for TSIGs, with no FClassParent set. It creates the shared SigsInstance once in
 * its static constructor and builds a TSIGs in CreateDefault.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SIGs
{
    [Borland.Delphi.TUnitName("SIGs")]
    public partial class TSIGs : System.IDisposable
    {
        #region Embarcadero RTL Connection
        [ComVisible(false), CLSCompliant(false)]
        public partial class SigsClass : ClassReference
        {
            public SigsClass()
            {
                FInstanceTypeHandle = typeof(TSIGs).TypeHandle;
            }

            static SigsClass()
            {
                SigsInstance = new SigsClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSIGs).TypeHandle);
            }

            /// <summary>
            /// The only factory on this reference; it uses the parameterless TSIGs constructor.
            /// </summary>
            public virtual object CreateDefault()
            {
                object result = new TSIGs();
                return result;
            }
        }
        #endregion
    }
}
