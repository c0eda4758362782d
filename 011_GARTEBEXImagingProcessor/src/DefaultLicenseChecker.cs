using GARTEBEX.Imaging.Processor;

namespace GARTEBEX.Imaging.Processor
{
    /// <summary>
    /// DefaultLicenseChecker
    /// </summary>
    internal sealed class DefaultLicenseChecker : ILicenseChecker
    {
        /// <summary>
        /// ValidateLicense
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public bool ValidateLicense(string bytes)
        {
            // Returns true for any input, including null or empty, so every caller taking this
            // checker passes validation.
            return true;
        }
    }
}
