using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This combination control provides the user with a combo list of recently used items and 
    /// a button, which provides an instance of the currently used operating system OpenFileDialog.
    /// </summary>
    public interface IFilePickerAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
    {
        /// <summary>
        /// Gets or sets whether we are allowed to open or save a file.
        /// </summary>
        enumFileDialogType DialogType { get; set; }

        /// <summary>
        /// Gets or sets the initial directory to take the user to.
        /// </summary>
        string InitialDirectory { get; set; }

        /// <summary>
        /// Gets the selected files. 
        /// If MultiSelect set to false, then the count of files should be 0 or 1, 
        /// otherwise it can contain multiple items 
        /// </summary>
        IEnumerable<string> SelectedFiles { get; }

        /// <summary>
        /// Gets or sets filter of file types for the dialog.
        /// These are the strings that appear in the combo box, Strings consist of pairs, 
        /// a pair of filter name and filter mask.
        /// </summary>
        IEnumerable<(string name, string mask)> FilterTypes { get; set; }

        /// <summary>
        /// Gets the label showing on the control before the user presses the image.
        /// </summary>
        string Label { get; set; }

        /// <summary>
        /// Gets or sets whether the dialog permits multiselect which means the user has the option
        /// to use ctrl key to select multiple items in the dialog or shift key to select sequenctial items.
        /// </summary>
        bool MultiSelect { get; set; }

        /// <summary>
        /// Gets or sets whether to show multi file names or the short file name
        /// which is generally applicable to "Browse" in the context of Firmware upload.
        /// </summary>
        bool DisplayMultiFileNames { get; set; }

        /// <summary>
        /// Gets or sets whether the user can enter text into the control or is limited to 
        /// opening file names selected in the OpenFileDialog.
        /// </summary>
        bool AllowTextInput { get; set; }

        /// <summary>
        /// Gets or sets the action invoked when the selection of the control changes.
        /// </summary>
        System.Action OnSelectedFileChange { get; set; }

    }
}
