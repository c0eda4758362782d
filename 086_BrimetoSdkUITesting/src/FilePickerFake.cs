/*
 * Focusable file picker fake that stores its dialog type, starting directory, filters, selection
 * mode and selected files as plain settable properties.
 */
using System.Collections.Generic;

namespace Brimeto.Sdk.UI.Testing
{
    public class FilePickerFake : FocusableUIElementAdapterFake, IFilePickerAdapter
    {
        public FilePickerFake(UiElementFocusManager focusManager) : base(focusManager) { }
        public enumFileDialogType DialogType { get; set; }
        public string InitialDirectory { get; set; }
        public IEnumerable<string> SelectedFiles { get; set; }
        public IEnumerable<(string name, string mask)> FilterTypes { get; set; }
        public string Label { get; set; }
        public bool MultiSelect { get; set; }
        public bool DisplayMultiFileNames { get; set; }
        public bool AllowTextInput { get; set; }
        /// <summary>
        /// Nothing in this class invokes this handler; it only stores it.
        /// </summary>
        public System.Action OnSelectedFileChange { get; set; }
    }
}
