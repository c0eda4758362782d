using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI
{
    /// <summary>A command that runs only where its licence features are held.</summary>
    public interface ILicensedCommand : IBaseCommand, ILicense
    {
    }
}
