/*
 * Lists the drop-down behaviours a combo box adapter can take.
 */
namespace Brimeto.Sdk.UI
{
    public enum ComboBoxDropdownStyle
    {
        Simple,
        DropDown,
        DropDownList,
        DropDownCombo,
    }
}
