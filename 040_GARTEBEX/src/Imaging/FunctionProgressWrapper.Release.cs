using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class FunctionProgressWrapper
    {
        /// <summary>
        /// Releases the native object this wrapper created; a second call does nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (_nativeSet && _nativeObj != null)
            {
                Module1.ReleaseFunctionProgress(_nativeObj);
            }
            _nativeObj = null;
            _nativeSet = false;
            System.GC.KeepAlive(this);
        }
    }
}
