// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.ScanRegistrationResult of the host application's registration engine:
// the outcome of registering scans (its residual error).
namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class ScanRegistrationResult
    {
        /// <summary>The root mean square of the residuals, in metres.</summary>
        public double ResidualError { get; set; }
    }
}
