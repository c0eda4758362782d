/*
 * Carries a settable flag that reports whether a scan color changed.
 */
using System;

namespace Brimeto.Sdk.UI
{
   public class ScanColorChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The flag reads false unless a handler sets it.
        /// </summary>
        private bool _colorChanged = false;
        public bool colorChanged
        {
            set { _colorChanged = value; }
            get { return _colorChanged; }
        }
    }
}
