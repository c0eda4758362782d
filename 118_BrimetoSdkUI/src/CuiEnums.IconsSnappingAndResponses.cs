using System;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Named string keys.
    /// </summary>
    public enum CuiStrings
    {
        /// <summary>
        /// A key for a string entry.
        /// </summary>
        Wellington,
        /// <summary>
        /// A key for a column.
        /// </summary>
        Column
    }
    /*
      EXCEPTION: this **MUST** have the exact same string representaiton as the enum IconSize in the registration dir
      If you change these without changing and incrementing the version and the file name of the registration dll you will be destroy your customer's project
      */
    public enum IconSize
    {
        /// <summary>
        /// The numbers are fixed to match the stored names, so do not renumber them.
        /// </summary>
        small = 0,
        large = 1,
        gallery = 2,
        Auto,
        Size16 = small,
    }
    /// <summary>
    /// This enum refers to the context of the icon. It is used in the Registration XML file.
    /// </summary>
    public enum IconUsage
    {
        /// <summary>
        /// These names are read from the registration XML, so renaming one breaks matching.
        /// </summary>
        Ribbon,//Should be used for the ribbon, also used to show a toggle button.
        RibbonLarge,//Should be used for a large button, like the main button on the ribbon toolbar.
        ProjectExplorer,//Should be used in the navigation panel.
        ToolBar,//Should be used in toolbars.
        QuickAccess,//Should be used in quick access toolbar
        Button,
    }
	/// <summary>
	/// snapping characteristic defined by the class that supports snapping,
	/// by defining the individual snapping characteristics,inputs could be recieved,
	/// which characteristics needs to be accepted shall be "or" ed and passed on using a variable
	/// </summary>
	public enum SnappingCharacteristic
    {
        /// <summary>
        /// XYZ snap coordinates
        /// </summary>
        Coordinate = 1,

        /// <summary>
        /// Linear distance from a point
        /// </summary>
        Linear = 2,

        /// <summary>
        /// Angle from a point
        /// </summary>
        Angle = 4,

        /// <summary>
        /// Station from a Alignment
        /// </summary>
        station = 8,

        /// <summary>
        /// Offset from a Alignment
        /// </summary>
        Offset = 16,

        /// <summary>
        /// Bearing from a Point
        /// </summary>
        Bearing = 32,

        /// <summary>
        /// Snap to an object
        /// </summary>
        Object = 64,

        /// <summary>
        /// Snap to an Point
        /// </summary>
        Point = 128
    }
    /// <summary>
    /// The category of input that a snap fills.
    /// </summary>
    public enum SnappingCategory
    {
        Coordinate,
        Direction,
        Distance,
        XDistance,
        YDistance,
        Angle,
        Elevation,
        /// <summary>
        /// Lower case, as in SnappingCharacteristic.station; names are kept as they stand.
        /// </summary>
        station,
        Offset,
        Bearing,
        VAngle,
        Architectural,
        ConstantLeftRight,
        CoordinateEditor,
        ExplicitCoordinate,
        ValueCopySource,
        VerticalAngle,
        VisualSnaps,
    }

	/// <summary>
	/// Defines Resolution Type
	/// </summary>
	public enum ResolutionType
    {
        /// <summary>
        /// Low, Medium and High are in rising order of resolution.
        /// </summary>
        Low,
        Medium,
        High
    }
    /// <summary>
    /// This enumeration is used for tooltip display size.
    /// </summary>
    public enum TooltipSize
    {
        /// <summary>
        /// Full and Compact are fixed at 0 and 1.
        /// </summary>
        Full = 0,
        Compact = 1,
        Extended,
        Normal,
    }

    /// <summary>This enumeration provides values that indicate where the image will be rendered relative 
    /// to the text in a data template.</summary>
    public enum ImageHAlign
    {
        /// <summary>The image is rendered on the right of the text in a data template.</summary>
        Right,
        /// <summary>The image is rendered on the left of the text in a data template.</summary>
        Left,
        Center,
        Middle,
    }
    /// <summary>
    /// The severity of a status message.
    /// </summary>
    public enum StatusMessageType
    {
        Information,
        Warning,
        Error,
        Invalid,
        NoMessage,
        Normal,
        Validation,
    }
    /// <summary>
    /// This enumerations are the possible theme in application
    /// </summary>
    public enum CyrarexTheme
    {
        /// <summary>
        /// Undefined is the default value, 0.
        /// </summary>
        Undefined,
        Dark,
        Light,
        Traditional,
        Spso
    }
    /// <summary>
    /// The result of a user input request, from None to Error.
    /// </summary>
    public enum ResponseStatus
    {
        /// <summary>
        /// No response status
        /// </summary>
        None,
        /// <summary>
        /// User provided a value as their input
        /// </summary>
        Value,
        /// <summary>
        /// User provided a keyword
        /// </summary>
        Keyword,
        /// <summary>
        /// User cancelled the Input
        /// This can happen when selecting Cancel from a text dialog or recieving
        /// a GetStatus UI call for a desginer screen
        /// </summary>
        InputCancelled,
        /// <summary>
        /// An error occurred
        /// </summary>
        Error,
        Cancel,
        Invalid,
        Normal,
        Transparent,
        // Other names the command-line commands use for the same outcomes: Accept (a value given, as the default's answer
        // IsItDefault gives) is this version's Value.
        Accept = Value,
        OK = Accept, Success = Accept, Succeeded = Accept, Completed = Accept, SUCCESS = Accept,
        Escaped = Cancel, UserCanceled = Cancel, Cancelled = Cancel, Canceled = Cancel,
        Failed = Error,
        normal = Accept, cancel = Cancel, keyword = Keyword, TimedOut = InputCancelled, Ok = Accept,
        GetCoordinate = Accept, GetKeyword = Keyword, SelectedObjects = Accept, Aborted = Cancel, Coordinate = Accept, Offset = Accept, Handled = Cancel, Success_InputKeyword = Keyword,
        UserExitCommand = Cancel, UserSelectedKeyword = Keyword,
        ControlCancelled = Cancel,
        Abort = Cancel, Return = Accept, Next = None, NoResponse = InputCancelled, EmptyValue = Invalid, KeywordSelected = Keyword, Default = Accept,
        // The offset-line command's names: a prompt given up (cancelled, e.g. when its line was deleted) starts the command over.
        Restart = Cancel, RestartCommand = Cancel,
    }

    public enum SnappingMenuSection
    {
        /// <summary>
        /// Each section has a base menu id 200 apart; item ids must stay inside their band.
        /// </summary>
        Section0 = 3200,
        Section1 = 3400,
        Section2 = 3600,
        Section3 = 3800,
        /// <summary>
        /// The later sections start at 6200 and also step by 200.
        /// </summary>
        InterSection = 6200,
        Perpendicular = 6400,
        Offset = 6600,
        Factor = 6800,
        GeneralSnapping,
    }

}
