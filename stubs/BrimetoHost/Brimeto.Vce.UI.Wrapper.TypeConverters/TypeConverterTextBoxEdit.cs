// Stand-in for Brimeto.Vce.UI.Wrapper.TypeConverters.TypeConverterTextBoxEdit of the host application's SDK: a grid property
// edited as text.
using System.ComponentModel;

namespace Brimeto.Vce.UI.Wrapper.TypeConverters
{
    public class TypeConverterTextBoxEdit : StringConverter
    {
        /// <summary>The editor's data for one property.</summary>
        public class TypeConverterTextBoxEditData
        {
        }
    }
}
