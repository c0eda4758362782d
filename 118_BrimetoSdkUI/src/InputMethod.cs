namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Define behavior for input different method.
	/// </summary>
    public enum InputMethod
    {
        /// <summary>
        /// None is set, throw exception, e.g, station.Origin = null.
        /// </summary>
        None = 0,

        /// <summary>
        /// Keyboard input.
        /// </summary>
        Keyboard,

        /// <summary>
        /// Mouse (digitizer) input.
        /// </summary>
        Mouse,

        /// <summary>
        /// Programmatically input.
        /// </summary>
        Programmatically,

        /// <summary>
        /// Snap to "snappable", highlight red and, e.g., station is in tox edit control, the station and offset value should be shown as during mouse mode.
        /// </summary>
        Snap,
        Automatic,
        Autoupdate,
        CommandFile,
        CommandLineInput,
        ContextMenu,
        Digitized,
        Digitizer,
        DigitizerHit,
        Direct,
        DropList,
        EmbeddableControlSnapping,
        EmptyValue,
        ExplicitSelection,
        Feedback,
        Graphic,
        Graphical,
        Graphically,
        GuiInput,
        Init,
        KeyboardProvidedFreeValue,
        Keystroke,
        LoseFocus,
        Manual,
        MouseInput,
        PassedDirectValue,
        Pick,
        Point,
        PointProvidedUCSSnap,
        ProgramInput,
        Programmatic,
        ShowPickMouseCursor,
        SnapFeedback,
        TEXT_BOX_INPUT,
        Text,
        TextBox,
        Textbox,
        Typed,
        UnAnimatedMouse,
        UnDefined,
        UnanimatedButton,
        UnanimatedText,
        Undefined,
        Unknown,
        UserInterface,
        MapMouseInput,
        ProgrammaticInput,
        TypeInput,
        ChangeDisplay,
        // How a numeric edit takes its value (the finished-report settings dialogs set it).
        Decimal,
        Value,
        // A value dropped on the control (the corridor template's code edit tells it from typing).
        DragDrop,
        // How the crack editor's point control tells a typed value from a click in a view.
        Explicit,
        MouseClick,
        // Other names the command-line commands use.
        KeyedIn = Keyboard,
        PlainText = Text,
        Distance_And_Angle = Programmatically,
        // Other names the scanning commands use.
        ProgrammaticallyInput = Programmatically,
        Gui = GuiInput,
        // The point-cloud mesh report panel's count edit: typed or stepped.
        Incremental = 1000,
        // The accuracy verification and TLS location panels' edits: how they take their values.
        FixedFormatClient,
        AllowAll,
        TypingWithCommas,
        Number,
        Normal,
        Integer,
        // The closed-linestrings panel's area edit: a measured number.
        MeasuredInputNumeric,
        // 094's designer commands: no input yet, and a value from the cursor.
        NoInput,
        Cursor,
        Accepted,
        // The cross-section transform panel: values it sets from its data, and its edits' formats.
        IntegerMinSec,
        SetProgrammatically = Programmatically,
        Code = Programmatically,
        // The vertical clearance panel's name for a typed value.
        RawInput = TypeInput,
        // The subgrade adjustment panel's location edit: picked in a view, or typed in the coordinate grid.
        Pointing,
        GridEntry,
        // The line-string commands' names: a value set from a command option, and a picker being shown.
        CommandOption,
        ShowingPicker,
        // The mobile-mapping calibration editor's name for a value the user typed.
        UserInput = Keyboard,
        // The cross-section drawing panel's scale edits: a number.
        Numeric = 2000,
        // The elevate-contours-by-crossing panel: a value finished with a key or a mouse button (Enter, a pick).
        KeyMouseButton,
        // The finished-report panels' distance edits: a distance.
        Distance = 3000,
        // The offset-line command's names: a value from the view (a pick or a snap), and the default taken as it was (nothing typed).
        Interactive = PointProvidedUCSSnap,
        Default = EmptyValue,
    }

}
