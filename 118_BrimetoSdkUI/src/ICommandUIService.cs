using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
}
