using GARTEBEX.Imaging.Model;

namespace GARTEBEX.Imaging.Processor
{
    /// <summary>
    /// The names the processor gives error codes of the model.
    /// </summary>
    public static class ErrorCodesExtension
    {
        /// <summary>
        /// The filter expects another number of channels than the images given.
        /// </summary>
        public const ErrorCodes HessianImagesCountDoesNotMatch = ErrorCodes.CrackFilterChannels;
    }
}
