// Stand-in for the namespace Brimeto.Vce.UI.FeatureExtraction.Controls.ApplicationSettings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.FeatureExtraction.Controls.ApplicationSettings
{
    internal static class NamespaceDoc
    {
    }
}
