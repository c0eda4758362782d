/*
 * Pairs a typed value with a label, and the label is what shows when the item becomes text.
 */
using System.Windows.Forms;
using System.Windows;
namespace RalnoVo
{
    namespace ConverterConfig
    {
        public class ConfigItem<T>
        {
            public T Value { get; set; }
            public string DisplayText { get; set; }
            public ConfigItem(T value, string displayText)
            {
                Value = value;
                DisplayText = displayText;
            }
            /// <summary>
            /// Returns the label, not the value, so anything listing items by ToString shows
            /// DisplayText.
            /// </summary>
            public override string ToString()
            {
                return DisplayText;
            }
        }
    }
}
