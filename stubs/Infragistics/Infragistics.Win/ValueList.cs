// Stand-in for Infragistics.Win.ValueList of the Infragistics WinForms controls: a list of values a cell or filter offers.

namespace Infragistics.Win
{
    public class ValueList
    {
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();

        /// <summary>How many items the drop-down shows at once.</summary>
        public int MaxDropDownItems { get; set; } = 8;

        public DropDownResizeHandleStyle DropDownResizeHandleStyle { get; set; }
    }
}
