namespace Brimeto.Sdk.UI.Commands.LinestringHelpers
{
    using System;

    using Brimeto.Sdk.UI.Commands.CommandLine;
    using Brimeto.Vce.Alignment.Linestring;
    using Linestring = Brimeto.Vce.Alignment.Linestring.Linestring;
    using Brimeto.Vce.Geometry;

    /// <summary>
    /// Provides functionality for collecting inputs for the creation/modification of linestrings
    /// </summary>
    public class InputHelper
    {
        /// <summary>
        /// Stores interactively collected linestring information.
        /// </summary>
        public LinestringInformation LinestringInfo { get; private set; }

        /// <summary>
        /// The current keyword group for the segment type.
        /// </summary>
        public KeywordGroup SegmentType { get; private set; }

        /// <summary>
        /// The current keyword group for the line input mode.
        /// </summary>
        public KeywordGroup LineSegmentType { get; private set; }

        /// <summary>
        /// The current keyword group for the arc input mode.
        /// </summary>
        public KeywordGroup ArcSegmentType { get; private set; }

        /// <summary>
        /// Specifies whether the input mode has changed.
        /// </summary>
        public bool ModeChanged { get; private set; }

        /// <summary>
        /// Specifies whether the line segment mode is set.
        /// </summary>
        public bool IsLineMode => SegmentType.CurrentKeyword.Equals(StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Line);

        /// <summary>
        /// The input mode keyword group of the current segment type selection.
        /// </summary>
        public KeywordGroup CurrentTypeKeyword => IsLineMode ? LineSegmentType : ArcSegmentType;

        /// <summary>
        /// Specifies the last input mode of the user.
        /// </summary>
        public string LastInputMode { get; set; }

        /// <summary>
        /// Specifies the last segment type of the user.
        /// </summary>
        public string SegmentKeyword
        {
            get => IsLineMode ? this.LineSegmentType.CurrentKeyword.Value : this.ArcSegmentType.CurrentKeyword.Value;
            set
            {
                if (this.LineSegmentType.SetCurrentKeyword(value))
                {
                    this.SegmentType.SetCurrentKeyword(StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Line);
                }
                else if (this.ArcSegmentType.SetCurrentKeyword(value))
                {
                    this.SegmentType.SetCurrentKeyword(StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Arc);
                }
            }
        }

        /// <summary>
        /// Specifies whether the input helper is active.
        /// </summary>
        public bool IsActive { get; set; } = false;

        /// <summary>
        /// Specifies whether it is the first input.
        /// </summary>
        public bool IsFirstInput { get; set; } = false;

        /// <summary>
        /// Specifies whether the linestring is closed.
        /// </summary>
        public bool IsPolygon { get; }

        /// <summary>
        /// The keyword group for closing of a linestring.
        /// </summary>
        public KeywordGroup CloseKeyword { get; }

        /// <summary>
        /// The keyword group for extending of the vertical linestring.
        /// </summary>
        public KeywordGroup ExtendVerticalKeyword { get; }

        /// <summary>
        /// Specifies whether it is possible to close the Linestring.
        /// </summary>
        public bool CanClose => IsPolygon || this.LinestringInfo.CanClose;

        /// <summary>
        /// The <see cref="ICoordinateSystemDefinition"/> for the provided command line input.
        /// </summary>
        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition CoordinateSystem
        {
            get => LinestringInfo.CoordinateSystem;
            set => LinestringInfo.CoordinateSystem = value;
        }

        /// <summary>
        /// The UCS.
        /// </summary>
        public Matrix4D UCS
        {
            get => LinestringInfo.UCS;
            set => LinestringInfo.UCS = value;
        }

        /// <summary>
        /// The target view.
        /// </summary>
        public Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor TargetView
        {
            get => LinestringInfo.TargetView;
            set => LinestringInfo.TargetView = value;
        }

        /// <summary>
        /// The Linestring.
        /// </summary>
        public Brimeto.Vce.Alignment.Linestring.Linestring Linestring => LinestringInfo.Linestring;

        /// <summary>
        /// The serial number.
        /// </summary>
        public uint SerialNumber => LinestringInfo.SerialNumber;

        /// <summary>
        /// The last element.
        /// </summary>
        public IElement LastElement => LinestringInfo.LastElement;

