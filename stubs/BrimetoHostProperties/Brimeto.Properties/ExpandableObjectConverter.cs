// Stand-in for Brimeto.Properties.ExpandableObjectConverter of the host application's SDK: shows an object's properties as expandable children, as the framework's converter does.
namespace Brimeto.Properties
{
    public class ExpandableObjectConverter : System.ComponentModel.ExpandableObjectConverter
    {
    }
}
