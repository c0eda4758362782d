/*
 * Declares one method that takes a string and returns a bool.
 */
namespace GARTEBEX.Imaging.Processor
{
    public interface ILicenseChecker
    {
        bool ValidateLicense(string bytes);
    }
}