        /// <summary>
        /// The end of linestring.
        /// </summary>
        public Brimeto.Vce.Geometry.Point3D EndOfLinestring => LinestringInfo.EndOfLinestring;

        /// <summary>
        /// Specifies whether the linestring is closed.
        /// </summary>
        public bool CloseLinestring => CloseKeyword.CurrentKeyword != null;

        /// <summary>
        /// Specifies whether the linestring is vertically extended.
        /// </summary>
        public bool ExtendVertical
        {
            get => ExtendVerticalKeyword.CurrentKeyword != null;
            set
            {
                if(value)
                {
                    ExtendVerticalKeyword.SetCurrentKeyword(StringTable.CommandLine_CreatePolyline_KeywordCaption_ExtendVertical);
                }
                else
                {
                    ExtendVerticalKeyword.CurrentKeyword = null;
                }
            }
        }

        /// <summary>
        /// A keyword definition
        /// </summary>
        internal const string kwLineSegment = "LineSegment";

        private static KeywordGroup GetLineKeywords(string preferredKeyword = null)
        {
            Keyword[] keywords = new Keyword[2]
            {
                new Keyword("Straight", null, StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Straight),
                new Keyword("DeflectionAngle", null, StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_DeflectionAngle)
            };

            KeywordGroup keywordGroup = new KeywordGroup(keywords : keywords, caption: StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordGroupCaption_InputMode, withForcedSelection: true);
            if (preferredKeyword != null)
            {
                keywordGroup.CurrentKeyword = keywordGroup.Get(preferredKeyword);
            }

            if (keywordGroup.CurrentKeyword == null)
            {
                keywordGroup.CurrentKeyword = keywordGroup.Get("Straight");
            }
            return keywordGroup;
        }

        /// <summary>
        /// A keyword definition
        /// </summary>
        internal const string kwArcSegment = "ArcSegment";
        /// <summary>
        /// A keyword definition
        /// </summary>
        internal const string kwStraight = "Straight";
        /// <summary>
        /// A keyword definition
        /// </summary>
        internal const string kwDeflectionAngle = "DeflectionAngle";
        /// <summary>
        /// A keyword definition
        /// </summary>
        internal const string kwArc = "Arc";
        /// <summary>
        /// A keyword definition
        /// </summary>
        internal const string kwTangentArc = "TangentArc";
        /// <summary>
        /// A keyword definition
        /// </summary>
        internal const string kwSmoothCurve = "SmoothCurve";
        /// <summary>
        /// A keyword definition
        /// </summary>
        internal const string kwBestFitArc = "BestFitArc";
        /// <summary>
        /// A keyword definition
        /// </summary>
        internal const string kwPIArc = "PIArc";

