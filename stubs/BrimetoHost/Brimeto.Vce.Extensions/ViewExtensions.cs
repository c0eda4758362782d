// Stand-in for the host application's SDK extension IsNull on views (Brimeto.Vce.Extensions): whether there is no view.
namespace Brimeto.Vce.Extensions
{
    public static class ViewExtensions
    {
        public static bool IsNull(this Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor view) => view == null;
    }
}
