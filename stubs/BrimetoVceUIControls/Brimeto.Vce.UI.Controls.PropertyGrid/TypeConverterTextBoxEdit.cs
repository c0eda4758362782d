// Stand-in for Brimeto.Vce.UI.Controls.PropertyGrid.TypeConverterTextBoxEdit of the host application's SDK: a grid property
// edited as text. Its edit data is one of the UI SDK's (118) embeddable edit data, so it sits above 118.
using System.ComponentModel;

namespace Brimeto.Vce.UI.Controls.PropertyGrid
{
    public class TypeConverterTextBoxEdit : StringConverter
    {
        /// <summary>The editor's data for one property.</summary>
        public class TypeConverterTextBoxEditData : Brimeto.Sdk.UI.EmbeddableControlEditDataBase
        {
            public TypeConverterTextBoxEditData() { }

            public TypeConverterTextBoxEditData(object value) { Value = value; }

            /// <summary>The value the text box shows.</summary>
            public object Value { get; set; }

            public override object Data { get => Value; set => Value = value; }
        }
    }
}
