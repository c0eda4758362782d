// Stand-in for Brimeto.Vce.License.Features of the host application: the licence features under the names of the protected
// build (the vertical clearance command's is the scanning module).
namespace Brimeto.Vce.License
{
    public static class Features
    {
        public const Feature Brimeto_Scanning_State_Dependency_085 = Feature.ScanningModule;
    }
}