        private static KeywordGroup GetArcKeywords(string preferredKeyword = null)
        {
            Keyword[] keywords = new Keyword[5]
            {
                new Keyword("Arc", null, StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Arc),
                new Keyword("TangentArc", null, StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_TangentArc),
                new Keyword("SmoothCurve", null, StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_SmoothCurve),
                new Keyword("BestFitArc", null, StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_BestFitArc),
                new Keyword("PIArc", null, StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_PIArc)
            };

            KeywordGroup keywordGroup = new KeywordGroup(keywords: keywords, caption: StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordGroupCaption_InputMode, withForcedSelection: true);
            if (preferredKeyword != null)
            {
                keywordGroup.CurrentKeyword = keywordGroup.Get(preferredKeyword);
            }

            if (keywordGroup.CurrentKeyword == null)
            {
                keywordGroup.CurrentKeyword = keywordGroup.Get("Arc");
            }
            return keywordGroup;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InputHelper"/> class.
        /// </summary>
        /// <param name="isPolygon">Specifies whether the linestring is closed.</param>
        public InputHelper(bool isPolygon = false)
        {
            LinestringInfo = new LinestringInformation();

            LineSegmentType = GetLineKeywords();
            ArcSegmentType = GetArcKeywords();
            SegmentType = new KeywordGroup(keywords: new Keyword[2]
            {
                new Keyword("Line", null, StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Line),
                new Keyword("Arc", null, StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Arc)
            }, withForcedSelection: true);
            SegmentType.CurrentKeyword = SegmentType.Get("Line");
            IsPolygon = isPolygon;
            CloseKeyword = new KeywordGroup(new Keyword(StringTable.CommandLine_CommonPlatformCommands_Polygon_Clock, StringTable.CommandLine_CommonPlatformCommands_Polygon_Counter, StringTable.CommandLine_CreatePolyline_KeywordCaption_Close));
            ExtendVerticalKeyword = new KeywordGroup(new Keyword(StringTable.CommandLine_CreatePolyline_KeywordCaption_ClearExtendVertical, null, StringTable.CommandLine_CreatePolyline_KeywordCaption_ExtendVertical));
        }

        /// <summary>
        /// Sets the linestring information.
        /// </summary>
        /// <param name="linestring">The linestring to use.</param>
        /// <param name="oldInfo">The old linestring information.</param>
        public void SetLinestringInfo(Linestring linestring, LinestringInformation oldInfo)
        {
            LinestringInfo = new LinestringInformation(linestring, oldInfo);
        }

        /// <summary>
        /// Reset the segment type input mode.
        /// </summary>
        public void ResetType()
        {
            SegmentType.SetCurrentKeyword(StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Arc);
            LineSegmentType.SetCurrentKeyword(StringTable.CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Straight);
        }

        /// <summary>
        /// Processes command line input.
        /// </summary>
        /// <typeparam name="T">The type of command line result.</typeparam>
        /// <typeparam name="TControl">The type of custom control.</typeparam>
        /// <param name="platform">The current command line platform.</param>
        /// <param name="response">The command line response.</param>
        /// <param name="classifiedKeywordGroups">Classification of keywords.</param>
        /// <returns>A value tuple providing the processing result.</returns>
        public (T value, bool success, bool isKeyword) ProcessResponse<T, TControl>(ICommandLineCommandPlatform platform, IPlatformResponse<T, TControl> response, ClassifiedKeywordGroups classifiedKeywordGroups) where TControl: ICustomControl
        {
            T result = default(T);
            ModeChanged = false;

            switch (response.Status)
            {
                case ResponseStatus.Abort:
                    result = default(T);
                    break;
                case ResponseStatus.Return:
                    return (response.Value, false, false);
                case ResponseStatus.Error:
                    throw new Exception(StringTable.CommandLine_Common_Error_UnexpectedError);
                case ResponseStatus.Next:
                case ResponseStatus.NoResponse:
                    break;
                default:
                    var (isValidKeyword, isLoopStop) = classifiedKeywordGroups.ProcessKeyword(response.Keyword.Value);

                    if (isValidKeyword)
                    {
                        result = default(T);
                        return (result, false, isLoopStop);
                    }
                    else
                    {
                        if (IsFirstInput)
                        {
                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                            result = default(T);
                            return (result, false, true);
                        }
                        else
                        {

                            if (SegmentType.CurrentKeyword.Equals(response.Keyword.Value))
                            {
                                result = default(T);
                                return (result, false, true);
                            }
                            else
                            {
                                bool hasChanged = SegmentType.SetCurrentKeyword(response.Keyword.Value);
                                if (hasChanged)
                                {
                                    ModeChanged = true;
                                    result = default(T);
                                    return (result, false, false);
                                }
                                else
                                {
                                    if (IsLineMode)
                                    {
                                        if (LineSegmentType.CurrentKeyword.Equals(response.Keyword.Value))
                                        {
                                            result = default(T);
                                            return (result, false, true);
                                        }
                                        else
                                        {
                                            bool hasChangedInputMode = LineSegmentType.SetCurrentKeyword(response.Keyword.Value);
                                            if (hasChangedInputMode)
                                            {

                                                ModeChanged = true;
                                                result = default(T);
                                                return (result, false, false);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ArcSegmentType.CurrentKeyword.Equals(response.Keyword.Value))
                                        {
                                            result = default(T);
                                            return (result, false, true);
                                        }
                                        else
                                        {
                                            bool hasChangedInputMode = ArcSegmentType.SetCurrentKeyword(response.Keyword.Value);
                                            if (hasChangedInputMode)
                                            {
                                                ModeChanged = true;
                                                result = default(T);
                                                return (result, false, false);
                                            }
                                        }
                                    }

                                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                                    return (response.Value, true, true);
                                }
                            }
                        }
                    }
            }
            return (result, false, true);
        }
    }
}
