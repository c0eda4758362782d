using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class FunctionControlsWrapper
    {
        /// <summary>
        /// Whether the running function was asked to stop.
        /// </summary>
        public unsafe bool IsCanceled => Module1.FunctionControls_IsCanceled(_nativeObj);

        /// <summary>
        /// Asks the running function to stop.
        /// </summary>
        public unsafe void Cancel()
        {
            Module1.FunctionControls_Cancel(_nativeObj);
        }
    }
}
