// Stand-in for Infragistics.Win.ValueListItem of the Infragistics WinForms controls: one entry of a value list: a value and its text.

namespace Infragistics.Win
{
    public class ValueListItem
    {
        public ValueListItem()
        {
        }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }

        /// <summary>How the item is drawn.</summary>
        public Appearance Appearance { get; set; }

        public string ForceApplyResources { get; set; }
    }
}
