using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class CrackDetectionServerObjectWrapper
    {
        /// <summary>
        /// Releases the native object this wrapper created; a second call does nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (_nativeSet && _nativeObj != null)
            {
                Module1.ReleaseCrackDetectionServerObject(_nativeObj);
            }
            _nativeObj = null;
            _nativeSet = false;
            System.GC.KeepAlive(this);
        }
    }
}
