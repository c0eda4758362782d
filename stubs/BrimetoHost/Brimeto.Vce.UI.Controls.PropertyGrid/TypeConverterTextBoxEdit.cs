// Stand-in for Brimeto.Vce.UI.Controls.PropertyGrid.TypeConverterTextBoxEdit of the host application's SDK: a grid property
// edited as text.
using System.ComponentModel;

namespace Brimeto.Vce.UI.Controls.PropertyGrid
{
    public class TypeConverterTextBoxEdit : StringConverter
    {
        /// <summary>The editor's data for one property.</summary>
        public class TypeConverterTextBoxEditData
        {
        }
    }
}
