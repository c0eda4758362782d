using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class FunctionProgressWrapper
    {
        /// <summary>
        /// How far the running function is, from 0 to 1.
        /// </summary>
        public unsafe float Progress => Module1.FunctionProgress_GetProgress(_nativeObj);
    }
}
