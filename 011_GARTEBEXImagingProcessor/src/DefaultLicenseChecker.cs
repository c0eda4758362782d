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
            // No licence service is reachable here: any input, including null or empty, is not
            // licensed.
            return false;
        }
    }
}
