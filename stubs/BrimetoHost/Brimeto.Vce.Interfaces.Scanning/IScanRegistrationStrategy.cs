// Stand-in for Brimeto.Vce.Interfaces.Scanning.IScanRegistrationStrategy of the host application's SDK: a way of registering
// scan stations (run it, read its result).
namespace Brimeto.Vce.Interfaces.Scanning
{
    public interface IScanRegistrationStrategy
    {
        /// <summary>Registers the stations (keeping their levelling or not); false when it could not.</summary>
        bool Do(bool keepLevelling);

        Brimeto.Vce.Scanning.CloudRegistration.OverallRefinementResult Result { get; }
    }
}
