// Stand-in for Brimeto.Properties.ShowHide_BooleanConverter of the host application's SDK: the "Show"/"Hide" boolean converter under the name the reports give it.
namespace Brimeto.Properties
{
    public class ShowHide_BooleanConverter : Brimeto.Vce.UI.UIManager.ShowHide_BooleanConverter
    {
    }
}
