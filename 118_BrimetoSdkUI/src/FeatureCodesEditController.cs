/*
 * Drives a feature-code text box and its details button for an embedding host. It keeps a
 * FeatureCodeEditData object in step with the typed text, offers inline completion from the
 * project's known feature and control codes, and turns validation results into a status warning.
 * Key, focus, text and button events from the adapters passed to the constructor flow into the
 * handlers below, which parse text into the edit data's feature code observation; ValidateInput
 * then reports the outcome through OnStatusMessageChangedAction. Hosts supply data through the
 * Data setter, which also subscribes to the project's definition changes, and the
 * IUIElementAdapter members at the end forward to the container element adapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brimeto.Properties;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Features;
using Brimeto.Vce.Features;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls.Symphony;
using Brimeto.Vce.UI.Controls.Symphony.Common;
using Brimeto.Vce.UI.Extensions;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Two flags carry most of the state shared between handlers: _reparseNeeded marks text changed
    /// by keys, clipboard commands or completion, so that ValidateInput copies it into
    /// FeatureCodes, and _ignoreChangeMessage silences text-change handling while the control
    /// rewrites the text itself.
    /// </summary>
    [Description("Symphony feature code.")]
    [DesignerCategory("Brimeto Symphony")]
    [DefaultProperty("Text")]
    [ToolboxItem(true)]
    public class FeatureCodesEditController : IFeatureCodesEditControl, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IEmbeddableControl, IReloadDataFromScratchHostingObjectEventHandler
    {
        /// <summary>
        /// Separator between codes in the text; GetCurrentlyEnteredValue splits on it to find the
        /// code just before the caret.
        /// </summary>
        private const char CodeSeparator = ' ';

        /// <summary>
        /// Container element whose loaded and unloaded actions drive _loaded, and whose layout and
        /// mouse members this class forwards.
        /// </summary>
        private readonly IUIElementAdapter UiVceContainerElementAdapter;
        private IRichTextBoxAdapter UiTextBox;
        /// <summary>
        /// Called with the edit data and a read-only flag; a non-null result replaces the edit data
        /// through UpdateEditData(data).
        /// </summary>
        private readonly FeatureCodesEditorCallback FeatureCodesEditorCallback;
        private IButtonAdapter UiButton;
        private bool _showButton = true;
        /// <summary>
        /// Replaced as a whole by the Data setter and by UpdateEditData(data), so handlers read the
        /// field afresh each time rather than keeping a reference.
        /// </summary>
        private FeatureCodeEditData _editData = new FeatureCodeEditData();
        /// <summary>
        /// Last status reported; UpdateStatusMessage compares against it so the status action fires
        /// only when the message changes.
        /// </summary>
        private string _statusMessage;
        /// <summary>
        /// Raised only around programmatic text and font rewrites (AlternativeText, matchTextToUi)
        /// so that UiTextBox_OnTextChanged ignores them.
        /// </summary>
        private bool _ignoreChangeMessage;
        /// <summary>
        /// Taken from the project in the Data setter or on DefinitionsChanged; while null, no codes
        /// are known and ValidateInput clears any warning.
        /// </summary>
        private IFeatureSettings FeatSettings;
        /// <summary>
        /// True after keys, cut, paste or completion changed the text without going through
        /// FeatureCodes; both the Text setter and ValidateInput reset it.
        /// </summary>
        private bool _reparseNeeded;

        FeatureStringFormatHelper featureFormatHelper;
        /// <summary>
        /// Supplies the property grid whose descriptors list the selected entities in
        /// matchTextToUi; optional.
        /// </summary>
        private readonly Func<CommonPropertyGridCollection> _commonPropertyGridCollFunc;
        /// <summary>
        /// Set by the container's Loaded action and cleared on Unloaded; CycleSuggestion does
        /// nothing while it is false.
        /// </summary>
        private bool _loaded;
        private EventHandler _textChanged;
        /// <summary>
        /// Lasts one keystroke: set on Back or Delete key down and cleared on the matching key up.
        /// </summary>
        private bool _skipAutoComplete;
        /// <summary>
        /// Index into _knownCodes of the code currently offered as completion, or -1 when none;
        /// CycleSuggestion needs it to be zero or more.
        /// </summary>
        private int _iCurrentSuggestion = -1;
        /// <summary>
        /// Start offset in the text of the code being typed, written by GetCurrentlyEnteredValue
        /// and used to cut the text before a completion is inserted.
        /// </summary>
        private int _tokenIndex;
        /// <summary>
        /// Lower-case, free of repeats and sorted, as built by LoadKnownCodes; all prefix matching
        /// is done against these lower-case forms.
        /// </summary>
        private List<string> _knownCodes = new List<string>();
        private bool _ignoreTextChangeEvent;
        private Action<string> _statusMessageAction;
        private FeatureCodeDataChangedEventHandler _featureCodeDataChangedEventHandler;
        /// <summary>
        /// Raised at the start of OpenFeatureCodeDialog, before any edit data checks and before the
        /// editor opens.
        /// </summary>
        private EventHandler _dtlButtonClick;
        public bool IgnoreTextChangeEvent
        {
            // True while either the host's flag or the control's own rewrite flag is set, so
            // either one silences UiTextBox_OnTextChanged.
            get { return _ignoreTextChangeEvent || _ignoreChangeMessage; }
            set { _ignoreTextChangeEvent = value; }
        }
        private bool _updateUiElement;
        /// <summary>
        /// When true, textBox_OnLeave skips reformatting the text as focus leaves.
        /// </summary>
        public bool UpdateUiElement
        {
            get { return _updateUiElement; }
            set
            {
                _updateUiElement = value;
            }
        }
        /// <summary>
        /// Without commonPropertyGridCollFunc, matchTextToUi finds no entities in a property grid
        /// and falls back to the edit data's serial number list.
        /// </summary>
        public FeatureCodesEditController(IUIElementAdapter uiContainerElementAdapter, IButtonAdapter button, IRichTextBoxAdapter textBox, FeatureCodesEditorCallback featureCodesEditorCallback, IDisplayStatus statusDisplay, Func<CommonPropertyGridCollection> commonPropertyGridCollFunc=null)
        {
            _commonPropertyGridCollFunc = commonPropertyGridCollFunc;
            UiVceContainerElementAdapter = uiContainerElementAdapter;
            UiTextBox = textBox;
            FeatureCodesEditorCallback = featureCodesEditorCallback;
            UiButton = button;
            UiVceContainerElementAdapter.UnloadedAction += Unloaded;
            // The text box handlers below form the completion path: key down for Up, Down, Back
            // and Delete, printable key up for new suggestions, and key up for Enter and
            // deletions.
            UiTextBox.OnKeyDownFunc += UiTextBox_OnKeyDown;
            // Enter runs matchTextToUi, which reparses alternative text or merges the feature
            // codes of a multi-selection.
            UiTextBox.OnEnterAction += matchTextToUi;
            UiTextBox.OnGotFocusAction += UiTextBox_OnGotFocus;
            UiButton.OnClickAction += OpenFeatureCodeDialog;
            UiTextBox.OnKeyUpFunc += UiTextbox_OnKeyUp;
            UiTextBox.OnTextChangedAction += UiTextBox_OnTextChanged;
            UiTextBox.OnPrintableKeyUpAction += UiTextBox_OnPrintableKeyUp;
            UiTextBox.OnLeaveAction += textBox_OnLeave;
            UiTextBox.OnLostFocusAction += UiTextBox_OnLoseFocus;
            UiVceContainerElementAdapter.LoadedAction += Loaded;
            // OnStatusMessageChangedAction is a plain property, so += combines the display's
            // SetWarning with whatever action was there before, starting from null.
            OnStatusMessageChangedAction += statusDisplay.SetWarning;
            // Status messages from this control are always warnings; UpdateStatusMessage sets the
            // same type again on every update.
            _editData.StatusMessageType = StatusMessageType.Warning;
            featureFormatHelper = new FeatureStringFormatHelper();
            // The context menu goes on the text box itself and offers cut, copy and paste.
            UiTextBox.ContextMenuFunc = FeatureCodesEdit_ContextMenuFunc;
        }

        /// <summary>
        /// Read straight from the current edit data, so it reflects whichever object _editData
        /// holds at the moment.
        /// </summary>
        public FeatureCodeObservation FeatureCodeObservation
        {
            get { return _editData.Fco; }
        }

        public FeatureCodeEditData FeatureCodeEditData
        {
            get { return _editData; }
        }

        /// <summary>
        /// Raised from UiTextBox_OnTextChanged only when text changes are not being ignored.
        /// </summary>
        public event EventHandler TextChanged
        {
            add { _textChanged += value; }
            remove { _textChanged -= value; }
        }

        #region IFeatureCodeEdit Members

        [Description("Indicate whether the button will be show or not.")]
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowButton
        {
            get { return _showButton; }
            set
            {
                _showButton = value;
                // False collapses the button; the Data setter reapplies this choice whenever
                // editable data arrives.
                UiButton.Visibility = value ? CuiVisibility.Visible : CuiVisibility.Collapsed;
            }
        }

        [Description("The text associated with the control.")]
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue("")]
        public string Text
        {
            get { return UiTextBox.Text; }
            // The value is copied into FeatureCodes only when no reparse is pending, and the
            // pending flag is cleared either way. For example, after typing (reparse pending) an
            // assignment here shows the new text but leaves FeatureCodes as it was.
            set
            {
                UiTextBox.Text = value;
                if (!_reparseNeeded)
                    _editData.FeatureCodes = value;

                _reparseNeeded = false;
            }
        }
        #endregion
        /// <summary>
        /// Public entry to the same path the details button takes.
        /// </summary>
        public void ShowFeatureCodeEditor()
        {
            OpenFeatureCodeDialog();
        }

        /// <summary>
        /// Raises DetailsButtonClick, pushes the typed text into the observation, shows the editor
        /// callback and applies its result. The callback's second argument is true when the text
        /// box is disabled, which the Data setter does for read-only data. Missing edit data or a
        /// missing observation ends the method before the editor opens; otherwise ValidateInput
        /// runs last, whether or not the callback returned data.
        /// </summary>
        private void OpenFeatureCodeDialog()
        {
            var dtlbuttonClick = _dtlButtonClick;
            if (dtlbuttonClick != null)
            {
                dtlbuttonClick.Invoke(this, new EventArgs());
            }

            if (_editData == null)
                return;

            // The typed text is synced into Fco first so the editor works on what is on screen.
            UpdateEditData();

            if (_editData.Fco == null)
                return;

            FeatureCodeEditData newEditData = null;
            if (!UiTextBox.IsEnabled)
            {
                newEditData = FeatureCodesEditorCallback(_editData, true);
            }
            else
            {
                newEditData = FeatureCodesEditorCallback(_editData, false);
            }
            // Focus returns to the text box before the returned data is applied.
            UiTextBox.Focus();
            if (newEditData != null)
            {
                UpdateEditData(newEditData);
            }
            ValidateInput();
        }

        /// <summary>
        /// Adopts data returned from the editor. It returns early when the observations compare
        /// equal, so no event fires for an unchanged result; otherwise it replaces _editData, shows
        /// its codes when alternative text is on or empties the alternative text when it is off,
        /// and raises FeatureCodeDataChanged with the new data.
        /// </summary>
        private void UpdateEditData(FeatureCodeEditData data)
        {
            if (data == null)
                return;

            // first check to see if data has changed
            if (_editData.Fco != null || data.Fco == null)
            {
                if (_editData.Fco.Compare(data.Fco))
                    return;
            }

            _editData = data;
            if (_editData.ShowAlternativeText)
            {
                // Clearing the pending flag first makes the Text setter write FeatureCodes back,
                // so box and data agree.
                _reparseNeeded = false;
                Text = _editData.FeatureCodes;
            }
            else
            {
                _editData.AlternativeText = string.Empty;
            }

            // The delegate is copied to a local before the null check so a handler removed in
            // between is not invoked as null.
            var handler = _featureCodeDataChangedEventHandler;
            if (handler == null)
            {
                return;
            }

            handler(this, new FeatureCodeChangedEventArgs(data));
        }

        /// <summary>
        /// Pushes the text into Fco when it differs from FeatureCodes under a case-sensitive
        /// comparison. Empty text clears every feature node; with alternative text on, nodes are
        /// cleared and the text parsed fresh; otherwise a copy of the observation is taken before
        /// parsing and passed, with the parsed result, to
        /// SetDefaultAttributeValuesInNewFeatureCode.
        /// </summary>
        private void UpdateEditData()
        {
            // Unchanged text leaves the observation untouched.
            if (string.Compare(_editData.FeatureCodes, Text, false) == 0)
                return;

            Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation fco = _editData.Fco;
            if (fco == null)
                return;

            if (string.IsNullOrEmpty(Text))
            {
                fco.UpdateFeatureNodes(null);
                return;
            }

            if (_editData.ShowAlternativeText)
            {
                fco.UpdateFeatureNodes(null);
                fco.UpdateFeatureCode(Text);
            }
            else
            {
                // The copy holds the observation's state from before the reparse.
                Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation tempFco = new Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation(fco);
                fco.UpdateFeatureCode(Text);
                Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.SetDefaultAttributeValuesInNewFeatureCode(tempFco, fco);
            }
        }

        /// <summary>
        /// Typing anything other than the alternative text turns alternative-text mode off and
        /// empties it, so the text counts as real codes from then on; rewrites made through
        /// AlternativeText stop at the early return.
        /// </summary>
        private void UiTextBox_OnTextChanged()
        {
            if (IgnoreTextChangeEvent)
                return;

            if (_editData != null)
            {
                if (_editData.ShowAlternativeText)
                {
                    if (Text != _editData.AlternativeText)
                    {
                        _editData.ShowAlternativeText = false;
                        _editData.AlternativeText = string.Empty;
                    }
                }
            }

            EventHandler handler = _textChanged;
            if (handler == null)
                return;
            handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handles Up, Down, Back and Delete while a completion tail is selected at the end of the
        /// text. The typed code is read before the key acts, which also sets _tokenIndex for
        /// CycleSuggestion, and every key marks a reparse as pending. The bool goes back to the
        /// adapter through OnKeyDownFunc and is true only where a branch below sets it.
        /// </summary>
        private bool UiTextBox_OnKeyDown(CuiKey key)
        {
            var result = false;
            _reparseNeeded = true;
            // selectionEnd is the text length; a selection ending there is what SuggestCompletion
            // leaves behind.
            int selectionEnd = UiTextBox.Text.Length;
            int direction = 0;
            string workingValue = GetCurrentlyEnteredValue();
            switch (key)
            {
                case CuiKey.Down:
                    // Up and Down cycle only when part, not all, of the text is selected up to its
                    // end; otherwise direction stays 0 and CycleSuggestion does nothing.
                    if (UiTextBox.SelectionLength > 0 && UiTextBox.SelectionLength != UiTextBox.Text.Length && UiTextBox.SelectionStart + UiTextBox.SelectionLength == selectionEnd)
                    {
                        direction = 1;
                    }
                    break;
                case CuiKey.Up:
                    if (UiTextBox.SelectionLength > 0 && UiTextBox.SelectionLength != UiTextBox.Text.Length && UiTextBox.SelectionStart + UiTextBox.SelectionLength == selectionEnd)
                    {
                        direction = -1;
                    }
                    break;
                case CuiKey.Back:
                case CuiKey.Delete:
                    // With a selection at the end, end is the smaller of the length and the
                    // selection length plus one. For "fence" with "nce" selected, end is min(5, 4)
                    // = 4, which is below 5, so only the suggested tail is removed; a selection
                    // starting at offset 0 or 1 makes end equal the length and clears the whole
                    // text.
                    if (UiTextBox.SelectionLength > 0 && UiTextBox.SelectionStart + UiTextBox.SelectionLength == selectionEnd)
                    {
                        var end = Math.Min(selectionEnd, UiTextBox.SelectionLength + 1);
                        if (selectionEnd > end)
                        {
                            // Drop the suggested completion and keep what was typed.
                            UiTextBox.Text = UiTextBox.Text.Remove(UiTextBox.SelectionStart);
                            UiTextBox.SelectionStart = UiTextBox.Text.Length;
                            result = true;
                            _skipAutoComplete = true;
                        }
                        else
                        {
                            UiTextBox.Text = "";
                            // Clearing the text also forgets the current suggestion.
                            _iCurrentSuggestion = -1;
                            _skipAutoComplete = true;
                        }
                    }
                    else
                    {
                        // Any other Back or Delete only blocks the completion on key up.
                        _skipAutoComplete = true;
                    }
                    break;
            }

            // Checked against the selection left by the key's own branch; a branch that removed
            // the tail leaves no selection, so no cycling follows.
            if (UiTextBox.SelectionLength > 0 && UiTextBox.SelectionStart + UiTextBox.SelectionLength == selectionEnd)
            {
                if (CycleSuggestion(direction, workingValue))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Enter selects the whole text; Back and Delete offer a completion unless key down
        /// suppressed it, then reset the flag so it lasts one keystroke.
        /// </summary>
        private bool UiTextbox_OnKeyUp(CuiKey key)
        {
            bool result = false;
            switch (key)
            {
                case CuiKey.Enter:
                    UiTextBox.SelectAll();
                    break;

                case CuiKey.Back:
                case CuiKey.Delete:
                    if (!_skipAutoComplete)
                        SuggestCompletion();
                    result = true;
                    _skipAutoComplete = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Replaces the selected completion tail with the next (direction 1) or previous (-1) known
        /// code that starts with the typed prefix, wrapping at both ends. For codes fence, fire and
        /// fix with fence offered after "f", Down moves to fire and Up wraps to fix. With one match
        /// or none it returns true without changing anything.
        /// </summary>
        private bool CycleSuggestion(int direction, string currentCode)
        {
            if (!_loaded)
                return false;

            // Needs the control loaded, known codes, a non-zero direction, a current suggestion
            // and a non-empty typed code.
            if (_knownCodes == null || _knownCodes.Count == 0 || direction == 0 || _iCurrentSuggestion < 0 || currentCode.Length == 0)
                return false;

            int selectionStart = UiTextBox.SelectionStart;
            string currentSuggestion = _knownCodes[_iCurrentSuggestion];
            // Matching ignores case because known codes are lower case and the prefix is lowered;
            // Distinct keeps repeats out of the list.
            List<string> matches = _knownCodes.Where(code => code.StartsWith(currentCode.ToLower())).ToList();
            matches = matches.Distinct().ToList();
            if (matches.Count <= 1)
                return true;

            // If the current suggestion no longer matches the prefix, IndexOf gives -1, so Down
            // lands on the first match and Up wraps to the last.
            int index = matches.IndexOf(currentSuggestion) + direction;
            if (index < 0)
                index = matches.Count - 1;
            if (index >= matches.Count)
                index = 0;

            string suggestion = matches[index];
            _iCurrentSuggestion = _knownCodes.IndexOf(suggestion);
            string text = UiTextBox.Text;
            // A capital last typed letter switches the whole suggestion to upper case, while the
            // typed prefix itself is kept as typed.
            if (char.IsUpper(currentCode.Last()))
                suggestion = suggestion.ToUpper();

            suggestion = currentCode + suggestion.Remove(0, currentCode.Length);
            // Everything from the start of the current code onward is dropped and replaced by the
            // prefix plus the rest of the new suggestion.
            text = text.Remove(_tokenIndex);
            text = text.Insert(text.Length, suggestion);
            UiTextBox.Text = text;
            UiTextBox.SelectionStart = selectionStart;
            UiTextBox.SelectionLength = text.Length - (selectionStart - 1);
            return true;
        }

        /// <summary>
        /// Rebuilds _knownCodes from the feature and control code definitions, lower-cased and
        /// skipping repeats, then sorts them so the first prefix match is the alphabetically
        /// lowest. The list is left empty when there are no settings or no definition block.
        /// </summary>
        private void LoadKnownCodes()
        {
            _knownCodes.Clear();
            if (FeatSettings == null || FeatSettings.FeatureDefinitionBlock == null)
                return;

            foreach (Brimeto.Vce.Interfaces.FeatureDefinitions.IFeatureCodeDefinition definition in FeatSettings.FeatureDefinitionBlock.FeatureDefinitions)
            {
                string code = definition.Code.ToLower();
                if (!_knownCodes.Contains(code))
                    _knownCodes.Add(code);
            }

            foreach (Brimeto.Vce.Interfaces.FeatureDefinitions.IFeatureCodeDefinition definition in FeatSettings.FeatureDefinitionBlock.ControlCodeDefinitions)
            {
                string code = definition.Code.ToLower();
                if (!_knownCodes.Contains(code))
                    _knownCodes.Add(code);
            }

            _knownCodes.Sort();
        }

        /// <summary>
        /// Returns the code typed just before the caret and sets _tokenIndex to where it starts.
        /// For "ab cd" with the caret at the end, "ab" and its space are consumed, giving
        /// _tokenIndex 3, and "cd" is returned. When the caret follows a separator, as in "ab ",
        /// the loop ends without an empty remainder and an empty string is returned.
        /// </summary>
        private string GetCurrentlyEnteredValue()
        {
            _tokenIndex = 0;
            string text = UiTextBox.Text;
            // Text after the caret or selection start is ignored, so a selected completion tail is
            // not counted as typed.
            if (UiTextBox.SelectionStart < UiTextBox.Text.Length)
                text = text.Remove(UiTextBox.SelectionStart);

            char[] separators = { CodeSeparator };
            string[] tokens = text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            foreach (string token in tokens)
            {
                text = text.Remove(0, token.Length);
                if (text.StartsWith(CodeSeparator.ToString()))
                {
                    _tokenIndex += token.Length + 1;
                    text = text.Remove(0, 1);
                }
                else if (text.Length == 0)
                {
                    return tokens[tokens.Length - 1];
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Offers the first known code starting with the typed code, inserting its remaining
        /// letters and selecting them so further typing replaces them. For known code tree and
        /// typed "tr", the text becomes "tree" with "ee" selected from offset 2. It does nothing
        /// when a selection already reaches the end, when nothing is typed, when no code matches,
        /// or when the match is no longer than what was typed.
        /// </summary>
        private void SuggestCompletion()
        {
            int textLength = UiTextBox.Text.Length;
            string workingValue = GetCurrentlyEnteredValue();
            if (UiTextBox.SelectionLength > 0 && UiTextBox.SelectionStart + UiTextBox.SelectionLength == textLength)
                return;

            if (workingValue.Length < 1)
                return;

            List<string> matches = _knownCodes.Where(code => code.StartsWith(workingValue.ToLower())).ToList();
            matches = matches.Distinct().ToList();
            if (matches.Count <= 0)
                return;

            string suggestion = matches.First();
            _iCurrentSuggestion = _knownCodes.IndexOf(suggestion);
            if (char.IsUpper(workingValue.Last()))
                suggestion = suggestion.ToUpper();

            if (suggestion.Length - workingValue.Length <= 0)
                return;

            string completion = suggestion.Substring(workingValue.Length);
            suggestion = workingValue + completion;
            string text = UiTextBox.Text;
            text = text.Remove(_tokenIndex);
            text = text.Insert(text.Length, suggestion);
            // The text box is written directly rather than through Text, so the pending flag stays
            // set and ValidateInput later copies the completed text into FeatureCodes.
            _reparseNeeded = true;
            UiTextBox.Text = text;
            UiTextBox.SelectionStart = textLength;
            UiTextBox.SelectionLength = text.Length - textLength;
        }

        /// <summary>
        /// Checks the text and sets StatusMessage, after copying pending or forced text into
        /// FeatureCodes. Missing settings, an empty FxlFilePath, alternative text or empty text
        /// each clear the message; otherwise unparsable text gives the invalid-value warning, an
        /// incomplete code gives the differs-from-observation warning, and text passing both clears
        /// it.
        /// </summary>
        public void ValidateInput(bool forceParsing = false)
        {
            // Reprocess the text in the text box if it changed or parsing is forced.
            if (_reparseNeeded || forceParsing)
            {
                _editData.FeatureCodes = Text;
            }
            _reparseNeeded = false;

            if (FeatSettings == null || FeatSettings.FeatureDefinitionBlock == null)
            {
                StatusMessage = string.Empty;
                return;
            }

            if (string.IsNullOrEmpty(FeatSettings.FxlFilePath) || _editData.ShowAlternativeText || string.IsNullOrEmpty(Text))
            {
                StatusMessage = string.Empty;
                return;
            }

            // Reaching this check needs settings with definitions, an FxlFilePath and non-empty
            // real text.
            if (!_editData.Fco.ValidateFeatureCode(Text))
            {
                StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_FeatureCodesEdit_InvalidValue;
                return;
            }

            if (!_editData.IsFeatureCodeComplete())
            {
                StatusMessage = ControllerStrings.FeatureDiffersFromAnObservationsFeatureCode;
                return;
            }

            // Clear warnings.
            StatusMessage = string.Empty;
        }

        #region IStatusMessageProvider Members

        /// <summary>
        /// An assigned action receives each changed status message from UpdateStatusMessage.
        /// </summary>
        public Action<string> OnStatusMessageChangedAction
        { get => _statusMessageAction; set => _statusMessageAction = value; }

        #endregion


        /// <summary>
        /// Runs when the subscribed settings report changed definitions: settings are fetched again
        /// from the project, the known codes rebuilt and the text revalidated, and then hosts are
        /// told to reload through ReloadDataFromScratchHostingObjectChanged.
        /// </summary>
        void CurrentProject_DefinitionsChanged(object sender, EventArgs e)
        {
            var project = _editData.Project;
            if (project != null)
            {
                FeatSettings = (FeatureSettings) project[InternalSgIds.enFeatureSettingsType];
                LoadKnownCodes();
                ValidateInput();
                OnReloadDataFromScratchHostingObjectChanged(new EventArgs());
            }
        }

        private void Loaded()
        {
            _loaded = true;
        }
        /// <summary>
        /// Detaches from the settings' DefinitionsChanged; _loaded false also stops suggestion
        /// cycling.
        /// </summary>
        private void Unloaded()
        {
            _loaded = false;
            if (FeatSettings != null)
            {
                FeatSettings.DefinitionsChanged -= CurrentProject_DefinitionsChanged;
            }
        }

        /// <summary>
        /// Built on each request, so the labels are read from ControllerStrings every time the menu
        /// opens.
        /// </summary>
        private MenuItemController FeatureCodesEdit_ContextMenuFunc()
        {
            return new MenuItemController(""){ MenuItems =
                    {
                        new MenuItemController(ControllerStrings.FeatureCodesEdit_FeatureCodesEdit_Cut,
                                               CutCommand),
                        new MenuItemController(ControllerStrings.FeatureCodesEdit_FeatureCodesEdit_Copy,
                                               CopyCommand),
                        new MenuItemController(ControllerStrings.FeatureCodesEdit_FeatureCodesEdit_Paste,
                                               PasteCommand)
                    } };
           }

        /// <summary>
        /// Cut and paste change the text without a key press, so they mark a reparse as pending;
        /// copy leaves the text alone.
        /// </summary>
        private void CutCommand(object sender, EventArgs e)
        {
            UiTextBox.TextBoxActions.CutAction();
            _reparseNeeded = true;
        }

        private void CopyCommand(object sender, EventArgs e)
        {
            UiTextBox.TextBoxActions.CopyAction();
        }

        private void PasteCommand(object sender, EventArgs e)
        {
            UiTextBox.TextBoxActions.PasteAction();
            _reparseNeeded = true;
        }

        #region IFeatureCodesEdit members      

        /// <summary>
        /// Announces this control as active and selects all text so typing replaces the current
        /// codes.
        /// </summary>
        private void UiTextBox_OnGotFocus()
        {
            CustomControlEvents.ActiveControlChanged(
                new CustomControlEvents.ActiveControlInfo(ControllerStrings.FeatureCodesEdit_Name,
                                                           ControllerStrings.FeatureCodesEdit_ToolTip), true);
            UiTextBox.SelectAll();
        }

        /// <summary>
        /// Announces the control as no longer active, then validates what was typed.
        /// </summary>
        private void UiTextBox_OnLoseFocus()
        {
            CustomControlEvents.ActiveControlChanged(
                new CustomControlEvents.ActiveControlInfo(ControllerStrings.FeatureCodesEdit_Name,
                                                           ControllerStrings.FeatureCodesEdit_ToolTip), false);

            ValidateInput();
        }


        /// <summary>
        /// Suggests only while the caret or selection reaches the end of the text, so codes typed
        /// in the middle get no completion; false goes back to the adapter.
        /// </summary>
        bool UiTextBox_OnPrintableKeyUp()
        {
            int selectionEnd = UiTextBox.Text.Length;

            if (UiTextBox.SelectionStart + UiTextBox.SelectionLength == selectionEnd)
                SuggestCompletion();

            return false;
        }

        /// <summary>
        /// On leaving, the text is validated; an emptied box in alternative-text mode gets the
        /// placeholder back with no warning. Unless UpdateUiElement is set, the text is then
        /// reformatted with the current bold state.
        /// </summary>
        private void textBox_OnLeave()
        {
            if (_editData == null)
                return;

            ValidateInput();
            
            if(_editData.ShowAlternativeText)
            {
                if (string.IsNullOrEmpty(Text))
                {
                    AlternativeText = ControllerStrings.WrapperHelper_AlternativeText;
                    UpdateStatusMessage(string.Empty);
                }
            }

            if (UpdateUiElement) return;
            FormatText(UiTextBox, _editData, UiTextBox.Font.IsBold());
        }

        /// <summary>
        /// The status action fires only when the message differs from the last one, but the message
        /// is written into the edit data every time, with the Warning type.
        /// </summary>
        private void UpdateStatusMessage(string statusMessage)
        {
            if (!string.Equals(statusMessage, _statusMessage))
            {
                _statusMessage = statusMessage;
                var act = (OnStatusMessageChangedAction);
                if (act != null)
                {
                    act(_statusMessage);
                }
            }

            if(_editData != null)
            {
                _editData.StatusMessage = statusMessage;
                _editData.StatusMessageType = StatusMessageType.Warning;
            }
        }

        /// <summary>
        /// Write-only: sets the text through Text while _ignoreChangeMessage is raised, so showing
        /// placeholder or formatted text does not turn alternative-text mode off in
        /// UiTextBox_OnTextChanged.
        /// </summary>
        private string AlternativeText
        {
            set
            {
                _ignoreChangeMessage = true;
                // Set the text without reacting to the text change event.
                Text = value;
                _ignoreChangeMessage = false;
            }
        }
        #endregion

        #region IEmbeddableControl members
        public bool Focused
        {
            get { return UiTextBox.Focused; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData EditData
        {
            get { return _editData; }
        }

        /// <summary>
        ///  Get or set the control data
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData Data
        {
            // Validates first, so the returned copy carries a current status message, and returns
            // a Clone of the edit data rather than the live object.
            get
            {
                ValidateInput();
                return (IEmbeddableControlEditData)_editData.Clone();
            }
            set
            {
                // The controller keeps a Clone of the incoming data, not the passed object.
                FeatureCodeEditData newEditData = (FeatureCodeEditData)((FeatureCodeEditData)value).Clone();
                // Read-only data collapses and disables the button and disables the text box;
                // editable data restores the ShowButton choice and enables both.
                if (!newEditData.ReadOnly)
                {
                    UiButton.Visibility = _showButton ? CuiVisibility.Visible : CuiVisibility.Collapsed;
                    UiButton.IsEnabled = UiTextBox.IsEnabled = true;
                }
                else
                {
                    UiButton.Visibility = CuiVisibility.Collapsed;
                    UiButton.IsEnabled = UiTextBox.IsEnabled = false;
                }
                // if the FeatureCode has changed then we need to clear the status message if there is one.
                if (string.Compare(_editData.FeatureCodes, newEditData.FeatureCodes, true) != 0)
                {
                    // Codes are compared ignoring case here, so a change of case alone keeps the
                    // old status and invalid text.
                    newEditData.StatusMessage = string.Empty;
                }
                else
                {
                    // in some special cases, we need to reflect the status message that was
                    // already decided upon for the EditData, and keep it for the new data as well
                    newEditData.StatusMessage = _editData.StatusMessage;
                    newEditData.InvalidText = _editData.InvalidText;
                }

                // Settings are taken when a project first arrives, with DefinitionsChanged
                // subscribed and the known codes loaded; when the project's Guid changes, the
                // subscription moves to the new project's settings.
                if (newEditData.Project != null)
                {
                    if (_editData.Project == null)
                    {
                        FeatSettings = (IFeatureSettings)newEditData.Project[InternalSgIds.enFeatureSettingsType];
                        if (FeatSettings != null)
                        {
                            FeatSettings.DefinitionsChanged += CurrentProject_DefinitionsChanged;
                        }
                        LoadKnownCodes();
                    }
                    else if(_editData.Project.Guid != newEditData.Project.Guid)
                    {
                        if (FeatSettings != null)
                        {
                            FeatSettings.DefinitionsChanged -= CurrentProject_DefinitionsChanged;
                        }
                        FeatSettings = (FeatureSettings)newEditData.Project[InternalSgIds.enFeatureSettingsType];
                        if (FeatSettings != null)
                        {
                            FeatSettings.DefinitionsChanged += CurrentProject_DefinitionsChanged;
                        }
                    }

                }

                _editData = newEditData;
                if (!_editData.ShowAlternativeText)
                {
                    if (!string.IsNullOrEmpty(_editData.StatusMessage))
                    {
                        // When a warning is already set for exactly the text on screen, the method
                        // stops here so the invalid text stays displayed as typed.
                        if (_editData.InvalidText == Text)
                        {
                            return;
                        }
                    }

                    // Otherwise the box shows the data's string form, which is then validated; in
                    // alternative-text mode the placeholder is shown instead.
                    AlternativeText = _editData.ToString();
                    ValidateInput();
                }
                else
                {
                    AlternativeText = ControllerStrings.WrapperHelper_AlternativeText;
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRasterBitmap Image
        {
            // The control shows no image.
            get { return null; }
        }

        public ImageHAlign ImageHAlign
        {
            get { return default(ImageHAlign); }
        }

        [DefaultValue("")]
        public string StatusMessage
        {
            get { return _statusMessage; }
            set { UpdateStatusMessage(value); }
        }

        [Description("Indicate whether the text in this control can be modified or not.")]
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return UiTextBox.ReadOnly; }
            set { UiTextBox.ReadOnly = value; }
        }

        /// <summary>
        /// A fresh, empty edit data object for the host to fill.
        /// </summary>
        public IEmbeddableControlEditData CreateNewEditData()
        {
            return new FeatureCodeEditData();
        }
        public event ReloadDataFromScratchHostingObjectEventHandler ReloadDataFromScratchHostingObjectChanged;
        public event FeatureCodeDataChangedEventHandler FeatureCodeDataChanged
        {
            add { _featureCodeDataChangedEventHandler +=  value; }
            remove { _featureCodeDataChangedEventHandler -= value; }
        }
        public event EventHandler DetailsButtonClick {
            add { _dtlButtonClick += value; }
            remove {
                _dtlButtonClick -= value;
            }
        }

        /// <summary>
        /// Raised after project definitions change.
        /// </summary>
        private void OnReloadDataFromScratchHostingObjectChanged(EventArgs e)
        {
            if (ReloadDataFromScratchHostingObjectChanged != null)
            {
                ReloadDataFromScratchHostingObjectChanged(this, e);
            }
        }

        /// <summary>
        /// Runs on Enter. The whole text is reset to regular font with change handling suppressed
        /// and the selection put back. In alternative-text mode the text is parsed into Fco and
        /// nothing else happens; with no serial numbers nothing more happens; otherwise the feature
        /// codes of the selected points are merged so only nodes and attributes shared by all
        /// remain, and the result is stored as the edit data's Data.
        /// </summary>
        private void matchTextToUi()
        {
            int dwSelStart, dwSelLength;
            dwSelStart = UiTextBox.SelectionStart;

            // Save the selection length and reset the font of the whole text.
            dwSelLength = UiTextBox.SelectionLength;
            _ignoreChangeMessage = true;
            UiTextBox.SelectionStart = 0;
            UiTextBox.SelectionLength = UiTextBox.Text.Length;
            UiTextBox.SelectionFont = CuiFontStyle.Regular;

            // Restore the selection start and length.
            UiTextBox.SelectionStart = dwSelStart;
            UiTextBox.SelectionLength = dwSelLength;
            _ignoreChangeMessage = false;

            // Alternative-text mode rebuilds the whole observation from the text.
            if (_editData.ShowAlternativeText)
            {
                Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation fco = _editData.Fco;
                fco.UpdateFeatureNodes(null);
                fco.UpdateFeatureCode(Text);
                return;
            }

            if (_editData.SerialNumberList == null || _editData.SerialNumberList.Count == 0)
                return;

            int nCount = 0;
            Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost fch = null;
            List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> entityList = new List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>();

            // first get all the selected entities.
            if (_editData.PropertyKey != Guid.Empty)
            {
                // Entities come from every property descriptor for PropertyKey; only snap-ins
                // whose serial numbers resolve in the project's concordance are kept.
                if (_commonPropertyGridCollFunc?.Invoke()!=null)
                {
                    foreach (
                        PropertyDescriptorBase.EntityInfo entityInfo in
                            _commonPropertyGridCollFunc().GetAllPropertyDescriptors(_editData.PropertyKey)
                                .Select(descriptor => descriptor.GetEntities())
                                .SelectMany(entityInfoList => entityInfoList))
                    {
                        Brimeto.Vce.Interfaces.SnapIn.ISnapIn si = entityInfo.Entity as
                                            Brimeto.Vce.Interfaces.SnapIn.ISnapIn;
                        if ((si != null) && (_editData.Project.Concordance.Lookup(si.SerialNumber) != null))
                        {
                            entityList.Add(si);
                        }
                    }
                }                        
            }

            // This FCO receives the feature nodes with common or default attribute values.
            Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation fcoWithDefaults = new Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation(_editData.Project);

            // Merged FCO is used to keep track of common feature nodes.
            Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation mergedFco = new Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation(_editData.Project);

            // Entities from the property grid take precedence; the serial number list is used only
            // when none were found. Either way, a first item that is not a feature code host ends
            // the method without storing anything.
            if (entityList.Count > 0)
            {
                fch = entityList[0] as Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost;
                if (fch == null)
                    return;

                // Set the merged FCO equal to the first point in the list selection.
                mergedFco.Populate(fch);

                // Each further point narrows mergedFco, and the loop stops early once nothing is
                // common.
                for (nCount = 1; nCount < entityList.Count; nCount++)
                {
                    Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation selectFco = new Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation(_editData.Project);

                    Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost fch1 = entityList[nCount] as Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost;
                    if (fch1 != null)
                    {
                        // Set the selection FCO equal to the next point in the selection list.
                        selectFco.Populate(fch1);

                        // Merge. This function will keep any feature nodes that are in common throughout the selection list.
                        MergeFeatureCodeObservation(selectFco, mergedFco, fcoWithDefaults);

                        // If no more common feature nodes exist, break out of the selection loop.
                        if (mergedFco.FeatureNodeList.Count == 0)
                            break;
                    }
                }
            }
            else
            {
                fch = _editData.Project.Concordance.Lookup(_editData.SerialNumberList[0]) as Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost;
                if (fch == null)
                    return;

                // Set the merged FCO equal to the first point in the serial list selection.
                mergedFco.Populate(fch);

                for (nCount = 1; nCount < _editData.SerialNumberList.Count; nCount++)
                {
                    Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation selectFco = new Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation(_editData.Project);

                    Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost fch1 =
                        _editData.Project.Concordance.Lookup(_editData.SerialNumberList[nCount]) as Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost;
                    if (fch1 != null)
                    {
                        // Set the selection FCO equal to the next point in the serial list selection.
                        selectFco.Populate(fch1);

                        // Merge. This function will keep any feature nodes that are in common throughout the selection list.
                        MergeFeatureCodeObservation(selectFco, mergedFco, fcoWithDefaults);

                        // If no more common feature nodes exist, break out of the selection loop.
                        if (mergedFco.FeatureNodeList.Count == 0)
                            break;
                    }
                }
            }

            // The common nodes left in mergedFco are merged into the defaults observation, which
            // already holds placeholder attributes for values that differed.
            fcoWithDefaults.Merge(mergedFco, true);

            _editData.Data = fcoWithDefaults;
        }

        /// <summary>
        /// Method used to compare two FCO's and merge them together so that only the common
        /// FN's and attributes are kept.
        /// </summary>
        private void MergeFeatureCodeObservation(Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation selectedFco,
                                                 Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation mergedFco,
                                                 Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation mergedFcoWithDefualts)
        {
            // Nodes match on raw code and geometry type. Removals are collected and done after the
            // loop so mergedFco.FeatureNodeList does not change while it is enumerated. For merged
            // nodes A and B against a point with A and C, B leaves both the merged and defaults
            // observations, and A stays in mergedFco only if some of its attributes are still
            // common.
            List<Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode> invalidFns = new List<Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode>();

            foreach (Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode mfn in mergedFco.FeatureNodeList)
            {
                Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode sfn =
                    selectedFco.FindFeatureNode(mfn.RawFeatureCode, mfn.GeometryType);

                // Does the feature node exist in both fco's?
                if (sfn != null)
                {
                    // The defaults observation gets its own attributeless copy of the selected
                    // node the first time the node is seen, to collect placeholder attributes.
                    Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode dfn =
                        mergedFcoWithDefualts.FindFeatureNode(sfn.RawFeatureCode, sfn.GeometryType);
                    if (dfn == null)
                    {
                        dfn = new Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode(sfn);
                        dfn.ClearAttributes();
                        mergedFcoWithDefualts.AddFeatureNode(dfn);
                    }

                    // Pass the FN's to be merged.
                    MergeFeatureNode(sfn, mfn, dfn);

                    // If there are no attributes left in this FN, notate it to be removed.
                    if (mfn.Attributes.Count == 0)
                        invalidFns.Add(mfn);
                }
                // The FN does not exist in the selected fco but exist in the merged fco.
                else
                {
                    // Notate this FN to be removed from the merged fco.
                    invalidFns.Add(mfn);
                    // A node missing from this point is no longer common, so it leaves the
                    // defaults observation at once.
                    mergedFcoWithDefualts.RemoveFeatureNode(mfn.RawFeatureCode, mfn.GeometryType);
                }
            }

            // Any FN of the merged fco that does not have a common FN in the currently selected fco needs to be removed.
            for (int nCount = 0; nCount < invalidFns.Count; nCount++)
                mergedFco.RemoveFeatureNode(invalidFns[nCount].RawFeatureCode, invalidFns[nCount].GeometryType);
        }

        /// <summary>
        /// This method will take two FN's (one with defaults) and get the magic done.
        /// </summary>
        private void MergeFeatureNode(Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode selectedFn,
                                      Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode mergedFn,
                                      Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.FeatureNode mergedFnWithDefaults)
        {
            // A new feature code from the settings' FeatureCodeManager, coded like the merged
            // node, supplies the attribute definitions for the placeholder attributes below.
            Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCode allAttributeAFc =
                (_editData.Project.Concordance.Lookup(InternalSgIds.enFeatureSettingsType) as FeatureSettings).FeatureCodeManager.Add();
            // Attributes are compared by name. Missing from the selected node: removed from the
            // merged node. Equal: kept. Different: a placeholder carrying the alternative text and
            // a common-value operation goes into the defaults node, and the attribute leaves the
            // merged node. With Height 2 against 3 and Type X against X, Height becomes a
            // placeholder and Type is kept.
            List<Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.Attribute> invalidAts =
                new List<Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.Attribute>();
            allAttributeAFc.Code = mergedFn.RawFeatureCode;
            foreach (Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.Attribute ma in mergedFn.Attributes)
            {
                Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.Attribute sa = selectedFn.FindAttributeByName(ma.Name);

                // If the attribute is null, it does not exist in the selected fn so notate it to be removed.
                if (sa == null)
                {
                    invalidAts.Add(ma);
                    continue;
                }
                // If both attributes are the same, keep the attribute.
                if (sa.Equals(ma))
                    continue;

                // If the attribute exists in both fn's but they are not the same, let's merge them into the attribute with defualts!
                Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.Attribute ca = new
                  Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.Attribute(allAttributeAFc.Add(default(Brimeto.Vce.Interfaces.FeatureDefinitions.AttributeTypes), ma.Name, ControllerStrings.WrapperHelper_AlternativeText),
                                                                                     Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.Attribute.AttributeOverride.Instance, ma.Definition);
                mergedFnWithDefaults.AddAttribute(ca);
                ca.Operation = Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation.Attribute.CommonValueAttribute.Instance;

                // The differing attribute is no longer common, so remove it from the merged fn.
                invalidAts.Add(ma);
            }

            // Now we can remove the required attributes.
            for (int nCount = 0; nCount < invalidAts.Count; nCount++)
                mergedFn.RemoveAttribute(invalidAts[nCount].Name);
        }

        /// <summary>
        /// Formats the rich text box through the format helper. Empty text and edit data of another
        /// type leave it untouched. In alternative-text mode the displayed text is parsed into a
        /// new observation for the project instead of using Fco; otherwise the edit data's Fco is
        /// formatted.
        /// </summary>
        public void FormatText(IRichTextBoxAdapter richTextBox, IEmbeddableControlEditData editData, bool isBold)
        {
            // Check for null string, just exit if so.
            if (string.IsNullOrEmpty(richTextBox.Text))
                return;

            FeatureCodeEditData featureCodeEditData = editData as FeatureCodeEditData;

            if (featureCodeEditData == null)
                return;

            Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation fco;

            if (featureCodeEditData.ShowAlternativeText)
            {
                fco = new Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation(_editData.Project);

                // Get the FCO from the string in the textbox.
                fco.UpdateFeatureCode(richTextBox.Text);
            }
            else
            {
                fco = featureCodeEditData.Fco;
            }

            featureFormatHelper.FormatFeatureCodeString(richTextBox, fco, isBold);
        }

        /// <summary>
        /// Reformats the control's own text box with its current data and bold state.
        /// </summary>
        public void FormatText()
        {
            FormatText(UiTextBox, _editData, UiTextBox.Font.IsBold());
        }
        #endregion


        #region IUIElementAdapter

        /// <summary>
        /// The layout, visibility and event properties below read and write the container element
        /// adapter, not the text box.
        /// </summary>
        public CuiMarginConfig MarginConfig
        {
            get { return (UiVceContainerElementAdapter.MarginConfig); }
            set { UiVceContainerElementAdapter.MarginConfig = value; }
        }

        public Action LoadedAction
        {
            get { return (UiVceContainerElementAdapter.LoadedAction); }
            set { UiVceContainerElementAdapter.LoadedAction = value; }
        }

        public Action UnloadedAction
        {
            get { return (UiVceContainerElementAdapter.UnloadedAction); }
            set { UiVceContainerElementAdapter.UnloadedAction = value; }
        }

        public Action<CuiModifierKeys> OnMouseDownAction
        {
            get { return (UiVceContainerElementAdapter.OnMouseDownAction); }
            set { UiVceContainerElementAdapter.OnMouseDownAction = value; }
        }

        public Action OnMouseEnterAction
        {
            get { return (UiVceContainerElementAdapter.OnMouseEnterAction); }
            set { UiVceContainerElementAdapter.OnMouseEnterAction = value; }
        }

        public Action OnMouseLeaveAction
        {
            get { return (UiVceContainerElementAdapter.OnMouseLeaveAction); }
            set { UiVceContainerElementAdapter.OnMouseLeaveAction = value; }
        }

        public Action<CuiModifierKeys> OnMouseClickAction
        {
            get { return (UiVceContainerElementAdapter.OnMouseClickAction); }
            set { UiVceContainerElementAdapter.OnMouseClickAction = value; }
        }

        public Action<CuiModifierKeys> OnMouseDoubleClickAction
        {
            get { return (UiVceContainerElementAdapter.OnMouseDoubleClickAction); }
            set { UiVceContainerElementAdapter.OnMouseDoubleClickAction = value; }
        }

        public Action<System.Drawing.Point> OnMouseMoveAction
        {
            get { return (UiVceContainerElementAdapter.OnMouseMoveAction); }
            set { UiVceContainerElementAdapter.OnMouseMoveAction = value; }
        }

        public double MinWidth
        {
            get { return (UiVceContainerElementAdapter.MinWidth); }
            set { UiVceContainerElementAdapter.MinWidth = value; }
        }

        public double MinHeight
        {
            get { return (UiVceContainerElementAdapter.MinHeight); }
            set { UiVceContainerElementAdapter.MinHeight = value; }
        }

        public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc
        {
            get { return (UiVceContainerElementAdapter.GetDragDataFunc); }
            set { UiVceContainerElementAdapter.GetDragDataFunc = value; }
        }

        public string Name
        {
            get { return (UiVceContainerElementAdapter.Name); }
            set { UiVceContainerElementAdapter.Name = value; }
        }

        public object Tag
        {
            get { return (UiVceContainerElementAdapter.Tag); }
            set { UiVceContainerElementAdapter.Tag = value; }
        }

        public CuiVisibility Visibility
        {
            get { return (UiVceContainerElementAdapter.Visibility); }
            set { UiVceContainerElementAdapter.Visibility = value; }
        }

        public CuiHeight Height
        {
            get { return (UiVceContainerElementAdapter.Height); }
            set { UiVceContainerElementAdapter.Height = value; }
        }

        public CuiWidth Width
        {
            get { return (UiVceContainerElementAdapter.Width); }
            set { UiVceContainerElementAdapter.Width = value; }
        }

        public bool IsEnabled
        {
            get { return (UiVceContainerElementAdapter.IsEnabled); }
            set { UiVceContainerElementAdapter.IsEnabled = value; }
        }

        public Action<IUIElementAdapter> OnIsVisibleChangedAction
        {
            get { return (UiVceContainerElementAdapter.OnIsVisibleChangedAction); }
            set { UiVceContainerElementAdapter.OnIsVisibleChangedAction = value; }
        }

        /// <summary>
        /// The container's context menu, separate from the cut, copy and paste menu the constructor
        /// puts on the text box.
        /// </summary>
        public Func<MenuItemController> ContextMenuFunc
        {
            get { return (UiVceContainerElementAdapter.ContextMenuFunc); }
            set { UiVceContainerElementAdapter.ContextMenuFunc = value; }
        }

        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc
        {
            get { return (UiVceContainerElementAdapter.ToolTipFunc); }
            set { UiVceContainerElementAdapter.ToolTipFunc = value; }
        }

        public Action<(double newWidth, double newHeight)> OnSizeChangedAction
        {
            get { return (UiVceContainerElementAdapter.OnSizeChangedAction); }
            set { UiVceContainerElementAdapter.OnSizeChangedAction = value; }
        }
        #endregion
    }
}
