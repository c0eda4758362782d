using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace ControlDisplayedDetecter
{
    public partial class TControlDisplayedDetecter
    {
        /// <summary>
        /// Class reference of TControlDisplayedDetecter, registered as a component.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class ClassRef : ClassReference
        {
            /// <summary>
            /// Shared instance, built when this nested class is first touched.
            /// </summary>
            public static ClassRef instance = new ClassRef();

            public ClassRef()
            {
                // Every instance made here points at TControlDisplayedDetecter, so any of them is
                // equivalent.
                FInstanceTypeHandle = typeof(TControlDisplayedDetecter).TypeHandle;
            }
        }
    }
}
