using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// List-based entity picker with a none entry, a new-entity entry, index selection and auto
    /// tabbing.
    /// </summary>
    public interface IEntityPickerFromListControl : IEntityPickerControl, ICustomControl
    {
        // Indicates by looking at the count property of the CUI whether the CUI contains only
        // one item and therefore whether an Enter key should auto-tab
        bool CanAutoTab { get; }

        // What the first (-1) entry says when no gems are in the list
        NoEntityText NoEntityTextString { get; set; }

        //Set the custom text, need to set NoEntityTextString to custom text
        string CustomNoEntityText { get; set; }

        // Allows the command to set the text used to display that the combo offers the ability
        // to create a new entity of the type that the combo contains.
        string CustomNewEntityText { get; set; }

        // Allows the end-user to indicate that no selection is possible
        bool AllowNone { get; set; }

        // PIs, that don't want the newly added object in the combo-box getting selected -
        // useful for downloading station .
        bool SelectOnAdd { get; set; }

        // returns the number of entities in the combo box
        int Count { get; }

        // Callback which is invoked when CommandUI goes into 'New' mode.
        NewCmdDelegate NewCmdCallback { get; set; }

        // Returns display text for this picker
        DisplayTextProvider DisplayTextProvider { get; set; }
        //if true, souces from another command
        bool ProgramaticallyChanged { get; set; }

        // Called by command when it wants to make a value changed knowing
        // that it does not use keyboard or mouse to select its value but
        // instead defaults it. 
        void ReportChange();
        /// <summary>
        /// Returns whether the first entity could be selected.
        /// </summary>
        bool SelectFirstEntity();
        /// <summary>
        /// Returns whether the index was accepted, since it may be out of range.
        /// </summary>
        bool SelectIndex(int index);

        // The currently selected entity in the combo - so index into the list from the above property
        // if you wnat to get the actual entity
        int SelectedIndex { get; }

        // Gets the serial number of the selected entity - equivalelnt to looking up the selected entity
        // in the list of the EntitySerialNumbers and using that.
        uint SelectedSerialNumber();

        //Gets what is current selected in combo-box
        ISnapIn SelectedEntity();


    }
}
