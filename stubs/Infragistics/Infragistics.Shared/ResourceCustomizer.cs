// Stand-in for Infragistics.Shared.ResourceCustomizer (the vendor's UI toolkit is not served):
// the per-assembly holder of customized resource strings, plain.
namespace Infragistics.Shared
{
    public class ResourceCustomizer
    {
    }
}
