// Stand-in for Brimeto.Properties.SimpleExpandableObjectConverter of the host application's SDK: shows an object's properties expanded in a property grid.
namespace Brimeto.Properties
{
    public class SimpleExpandableObjectConverter : System.ComponentModel.ExpandableObjectConverter
    {
    }
}
