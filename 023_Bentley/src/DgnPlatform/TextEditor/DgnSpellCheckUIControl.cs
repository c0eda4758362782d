using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Bentley.UI.Controls.Wpf;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// Implements a spell check control that's intended to plug into GDI form like DgnSpellCheckForm.
    /// </summary>
    internal sealed partial class DgnSpellCheckUIControl : DgnSpellCheckUIBase
        {
        /// <summary>
        /// Used as the suggestion list's MinHeight, so the list never shrinks below 100 units tall.
        /// </summary>
        private static double WORD_FIELD_MIN_HEIGHT = 100.0;
        /// <summary>
        /// Shared minimum width of the read-only word box, the replacement box and the suggestion
        /// list; half of it also sets the list's starting Height (200 * 0.5 = 100).
        /// </summary>
        private static double WORD_FIELD_MIN_WIDTH = 200.0;

        #region private fields
            /// <summary>
            /// Pointer to the native spell engine; the constructor sets it to null, and the Dispose
            /// paths call ReleaseNativeResources.
            /// </summary>
            private unsafe DgnSpellChecker* m_spellEngine;
            /// <summary>
            /// Set on the first call to GetUserDictionaryPath so that the host is queried and the
            /// path validated only once per control.
            /// </summary>
            private bool m_hasCheckedUserDictionaryPath;
            /// <summary>
            /// Cached result of GetUserDictionaryPath: the host's path, or null when that path was
            /// judged unusable.
            /// </summary>
            private string m_userDictionaryPath;
            /// <summary>
            /// Lazily filled by GetSpellCheckOptions; null until the first call.
            /// </summary>
            private DgnSpellCheckOptions m_spellCheckOptions;
            /// <summary>
            /// Opaque handle to the word under correction; GetCurrentWord returns it and the change
            /// handlers pass it in WordChangedEventArgs. BeginSpellCheck resets it to null.
            /// </summary>
            private ValueType m_currentWord;
            /// <summary>
            /// Null until BeginSpellCheck, which replaces it with an empty dictionary for every new
            /// run.
            /// </summary>
            private Dictionary<string, string> m_wordsToAlwaysChange;
            /// <summary>
            /// Editable replacement box; its text is two-way bound to NewWord and it handles the
            /// Up, Down and Enter keys itself.
            /// </summary>
            private SelectOnFocusTextBox m_newWordField;
            /// <summary>
            /// Suggestion list; ItemsSource is bound to SuggestedWords and SelectedItem to NewWord.
            /// </summary>
            private ListBox m_suggestedWordsField;
            private Button m_addWordButton;
            /// <summary>
            /// Arrow that sits in the same grid cell as m_addWordButton and opens the add menu;
            /// kept as a field so it can be disabled together with the add button.
            /// </summary>
            private Button m_addWordDropDownButton;
            private TextBlock m_badWordLabel;

            /// <summary>
            /// Compiled on first use by ShouldSkipWordBasedOnOptions and then shared by all
            /// instances; they stay null until URI ignoring is enabled.
            /// </summary>
            private static Regex s_eMailRegex = null;
            private static Regex s_urlRegex = null;
            private static Regex s_ipRegex = null;
            private static Regex s_uncRegex = null;
            private static Regex s_localPathRegex = null;
        #endregion

        #region private properties
            /// <summary>
            /// Read-only from outside: the getter reads BadWordProperty, but the setter must write
            /// through BadWordPropertyKey.
            /// </summary>
            private string BadWord
                {
                get
                    {
                    // The cast assumes the property holds a string or null, which the registered
                    // type string enforces.
                    return (string)GetValue (BadWordProperty);
                    }
                set
                    {
                    SetValue (BadWordPropertyKey, value);
                    }
                }
            /// <summary>
            /// Two-way state shared by the replacement box, the suggestion list selection and the
            /// change handlers, which send this value as the replacement.
            /// </summary>
            private string NewWord
                {
                get
                    {
                    return (string)GetValue (NewWordProperty);
                    }
                set
                    {
                    // Setting this pushes the value into m_newWordField, which fires the
                    // TargetUpdated handler that selects and focuses the text.
                    SetValue (NewWordProperty, value);
                    }
                }
            /// <summary>
            /// Read-only like BadWord; writes go through SuggestedWordsPropertyKey, and the list
            /// box shows the sequence through its ItemsSource binding.
            /// </summary>
            private IEnumerable<string> SuggestedWords
                {
                get
                    {
                    return (IEnumerable<string>)GetValue (SuggestedWordsProperty);
                    }
                set
                    {
                    SetValue (SuggestedWordsPropertyKey, value);
                    }
                }
        #endregion

        /// <summary>
        /// Static helper that describes a read-only dependency property whose value is the misspelled word.
        /// </summary>
        private static readonly DependencyPropertyKey BadWordPropertyKey = DependencyProperty.RegisterReadOnly ("BadWord", typeof (string), typeof (DgnSpellCheckUIControl), new FrameworkPropertyMetadata ());

        /// <summary>
        /// Static helper that describes a read-only dependency property whose value is the misspelled word.
        /// </summary>
        private static readonly DependencyProperty BadWordProperty = BadWordPropertyKey.DependencyProperty;

        /// <summary>
        /// Static helper that describes a read/write dependency property whose value is the user's corrected version of the misspelled word.
        /// </summary>
        private static readonly DependencyProperty NewWordProperty = DependencyProperty.Register ("NewWord", typeof (string), typeof (DgnSpellCheckUIControl), new FrameworkPropertyMetadata ());

        /// <summary>
        /// Static helper that describes a read-only dependency property whose value is the set of suggested corrections for the misspelled word.
        /// </summary>
        private static readonly DependencyPropertyKey SuggestedWordsPropertyKey = DependencyProperty.RegisterReadOnly ("SuggestedWords", typeof (IEnumerable<string>), typeof (DgnSpellCheckUIControl), new FrameworkPropertyMetadata ());

        /// <summary>
        /// Static helper that describes a read-only dependency property whose value is the set of suggested corrections for the misspelled word.
        /// </summary>
        private static readonly DependencyProperty SuggestedWordsProperty = SuggestedWordsPropertyKey.DependencyProperty;

        /// <summary>
        /// The result marshals as a one-byte boolean; true means a FileIOPermission demand for the
        /// requested access on the path succeeded.
        /// </summary>
        [return:MarshalAsAttribute (UnmanagedType.U1)]
        private static bool HasFilePermission (string path, FileIOPermissionAccess permissionRequest)
            {
            // Demand throws SecurityException when the access is refused; only that exception is
            // turned into false, so any other exception from the constructor or the demand reaches
            // the caller.
            try {
                FileIOPermission permissionDemand = new FileIOPermission (permissionRequest, path);
                permissionDemand.Demand ();
                }
            catch (System.Security.SecurityException) {
                return false;
                }

            return true;
            }
        /// <summary>
        /// Helper method for GetUserDictionaryPath(). If the path leads to a valid file (or a valid file we can create), store it in m_userDictionaryPath.
        /// </summary>
        private string GetUserDictionaryPath ()
            {
            // Validation runs at most once; later calls return the cached m_userDictionaryPath
            // even when it is null.
            if (!m_hasCheckedUserDictionaryPath)
                {
                m_hasCheckedUserDictionaryPath = true;

                string hostPath = m_host.GetUserDictionaryPath ();
                // Starts as the host's value, so a null or empty host path is returned as is, and
                // the constructor's IsNullOrEmpty check then disables the add buttons.
                m_userDictionaryPath = hostPath;

                if (!String.IsNullOrEmpty (hostPath))
                    {
                    // A directory is rejected outright, since the dictionary has to be a single
                    // file.
                    if (System.IO.Directory.Exists (m_userDictionaryPath))
                        {
                        // If they gave us a directory, we do not support that.
                        m_userDictionaryPath = null;
                        }
                    else if (System.IO.File.Exists (m_userDictionaryPath) && !HasFilePermission (m_userDictionaryPath, FileIOPermissionAccess.Read | FileIOPermissionAccess.Write))
                        {
                        // An existing file is kept only when both read and write access can be
                        // demanded on it; otherwise the path is dropped.
                        m_userDictionaryPath = null;
                        }
                    else if (!HasFilePermission (System.IO.Path.GetDirectoryName (m_userDictionaryPath), FileIOPermissionAccess.Read | FileIOPermissionAccess.Write))
                        {
                        // This check runs both for a new file and for an existing file that passed
                        // the previous test, so the containing directory must also be readable and
                        // writable. For example, a path to an existing, accessible file in a
                        // directory without write access ends up null.
                        m_userDictionaryPath = null;
                        }
                    }
                }

            // Null here means that adding to the dictionary is unsupported for this control.
            return m_userDictionaryPath;
            }

        /// <summary>
        /// Helper method for GetSpellCheckOptions(). Stores off the provided/defaulted options in m_spellCheckOptions.
        /// </summary>
        private DgnSpellCheckOptions GetSpellCheckOptions ()
            {
            // The host is asked once; after that the same options object is returned, including
            // the default-constructed one substituted for a null result.
            if (null == m_spellCheckOptions)
                {
                DgnSpellCheckOptions providedOptions = m_host.ProvideSpellCheckOptions ();

                m_spellCheckOptions = providedOptions;
                if (null == providedOptions)
                    {
                    // A null from the host is treated as a host error in debug builds, but the
                    // code carries on with default options rather than failing.
                    Debug.Assert (false, "Host should always provide options, even if they want defaults.");
                    m_spellCheckOptions = new DgnSpellCheckOptions ();
                    }
                }

            return m_spellCheckOptions;
            }

        /// <summary>
        /// Gets whatever the spell check UI has deemed as the unknown word to be corrected/ignored.
        /// </summary>
        /// <returns>An internal handle to the bad word. This handle may point to invalid memory when the spell check UI is closed, so be sure to save it for immediate use only.</returns>
        public sealed override ValueType GetCurrentWord ()
            {
            // The handle is only as valid as the spell session behind it, so callers should use it
            // straight away and not keep it.
            return m_currentWord;
            }

        /// <summary>
        /// Draws a small downward triangle 7 units wide and 4 tall. A new polygon is built on each
        /// call because a WPF element can have only one parent and each drop-down button needs its
        /// own.
        /// </summary>
        private static FrameworkElement CreateDownArrowElement ()
            {
            Polygon arrow = new Polygon ();
            // Uses the system control-text brush so the arrow matches the button text colour of
            // the current theme.
            arrow.Fill = SystemColors.ControlTextBrush;
            arrow.Points.Add (new Point (0, 0));
            arrow.Points.Add (new Point (7, 0));
            arrow.Points.Add (new Point (3.5, 4));

            return arrow;
            }

        /// <summary>
        /// Measures the element without constraints and returns its desired width less its horizontal margins.
        /// </summary>
        private static double ForceComputeDesiredContentWidth (FrameworkElement element)
            {
            // An infinite constraint makes WPF compute the natural size even before the element
            // has ever been laid out.
            element.Measure (new Size (double.PositiveInfinity, double.PositiveInfinity));

            Size desiredSize = element.DesiredSize;
            // DesiredSize includes the element's margins, so both side margins are subtracted to
            // get the width of the element itself.
            return desiredSize.Width - (element.Margin.Right + element.Margin.Left);
            }

        /// <summary>
        /// Constructs and initializes a DgnSpellCheckUIControl.
        /// </summary>
        /// <param name="host">The UI host for this control.</param>
        public unsafe DgnSpellCheckUIControl (IDgnSpellCheckUIHost host) 
            : base (host)
            {
            // Every field is reset explicitly before the try block so that, if construction fails
            // partway, the base disposal sees a consistent set of nulls.
            m_spellEngine = null;
            m_hasCheckedUserDictionaryPath = false;
            m_userDictionaryPath = null;
            m_spellCheckOptions = null;
            m_currentWord = null;
            m_wordsToAlwaysChange = null;

            m_newWordField = null;
            m_suggestedWordsField = null;
            m_addWordButton = null;
            m_addWordDropDownButton = null;

            m_badWordLabel = null;

            // Stays true until the last step succeeds; if any step throws, the finally block
            // disposes the base and the exception still propagates to the caller.
            bool clearOnFail = true;

            try
                {
                // This section initializes the UI widgets and the various settings/properties associated with them.

                this.Resources.MergedDictionaries.Add (DgnTextEditorResourceDictionary.GetSharedInstance ());

                // Caption for the misspelled word; its bottom margin is removed later so it sits
                // right above its value box.
                m_badWordLabel = new TextBlock ();
                m_badWordLabel.Padding = new Thickness (0);
                m_badWordLabel.Text = DgnDisplayUIStrings.ItemLabel_SpellCheck_BadWord;
                m_badWordLabel.VerticalAlignment = VerticalAlignment.Bottom;

                    // Read-only, transparent text box that displays BadWord through a one-way
                    // binding; it comes last in the tab order.
                    TextBox badWordField = new TextBox ();
                    badWordField.Background = Brushes.Transparent;
                    badWordField.IsReadOnly = true;
                    badWordField.MinWidth = WORD_FIELD_MIN_WIDTH;

                TextBlock newWordLabel = new TextBlock ();
                newWordLabel.Padding = new Thickness (0);
                newWordLabel.Text = DgnDisplayUIStrings.ItemLabel_SpellCheck_NewWord;
                newWordLabel.VerticalAlignment = VerticalAlignment.Bottom;

                    m_newWordField = new SelectOnFocusTextBox ();
                    // KeyUp handles Enter so that pressing it in the box applies the change.
                    m_newWordField.KeyUp += OnNewWordFieldKeyUp;
                    m_newWordField.MinWidth = WORD_FIELD_MIN_WIDTH;
                    // Registered with handledEventsToo set to true, so the Up and Down handling
                    // runs even when the text box has already marked those keys as handled.
                    m_newWordField.AddHandler (KeyDownEvent, new KeyEventHandler (OnNewWordFieldKeyDown), true);

                    m_suggestedWordsField = new ListBox ();
                    // Starting height is derived from the width constant: 200 * 0.5 = 100, which
                    // equals the minimum height set on the next line.
                    m_suggestedWordsField.Height = WORD_FIELD_MIN_WIDTH * 0.5;
                    m_suggestedWordsField.MinHeight = WORD_FIELD_MIN_HEIGHT;
                    m_suggestedWordsField.MinWidth = WORD_FIELD_MIN_WIDTH;
                    // A double-click on a suggestion both picks it and applies it as the change.
                    m_suggestedWordsField.MouseDoubleClick += OnSuggestWordListDoubleClick;

                    // Disabled later by DisableUserDictionaryEntryPoints when no usable user
                    // dictionary path exists.
                    m_addWordButton = new Button ();
                    m_addWordButton.Click += OnAddWordClick;
                    m_addWordButton.Content = DgnDisplayUIStrings.ItemLabel_SpellCheck_AddToDictionary;
                    m_addWordButton.VerticalAlignment = VerticalAlignment.Center;

                    // Right-aligned in the same cell as the add button, so it overlays that
                    // button's right edge; the add button's padding is widened below to keep its
                    // text clear.
                    m_addWordDropDownButton = new Button ();
                    m_addWordDropDownButton.Content = CreateDownArrowElement ();
                    m_addWordDropDownButton.HorizontalAlignment = HorizontalAlignment.Right;
                    m_addWordDropDownButton.Padding = new Thickness (2, 1, 2, 1);
                    // Handled events are included because a Button normally handles its own mouse
                    // presses, which would otherwise hide them from this handler.
                    m_addWordDropDownButton.AddHandler (MouseDownEvent, new MouseButtonEventHandler (OnAddWordDropDownMouseDown), true);

                    // Skips the current word without raising any event; its drop-down adds the
                    // ignore-all choice.
                    Button ignoreWordButton = new Button ();
                    ignoreWordButton.Click += OnIgnoreWordClick;
                    ignoreWordButton.Content = DgnDisplayUIStrings.ItemLabel_SpellCheck_Ignore;
                    ignoreWordButton.VerticalAlignment = VerticalAlignment.Center;

                    Button ignoreWordDropDownButton = new Button ();
                    ignoreWordDropDownButton.Content = CreateDownArrowElement ();
                    ignoreWordDropDownButton.HorizontalAlignment = HorizontalAlignment.Right;
                    ignoreWordDropDownButton.Padding = new Thickness (2, 1, 2, 1);
                    ignoreWordDropDownButton.AddHandler (MouseDownEvent, new MouseButtonEventHandler (OnIgnoreWordDropDownMouseDown), true);

                    // Raises WordChangedEvent with NewWord as the replacement and then advances.
                    Button changeWordButton = new Button ();
                    changeWordButton.Click += OnChangeWordClick;
                    changeWordButton.Content = DgnDisplayUIStrings.ItemLabel_SpellCheck_Change;
                    changeWordButton.VerticalAlignment = VerticalAlignment.Center;

                    Button changeWordDropDownButton = new Button ();
                    changeWordDropDownButton.Content = CreateDownArrowElement ();
                    changeWordDropDownButton.HorizontalAlignment = HorizontalAlignment.Right;
                    changeWordDropDownButton.Padding = new Thickness (2, 1, 2, 1);
                    changeWordDropDownButton.AddHandler (MouseDownEvent, new MouseButtonEventHandler (OnChangeWordDropDownMouseDown), true);

                Button closeButton = new Button ();
                closeButton.Click += OnCloseClicked;
                closeButton.Content = DgnDisplayUIStrings.ItemLabel_Close;
                // IsCancel makes Escape trigger this button, which raises CloseRequestedEvent.
                closeButton.IsCancel = true;
                closeButton.VerticalAlignment = VerticalAlignment.Bottom;

                // We now know which widgets to expect so we can set them up on the grid.
                
                BGrid grid = new BGrid ();

                // two columns wide; 1st column fills all extra width; 2nd column is as narrow as possible
                grid.AddColumnDefinition (new GridLength (1, GridUnitType.Star));
                // Second column holds the buttons and takes only the width they need, while the
                // first column absorbs all extra width.
                grid.AddColumnDefinition (GridLength.Auto);

                // five rows high
                grid.AddRowDefinition (GridLength.Auto);    // first label
                // Rows hold, in order: the bad-word caption, the bad-word box with the add
                // buttons, the new-word caption with the ignore buttons, the new-word box with the
                // change buttons, and the suggestion list with the close button.
                grid.AddRowDefinition (GridLength.Auto);    // first label's value display (read-only)
                grid.AddRowDefinition (GridLength.Auto);    // second label
                grid.AddRowDefinition (GridLength.Auto);    // second label's value display (read-write)
                grid.AddRowDefinition (GridLength.Auto);    // list of suggestions

                // Going by the two columns and five rows defined above, each call places a child
                // by column and then row; each main button and its drop-down share one cell.
                grid.AddChild (m_badWordLabel, 0, 0);
                grid.AddChild (badWordField, 0, 1);
                    grid.AddChild (m_addWordButton, 1, 1);
                    grid.AddChild (m_addWordDropDownButton, 1, 1);

                grid.AddChild (newWordLabel, 0, 2);
                    grid.AddChild (ignoreWordButton, 1, 2);
                    grid.AddChild (ignoreWordDropDownButton, 1, 2);

                    grid.AddChild (m_newWordField, 0, 3);
                    grid.AddChild (changeWordButton, 1, 3);
                    grid.AddChild (changeWordDropDownButton, 1, 3);

                grid.AddChild (m_suggestedWordsField, 0, 4);
                    grid.AddChild (closeButton, 1, 4);

                // Finally we can set some default themes that make it all work nice together
                WpfUtilities.ApplyUniformCellMargin (grid, DgnTextEditorResourceDictionary.GetDefaultGridCellMargin ());

                // Now we can tighten up some of the spacing..
                Thickness margin = new Thickness ();     // avoid the need for Thickness.empty references inside the upcoming ".Margin" lines

                // Remove spaces between labels and widgets
                margin = m_badWordLabel.Margin;
                // Margin is a struct, so it is copied, edited and assigned back; changing a copy
                // alone would have no effect.
                margin.Bottom = 0;
                m_badWordLabel.Margin = margin;

                margin = newWordLabel.Margin;
                margin.Bottom = 0;
                newWordLabel.Margin = margin;

                margin = m_newWordField.Margin;
                margin.Bottom = 0;
                m_newWordField.Margin = margin;

                // Remove spaces between widgets
                margin = m_suggestedWordsField.Margin;
                // Removing the list's top margin pulls it up against the replacement box above it.
                margin.Top = 0;
                m_suggestedWordsField.Margin = margin;

                // This grid will be the main content area of the hosting XAML element.
                Child = grid;

                // Resets the scratch Thickness before it is reused for button paddings.
                margin = new Thickness ();    // avoid the need for Thickness.empty references inside the upcoming ".Margin" lines

                // Troublesome buttons: AddWord (probably "Add"); IgnoreWord (probably "Ignore"); ChangeWord (probably "Change")
                // Add enough space to accommodate either's minimum button width (or something)
                margin = m_addWordButton.Padding;
                // Widens the right padding by the drop-down's own width, minus 2 for the margins
                // around the drop-down, so the button's caption is not covered by the arrow that
                // overlays it.
                margin.Right += ForceComputeDesiredContentWidth (m_addWordDropDownButton) - 2; // -2 due to the default margins around each drop-down button
                m_addWordButton.Padding = margin;

                margin = ignoreWordButton.Padding;
                margin.Right += ForceComputeDesiredContentWidth (ignoreWordDropDownButton) - 2;
                ignoreWordButton.Padding = margin;

                margin = changeWordButton.Padding;
                margin.Right += ForceComputeDesiredContentWidth (changeWordDropDownButton) - 2;
                changeWordButton.Padding = margin;

                // The replacement box comes first in tab order, so keyboard focus begins where the
                // user types a correction; the read-only bad-word box comes last.
                KeyboardNavigation.SetTabIndex (m_newWordField, 0);
                KeyboardNavigation.SetTabIndex (m_suggestedWordsField, 1);
                KeyboardNavigation.SetTabIndex (m_addWordButton, 2);
                KeyboardNavigation.SetTabIndex (m_addWordDropDownButton, 3);
                KeyboardNavigation.SetTabIndex (ignoreWordButton, 4);
                KeyboardNavigation.SetTabIndex (ignoreWordDropDownButton, 5);
                KeyboardNavigation.SetTabIndex (changeWordButton, 6);
                KeyboardNavigation.SetTabIndex (changeWordDropDownButton, 7);
                KeyboardNavigation.SetTabIndex (closeButton, 8);
                KeyboardNavigation.SetTabIndex (badWordField, 9);

                // Despite its name, this binding is to NewWord and is used for the replacement
                // box, not for the bad-word display.
                Binding badWordBinding = WpfBindingFactory.CreateToPropertyOfObject ("NewWord", this);
                // With NotifyOnTargetUpdated set, each time NewWord flows into the text box a
                // TargetUpdated event bubbles up to this control.
                badWordBinding.NotifyOnTargetUpdated = true;
                // PropertyChanged writes each keystroke straight into NewWord, so a change applied
                // with Enter or the button always sees the current text.
                badWordBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                // The handler is attached to the control itself, so it catches TargetUpdated from
                // any binding below it that has notification turned on.
                Binding.AddTargetUpdatedHandler (this, OnNewWordFieldTextBindingTargetUpdated);

                // This is a one-way binding (the object's property is only written; the label is only read) which UpdateSourceTrigger doesn't apply to
                badWordField.SetBinding (TextBox.TextProperty, WpfBindingFactory.CreateToPropertyOfObject ("BadWord", this, BindingMode.OneWay));
                // Text in the replacement box and NewWord stay in step in both directions.
                m_newWordField.SetBinding (TextBox.TextProperty, badWordBinding);
                m_suggestedWordsField.SetBinding (ListBox.ItemsSourceProperty, WpfBindingFactory.CreateToPropertyOfObject ("SuggestedWords", this));
                // Picking a suggestion sets NewWord, which then appears in the replacement box
                // through the binding above, fully selected by the TargetUpdated handler.
                m_suggestedWordsField.SetBinding (ListBox.SelectedItemProperty, WpfBindingFactory.CreateToPropertyOfObject ("NewWord", this));

                // Runs after the widgets exist, because disabling needs the add buttons to be
                // built.
                if (string.IsNullOrEmpty (GetUserDictionaryPath ()))
                    {
                    DisableUserDictionaryEntryPoints ();
                    }

                // Reached only after all setup succeeded, which stops the finally block from
                // disposing a fully built control.
                clearOnFail = false;
                }
            finally
                {
                if (clearOnFail)
                    base.Dispose (true);
                }
            }

        /// <summary>
        /// Disposes of the Spell Check UI by releasing its native resources.
        /// </summary>
        private unsafe void DisposeInternal ()
            {
            // Releases native resources on the disposing path; the base class is disposed
            // afterwards by Dispose.
            ReleaseNativeResources ();
            }

        private void DisableUserDictionaryEntryPoints ()
            {
            // Touching these properties overrules all other logic dealing with Focus.
            m_addWordButton.IsEnabled = false;
            // Disabled controls normally show no tooltip; ShowOnDisabled makes the explanation
            // visible while the button is greyed out.
            ToolTipService.SetToolTip (m_addWordButton, DgnDisplayUIStrings.ToolTip_SpellCheck_NoUserDictionary);
            ToolTipService.SetShowOnDisabled (m_addWordButton, true);

            // The drop-down is disabled too, since its menu offers a second dictionary action
            // besides adding.
            m_addWordDropDownButton.IsEnabled = false;
            ToolTipService.SetToolTip (m_addWordDropDownButton, DgnDisplayUIStrings.ToolTip_SpellCheck_NoUserDictionary);
            ToolTipService.SetShowOnDisabled (m_addWordDropDownButton, true);
            }

        private void OnAddWordDropDownMouseDown (object sender, MouseButtonEventArgs args)
            {
            // A fresh menu is built on every press and anchored below the arrow button that was
            // pressed.
            ContextMenu popupMenu = new ContextMenu ()
                {
                Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom,
                PlacementTarget = (UIElement)sender
                };

            MenuItem normalItem = new MenuItem ();
            normalItem.Click += OnAddWordClick;
            normalItem.Header = DgnDisplayUIStrings.ItemLabel_SpellCheck_AddToDictionary;

            MenuItem advancedItem = new MenuItem ();
            // The second entry opens dictionary management rather than adding the current word.
            advancedItem.Click += OnManageDictionaryClick;
            advancedItem.Header = DgnDisplayUIStrings.ItemLabel_SpellCheck_ManageDictionary;

            popupMenu.Items.Add (normalItem);
            popupMenu.Items.Add (advancedItem);
            // Opening it here shows the menu at once, without needing a right-click.
            popupMenu.IsOpen = true;
            }

        private void OnIgnoreWordDropDownMouseDown (object sender, MouseButtonEventArgs args)
            {
            ContextMenu popupMenu = new ContextMenu ()
                {
                Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom,
                PlacementTarget = (UIElement)sender
                };

            MenuItem normalItem = new MenuItem ();
            normalItem.Click += OnIgnoreWordClick;
            normalItem.Header = DgnDisplayUIStrings.ItemLabel_SpellCheck_Ignore;

            MenuItem advancedItem = new MenuItem ();
            // The second entry calls the ignore-all handler instead of skipping just this
            // occurrence.
            advancedItem.Click += OnIgnoreAllWordsClick;
            advancedItem.Header = DgnDisplayUIStrings.ItemLabel_SpellCheck_IgnoreAll;

            popupMenu.Items.Add (normalItem);
            popupMenu.Items.Add (advancedItem);
            popupMenu.IsOpen = true;
            }

        private void OnChangeWordDropDownMouseDown (object sender, MouseButtonEventArgs args)
            {
            ContextMenu popupMenu = new ContextMenu ()
                {
                Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom,
                PlacementTarget = (UIElement)sender
                };

            MenuItem normalItem = new MenuItem ();
            normalItem.Click += OnChangeWordClick;
            normalItem.Header = DgnDisplayUIStrings.ItemLabel_SpellCheck_Change;

            MenuItem advancedItem = new MenuItem ();
            // The second entry calls the change-all handler instead of changing just this
            // occurrence.
            advancedItem.Click += OnChangeAllWordsClick;
            advancedItem.Header = DgnDisplayUIStrings.ItemLabel_SpellCheck_ChangeAll;

            popupMenu.Items.Add (normalItem);
            popupMenu.Items.Add (advancedItem);
            popupMenu.IsOpen = true;
            }

        private void OnNewWordFieldTextBindingTargetUpdated (object sender, DataTransferEventArgs args)
            {
            // No matter how the text is updated into the m_newWordField textbox, we want it all selected in anticipation of user-editing.
            // In other words, if you pick a new suggestion then the text should be selected so you can edit it further.

            m_newWordField.SelectAll ();
            // Focus follows the selection so the user can type over the chosen suggestion right
            // away.
            m_newWordField.Focus ();
            }

        private void OnIgnoreWordClick (object sender, RoutedEventArgs args)
            {
            // Ignoring raises no event; it only moves on to the next unknown word.
            AdvanceToNextBadWord ();
            }

        private void OnChangeWordClick (object sender, RoutedEventArgs args)
            {
            // The event is raised before advancing, so m_currentWord still refers to the word
            // being replaced; reversing the order would report the next word instead.
            RaiseEvent (new WordChangedEventArgs (m_currentWord, NewWord, WordChangedEvent, this));

            AdvanceToNextBadWord ();
            }
        private void OnCloseClicked (object sender, RoutedEventArgs args)
            {
            // Only a request is raised; the host listening for CloseRequestedEvent decides how to
            // close.
            RaiseEvent (new RoutedEventArgs (CloseRequestedEvent));
            }

        private void OnNewWordFieldKeyDown (object sender, KeyEventArgs args)
            {
            switch (args.Key)
                {
                case Key.Up:
                    {
                    // The key is always marked handled so that Up and Down move through the
                    // suggestions rather than the caret in the text box.
                    args.Handled = true;

                    // Moves up only from index 1 or higher; with no selection (-1) or the first
                    // item selected, nothing changes.
                    if (0 < m_suggestedWordsField.SelectedIndex)
                        {
                        // Setting SelectedItem updates NewWord through the binding, which copies
                        // the suggestion into the box and selects it.
                        m_suggestedWordsField.SelectedItem = m_suggestedWordsField.Items[m_suggestedWordsField.SelectedIndex - 1];
                        m_suggestedWordsField.ScrollIntoView (m_suggestedWordsField.SelectedItem);
                        }
                    }
                    break;
                case Key.Down:
                    {
                    args.Handled = true;
                    // For an empty list max is -1 and SelectedIndex is -1, so the test below fails
                    // and nothing happens.
                    int max = m_suggestedWordsField.Items.Count - 1;

                    // With no selection (-1) and three items, max is 2 and -1 < 2, so item 0 is
                    // selected; with item 2 selected, 2 < 2 is false and the selection stays.
                    if (m_suggestedWordsField.SelectedIndex < max)
                        {
                        m_suggestedWordsField.SelectedItem = m_suggestedWordsField.Items[m_suggestedWordsField.SelectedIndex + 1];
                        m_suggestedWordsField.ScrollIntoView (m_suggestedWordsField.SelectedItem);
                        }
                    }
                    break;
                }
            }

        private void OnNewWordFieldKeyUp (object sender, KeyEventArgs args)
            {
            // Marked handled up front and reset in the default branch, so only Enter is consumed.
            args.Handled = true;
            switch (args.Key)
                {
                case Key.Enter:
                    {
                    // Null arguments are passed because OnChangeWordClick ignores its sender and
                    // event data.
                    OnChangeWordClick (null, null);
                    }
                    break;
                default:
                    args.Handled = false;
                    break;
                }
            }

        private void OnSuggestWordListDoubleClick (object sender, MouseButtonEventArgs args)
            {
            // Only left-button double-clicks apply a suggestion.
            if (MouseButton.Left == args.ChangedButton)
                {
                ListBoxItem clickedBox = WpfUtilities.FindFirstParentOfType<ListBoxItem> ((DependencyObject)args.OriginalSource);
                // A double-click on the list's empty area or scroll bar finds no item and is
                // ignored, leaving the event unhandled.
                if (null != clickedBox)
                    {
                    args.Handled = true;

                    // NewWord already holds the clicked suggestion because the first click
                    // selected it and the SelectedItem binding copied it.
                    RaiseEvent (new WordChangedEventArgs (m_currentWord, NewWord, WordChangedEvent, this));

                    AdvanceToNextBadWord ();
                    }
                }
            }

        [return:MarshalAsAttribute (UnmanagedType.U1)]
        public sealed override bool BeginSpellCheck ()
            {
            // Clears the previous run's word and its change-all map before the first advance.
            m_currentWord = null;
            m_wordsToAlwaysChange = new Dictionary<string, string> ();

            // Returns whatever AdvanceToNextBadWord reports for finding the first unknown word.
            return AdvanceToNextBadWord ();
            }

        [return:MarshalAsAttribute (UnmanagedType.U1)]
        private static bool ShouldSkipWordBasedOnOptions (string word, DgnSpellCheckOptions options)
            {
            // The URI checks run first; the first pattern that matches returns true, and the
            // remaining options are then never consulted.
            if (options.ShouldIgnoreURIs ())
                {
                // Each pattern is compiled only once, on the first call with URI ignoring turned
                // on, and then stored in a static field shared by all instances.
                if (null == s_eMailRegex)
                    s_eMailRegex = new Regex (@"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$", RegexOptions.None);
                if (null == s_urlRegex)
                    s_urlRegex = new Regex (@"^(ht|f)tp(s?)\:\/\/[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*(:(0-9)*)*(\/?)([a-zA-Z0-9\-\.\?\,\'\/\\\+&amp;%\$#_]*)?$", RegexOptions.None);
                if (null == s_ipRegex)
                    s_ipRegex = new Regex (@"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$", RegexOptions.None);
                if (null == s_uncRegex)
                    s_uncRegex = new Regex (@"\\[A-Za-z0-9-.]+(\[A-Za-z0-9-.]+)+", RegexOptions.None);
                if (null == s_localPathRegex)
                    s_localPathRegex = new Regex (@"[A-za-z]:\[A-Za-z0-9-.]+(\[A-Za-z0-9-.]+)+", RegexOptions.None);

                // Patterns are tried in the order e-mail, URL, IP address, UNC path and local
                // path, as the debug messages name them.
                if (s_eMailRegex.IsMatch (word))
                    {
                    Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's an e-mail address", word));
                    return true;
                    }
                else if (s_urlRegex.IsMatch (word))
                    {
                    Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's a URL", word));
                    return true;
                    }
                else if (s_ipRegex.IsMatch (word))
                    {
                    Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's an IP", word));
                    return true;
                    }
                else if (s_uncRegex.IsMatch (word))
                    {
                    Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's a UNC path", word));
                    return true;
                    }
                else if (s_localPathRegex.IsMatch (word))
                    {
                    Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's a local path", word));
                    return true;
                    }

                // This isn't in the spec, but it can accommodate missed spaces before e-mail addresses or web domains.
                // That's something the user's doomed to face after inadvertently typing "http://www.example.com,http://www.example.org"
                // if we treat a comma as a punctuation mark (as well as a problem with "example.com.Note"):
                // "comhttp" isn't a word. Neither is "orgNote".
                // Not correcting common mistakes that these tools *enable* within the textbox seems like cheating the user.
                if (word.Length > 4)
                    {
                    // Only words longer than 4 characters are tested, so a bare ".com" is not
                    // skipped, while "example.com" ends in ".com" and is.
                    string end = word.Substring (word.Length - 4);
                    // The comparison ignores case, so "Example.COM" is skipped as well.
                    if (end.Equals (".com", StringComparison.CurrentCultureIgnoreCase))
                        {
                        Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's a URL", word));
                        return true;
                        }
                    else if (end.Equals (".org", StringComparison.CurrentCultureIgnoreCase))
                        {
                        Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's a URL", word));
                        return true;
                        }
                    else if (end.Equals (".net", StringComparison.CurrentCultureIgnoreCase))
                        {
                        Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's a URL", word));
                        return true;
                        }
                    else if (end.Equals (".edu", StringComparison.CurrentCultureIgnoreCase))
                        {
                        Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's a URL", word));
                        return true;
                        }
                    else if (end.Equals (".gov", StringComparison.CurrentCultureIgnoreCase))
                        {
                        Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's a URL", word));
                        return true;
                        }
                    }
                }


            if (options.ShouldIgnoreWordsWithMixedCase ())
                {
                // The word must be non-empty here, because the first character is read directly.
                string lowerCaseWord = word.ToLower ();

                // Compare the case of each letter to the case of the first one
                bool firstMatched = (word[0] == lowerCaseWord[0]);

                for (int i = 1; i < word.Length; ++i)
                    {
                    // Any character whose lower-case status differs from the first one marks the
                    // word as mixed case. "Hello" is skipped because H is upper and e is lower;
                    // "hello" and "HELLO" are not; "ABC1" is skipped, since the digit counts as
                    // lower case.
                    if (firstMatched != (word[i] == lowerCaseWord[i]))
                        {
                        Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's mixed case", word));
                        return true;
                        }
                    }
                }

            if (options.ShouldIgnoreWordsWithNumbers ())
                {
                for (int i = 0; i < word.Length; ++i)
                    {
                    // A single digit anywhere is enough, so "abc1" is skipped under this option.
                    if (Char.IsDigit (word[i]))
                        {
                        Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it has numbers", word));
                        return true;
                        }
                    }
                }

            if (options.ShouldIgnoreWordsInAllUpperCase ())
                {
                string upperCaseWord = word.ToUpper ();
                // The word is kept unchanged by upper-casing only when it has no lower-case
                // letters, so "NASA" is skipped, and so is a word of only digits such as "123".
                if (word.Equals (upperCaseWord))
                    {
                    Debug.WriteLine (String.Format ("DgnSpellCheckUIControl: Ignoring word '{0}' because it's upper case", word));
                    return true;
                    }
                }

            // False means that no enabled option applies and the word is checked normally.
            return false;
            }

        [return:MarshalAsAttribute (UnmanagedType.U1)]
        private static bool HasAnyWordCharacters (string word)
            {
            // Returns true at the first character that is not whitespace, punctuation or a digit;
            // an empty string and a string such as "12.5" return false.
            for (int i = 0; i < word.Length; ++i)
                {
                char c = word[i];
                // Characters such as '+' are symbols rather than punctuation, so they count as
                // word characters here.
                if (!Char.IsWhiteSpace (c) && !Char.IsPunctuation (c) && !Char.IsDigit (c))
                    return true;
                }

            return false;
            }

        protected sealed override void Dispose ([MarshalAsAttribute (UnmanagedType.U1)] bool b)
            {
            // The managed path goes through DisposeInternal; the finalizer path calls
            // ReleaseNativeResources directly.
            if (b)
                {
                try
                    {
                    DisposeInternal ();
                    }
                finally
                    {
                    // Placed in a finally block so the base class is disposed even when releasing
                    // native resources throws.
                    base.Dispose (true);
                    }
                }
            else
                {
                try
                    {
                    ReleaseNativeResources ();
                    }
                finally
                    {
                    // Passes false to the base, so managed objects are not touched on this path.
                    base.Dispose (false);
                    }
                }
            }
        }
    }
