// Stand-in for Brimeto.Vce.UI.Wrapper.TypeConverters.UnitlessDoubleValueConverter of the host application's SDK: shows a number without a unit in a property grid.
namespace Brimeto.Vce.UI.Wrapper.TypeConverters
{
    public class UnitlessDoubleValueConverter : System.ComponentModel.DoubleConverter
    {
    }
}
