using System.Windows.Input;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// Singleton class holding the commands that are used by the UI.
    /// </summary>
    internal static class EditorUICommands
        {
        #region Private/Internal Statics
        /// <summary>
        /// Autostack fraction command.
        /// </summary>
        private static readonly EditorRoutedCommand s_autoStackFractionCommand = new EditorRoutedCommand ("AutoStackFractionCommand", typeof (EditorUICommands), new InputGestureCollection (new InputGesture[] {new KeyGesture (Key.Space, ModifierKeys.Control)}));
        /// <summary>
        /// Bold command.
        /// </summary>
        private static readonly RoutedCommand s_boldCommand = new RoutedCommand ("BoldCommand", typeof (EditorUICommands), new InputGestureCollection (new InputGesture[] {new KeyGesture (Key.B, ModifierKeys.Control)}));
        /// <summary>
        /// Browse-for-text-style command.
        /// </summary>
        private static readonly EditorRoutedCommand s_browseTextStyleCommand = new EditorRoutedCommand ("BrowseTextStyleCommand", typeof (EditorUICommands));
        /// <summary>
        /// Change-case command.
        /// </summary>
        private static readonly EditorRoutedCommand s_changeCaseCommand = new EditorRoutedCommand ("ChangeCaseCommand", typeof (EditorUICommands));
        /// <summary>
        /// Insert-EDF command.
        /// </summary>
        private static readonly InsertMakeEditRoutedCommand s_edfDialogCommand = new InsertMakeEditRoutedCommand ("EdfDialogCommand", typeof (EditorUICommands));
        /// <summary>
        /// Insert-field command.
        /// </summary>
        private static readonly InsertMakeEditRoutedCommand s_fieldDialogCommand = new InsertMakeEditRoutedCommand ("FieldDialogCommand", typeof (EditorUICommands));
        /// <summary>
        /// Italic command.
        /// </summary>
        private static readonly RoutedCommand s_italicCommand = new RoutedCommand ("ItalicCommand", typeof (EditorUICommands), new InputGestureCollection (new InputGesture[] {new KeyGesture (Key.I, ModifierKeys.Control)}));
        /// <summary>
        /// Copy command.
        /// </summary>
        private static readonly EditorRoutedCommand s_copyCommand = new EditorRoutedCommand ("CopyCommand", typeof (EditorUICommands), new InputGestureCollection (new InputGesture[] {new KeyGesture (Key.C, ModifierKeys.Control)}));
        /// <summary>
        /// Cut command.
        /// </summary>
        private static readonly EditorRoutedCommand s_cutCommand = new EditorRoutedCommand ("CutCommand", typeof (EditorUICommands), new InputGestureCollection (new InputGesture[] {new KeyGesture (Key.X, ModifierKeys.Control)}));
        /// <summary>
        /// Open-preferences command.
        /// </summary>
        private static readonly RoutedCommand s_openEditorPreferencesCommand = new RoutedCommand ("OpenEditorPreferencesCommand", typeof (EditorUICommands));
        /// <summary>
        /// Paste command.
        /// </summary>
        private static readonly EditorRoutedCommand s_pasteCommand = new EditorRoutedCommand ("PasteCommand", typeof (EditorUICommands), new InputGestureCollection (new InputGesture[] {new KeyGesture (Key.V, ModifierKeys.Control)}));
        /// <summary>
        /// Paste Unformatted command.
        /// </summary>
        private static readonly EditorRoutedCommand s_pasteUnformattedCommand = new EditorRoutedCommand ("PasteUnformattedCommand", typeof (EditorUICommands), new InputGestureCollection (new InputGesture[] {new KeyGesture (Key.V, ModifierKeys.Control | ModifierKeys.Shift)}));
        /// <summary>
        /// Revert-text-style command.
        /// </summary>
        private static readonly EditorRoutedCommand s_revertTextStyleCommand = new EditorRoutedCommand ("RevertTextStyleCommand", typeof (EditorUICommands));
        /// <summary>
        /// Spell-check command.
        /// </summary>
        private static readonly EditorRoutedCommand s_spellCheckCommand = new EditorRoutedCommand ("SpellCheckCommand", typeof (EditorUICommands));
        /// <summary>
        /// Insert-stacked-fraction command.
        /// </summary>
        private static readonly InsertMakeEditRoutedCommand s_stackedFractionDialogCommand = new InsertMakeEditRoutedCommand ("StackedFractionDialogCommand", typeof (EditorUICommands));
        /// <summary>
        /// Toggle-ruler command.
        /// </summary>
        private static readonly RoutedCommand s_toggleRulerCommand = new RoutedCommand ("ToggleRulerCommand", typeof (EditorUICommands));
        /// <summary>
        /// Toggle-whitespace command.
        /// </summary>
        private static readonly RoutedCommand s_toggleWhiteSpaceCommand = new RoutedCommand ("ToggleWhiteSpaceCommand", typeof (EditorUICommands), new InputGestureCollection (new InputGesture[] {new KeyGesture (Key.D8, ModifierKeys.Control | ModifierKeys.Shift), new KeyGesture (Key.Multiply, ModifierKeys.Control)}));
        /// <summary>
        /// Underline command.
        /// </summary>
        private static readonly RoutedCommand s_underlineCommand = new RoutedCommand ("UnderlineCommand", typeof (EditorUICommands), new InputGestureCollection (new InputGesture[] {new KeyGesture (Key.U, ModifierKeys.Control)}));
        #endregion
        /// <summary>
        /// Gets the autostack fraction command.
        /// </summary>
        public static EditorRoutedCommand AutoStackFractionCommand
            {
            // Each getter returns the same static instance on every call. Command bindings and
            // input bindings match commands by reference, so a new instance here would no longer
            // reach the handlers.
            get { return s_autoStackFractionCommand; }
            }

        /// <summary>
        /// Gets the bold command.
        /// </summary>
        public static RoutedCommand BoldCommand
            {
            // Ctrl+B is attached to the command itself. The shortcut works wherever the command is
            // bound, with no separate key binding needed.
            get { return s_boldCommand; }
            }

        /// <summary>
        /// Gets the browse-for-text-style command.
        /// </summary>
        public static EditorRoutedCommand BrowseTextStyleCommand
            {
            get { return s_browseTextStyleCommand; }
            }

        /// <summary>
        /// Gets the change-case command.
        /// </summary>
        public static EditorRoutedCommand ChangeCaseCommand
            {
            get { return s_changeCaseCommand; }
            }

        /// <summary>
        /// Gets the copy command.
        /// </summary>
        public static EditorRoutedCommand CopyCommand
            {
            // Copy, cut and paste are editor-specific commands with their own Ctrl+C, Ctrl+X and
            // Ctrl+V gestures. They are not the WPF ApplicationCommands, so handlers bound to
            // ApplicationCommands will not receive them.
            get { return s_copyCommand; }
            }

        /// <summary>
        /// Gets the cut command.
        /// </summary>
        public static EditorRoutedCommand CutCommand
            {
            get { return s_cutCommand; }
            }

        /// <summary>
        /// Gets the insert-EDF command.
        /// </summary>
        public static InsertMakeEditRoutedCommand EdfDialogCommand
            {
            // The EDF, field and stacked-fraction commands share the InsertMakeEditRoutedCommand
            // type and carry no gestures, so they are reached only through UI elements bound to
            // them.
            get { return s_edfDialogCommand; }
            }

        /// <summary>
        /// Gets the insert-field command.
        /// </summary>
        public static InsertMakeEditRoutedCommand FieldDialogCommand
            {
            get { return s_fieldDialogCommand; }
            }

        /// <summary>
        /// Gets the italic command.
        /// </summary>
        public static RoutedCommand ItalicCommand
            {
            get { return s_italicCommand; }
            }

        /// <summary>
        /// Gets the open-preferences command.
        /// </summary>
        public static RoutedCommand OpenEditorPreferencesCommand
            {
            get { return s_openEditorPreferencesCommand; }
            }

        /// <summary>
        /// Gets the paste command.
        /// </summary>
        public static EditorRoutedCommand PasteCommand
            {
            // Ctrl+V belongs to this command. A KeyGesture matches only its exact modifier set, so
            // Ctrl+Shift+V reaches PasteUnformattedCommand instead.
            get { return s_pasteCommand; }
            }

        /// <summary>
        /// Gets the paste unformatted command.
        /// </summary>
        public static EditorRoutedCommand PasteUnformattedCommand
            {
            // Ctrl+Shift+V differs from plain paste only by Shift. Changing either gesture's
            // modifiers can make the two commands collide.
            get { return s_pasteUnformattedCommand; }
            }

        /// <summary>
        /// Gets the revert-text-style command.
        /// </summary>
        public static EditorRoutedCommand RevertTextStyleCommand
            {
            get { return s_revertTextStyleCommand; }
            }

        /// <summary>
        /// Gets the spell-check command.
        /// </summary>
        public static EditorRoutedCommand SpellCheckCommand
            {
            get { return s_spellCheckCommand; }
            }

        /// <summary>
        /// Gets the insert-stacked-fraction command.
        /// </summary>
        public static InsertMakeEditRoutedCommand StackedFractionDialogCommand
            {
            get { return s_stackedFractionDialogCommand; }
            }

        /// <summary>
        /// Gets the toggle-ruler command.
        /// </summary>
        public static RoutedCommand ToggleRulerCommand
            {
            get { return s_toggleRulerCommand; }
            }

        /// <summary>
        /// Gets the toggle-whitespace command.
        /// </summary>
        public static RoutedCommand ToggleWhiteSpaceCommand
            {
            // This command has two gestures: Ctrl+Shift with the main-row 8 key, and Ctrl with the
            // numeric keypad Multiply key. Removing either one drops that keyboard path.
            get { return s_toggleWhiteSpaceCommand; }
            }

        /// <summary>
        /// Gets the underline command.
        /// </summary>
        public static RoutedCommand UnderlineCommand
            {
            get { return s_underlineCommand; }
            }
        }
    }
