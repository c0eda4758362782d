// Stand-in for Brimeto.Properties.EnumConverter of the host application's SDK: shows enumerations in property grids.
namespace Brimeto.Properties
{
    public class EnumConverter : System.ComponentModel.EnumConverter
    {
        public EnumConverter(System.Type type) : base(type) { }
    }
}
