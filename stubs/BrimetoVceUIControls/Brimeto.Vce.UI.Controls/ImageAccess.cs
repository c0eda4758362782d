// Stand-in for Brimeto.Vce.UI.Controls.ImageAccess of the host application's UI: marks the UI controls assembly, whose
// embedded images the project explorer's nodes take (the stand-in's assembly holds none).
namespace Brimeto.Vce.UI.Controls
{
    public static class ImageAccess
    {
    }
}
