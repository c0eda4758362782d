/*
 * Prompts on the command line for a linestring location and returns a deferred setter that writes
 * the chosen value into an element. GetSetValueMethod asks for a point by coordinate or visual
 * selection, sets up and validates the edit control, records the coordinate system, UCS and view
 * in the shared InputHelper on first use, then returns a closure over SetCoordinateValue.
 * GetStationOffsetSetValue starts from a station/offset response and picks an elevation or a cross
 * slope, prompting through GetElevation or GetSlope with the keyword group from
 * GetElevationSlopeKeyword. It returns a closure for the matching setter. The setters fill in the
 * element and save defaults in command settings for later prompts.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Vce.PlanSet;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations
{
    /// <summary>
    /// Inputs a station, offset, elevation, and optionally a crosse slope.
    /// </summary>
    public class XYZLocation : LocationBase
    {
        /// <summary>
        /// Keys used with the command settings store; the elevation-mode and slope keys are read
        /// back by GetElevationSlopeKeyword and GetSlope to seed the next prompt.
        /// </summary>
        private const string UseElevation = "UseElevation";
        private const string UseSlope = "UseSlope";
        private const string undefined = "undefined";
        private const string StationOffsetLocation_Constant_ElevationMode = "StationOffsetLocation_Constant_ElevationMode";
        private const string StationOffsetLocation_Constant_StationOffsetSlope = "StationOffsetLocation_Constant_StationOffsetSlope";

        /// <summary>
        /// Backing field for SkipElevation; GetSetValueMethod reads it once at the start of each
        /// prompt.
        /// </summary>
        private bool skipElevation;
        private KeywordGroup additionalKeyword;
        /// <summary>
        /// Element interface this location produces, returned by LocationType and also passed to
        /// the GDI cursor preview.
        /// </summary>
        private Type all = typeof(IXYZLocation);

        public XYZLocation() { }

        /// <summary>
        /// <see cref="ILocation.LocationType"/>
        /// </summary>
        public override Type LocationType
        {
            get { return all; }
        }

        /// <summary>
        /// <see cref="ILocation.NeedInput"/>
        /// </summary>
        public override bool NeedInput
        {
            // Always true, because this location always asks the user for a point.
            get { return true; }
        }

        /// <summary>
        /// <see cref="ILocation.SkipElevation"/>
        /// </summary>
        public bool SkipElevation
        {
            get { return skipElevation; }
            set { skipElevation = value; }
        }

        /// <summary>
        /// <see cref="ILocation.AdditionalKeyword"/>
        /// </summary>
        public KeywordGroup AdditionalKeyword
        {
            get { return additionalKeyword; }
            set { additionalKeyword = value; }
        }

        /// <summary>
        /// <see cref="ILocation.GetSetValueMethod(ICommandLineCommandPlatform, InputHelper)"/>
        /// </summary>
        public override async Task<(bool next,Action<IElement> setSegmentValue)> GetSetValueMethod(
            ICommandLineCommandPlatform platform, InputHelper inputHelper)
        {
            var coordinate = new Point3D();
            // Copied before any await so that the returned setter uses the value in force when the
            // prompt began, even if the property changes during input.
            var elevationSkipped = SkipElevation;
            var elevationInputMode =
                CommonElementsCreator.GetElevationInputKeywordGroup(
                    platform.ClientSupport.CommandSettings);
            // Built lazily and kept in this captured variable, so every run of the edit-control
            // callback combines the same delegate instance.
            Func<IViewSupportsCursor, bool> validateMouseInput = null;

            // Configures the coordinate edit control before the prompt: input is projected onto
            // the plane, the UCS and coordinate system are locked to those in inputHelper, and the
            // cursor style is chosen.
            void CommandLine_XYZLocation_editControlFunc(ICoordinateEditControl control)
            {
                control.ProjectionPlaneTransform_Input = true;
                control.ProjectionPlaneTransform_Output = false;
                if (inputHelper.LastElement != null)
                {
                    // Once a previous element exists, mouse input is checked against the tilt of
                    // the linestring's UCS relative to the view's UCS-to-world transform; a result
                    // of Horizontal fails the check.
                    if (validateMouseInput == null)
                        validateMouseInput = v =>
                            UCSHelper.GetUcsTiltTo((IHaveUcs) inputHelper.Linestring, v.UCSToWorld)
                            != UCSHelper.UCSPositions.Horizontal;
                    // Delegate combination appends to any existing validator; for a multicast
                    // Func, invocation yields only the last delegate's return value.
                    control.ValidateMouseInputFunc = control.ValidateMouseInputFunc + validateMouseInput;
                }
                control.LockedUCS = inputHelper.UCS;
                control.LockedCoordinateSystem = inputHelper.CoordinateSystem;
                control.CursorStyle = CursorStyle.AntiAliasedCrosshairWithBox;
                // The plain plus cursor is used only when a segment preview is wanted and both
                // parts of SetSegmentValue are present; otherwise the crosshair with box stays.
                if (NeedSegmentValueToShwoGDICursor && (SetSegmentValue.Item1 != null &&
                                                        SetSegmentValue.Item2 != null))
                    control.CursorStyle = CursorStyle.PlusCursorNoBox;
                var endOfLinestring1 = inputHelper.EndOfLinestring;
                // The anchor is set only when the linestring already has a defined end and a
                // target view is known, so the first point of a new linestring has no anchor.
                if (!endOfLinestring1.IsUndefined && inputHelper.TargetView != null)
                    control.AnchorPoint = new MousePosition(inputHelper.TargetView,
                        inputHelper.EndOfLinestring, inputHelper.CoordinateSystem);
            }

            // Accepts a point from the control and, on first acceptance, fills the shared
            // InputHelper with the control's coordinate system, UCS and click window, so later
            // prompts lock to the same settings.
            bool CommandLine_XYZLocation_validateFunc(ICoordinateEditControl control)
            {
                var point = control.Coordinate;
                // Points with fewer than two dimensions are rejected with a console message and
                // the prompt keeps waiting.
                if (point.Dimensions < 2)
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidPoint);
                    return false;
                }
                if (inputHelper.CoordinateSystem == null)
                    inputHelper.CoordinateSystem = control.ResultCoordinateSystem;
                if (inputHelper.UCS == null)
                    inputHelper.UCS = control.ResultUCS;
                // Falls back to the platform's assumed cursor view when the input did not come
                // from a clicked window.
                if (inputHelper.TargetView == null)
                    inputHelper.TargetView = control.ClickWindow ??
                                             platform.ClientSupport.InputSettings.AssumedCursorSupportingView;
                return true;
            }

            // Forwards GDI cursor state changes to the preview, supplying a setter that puts the
            // hovered point into the previewed element's Position.
            void Location_CommandLine_Int32_ValueChanged(object o, GdiCursorEventArgs e)
            {
                ShowPotentialSegmentGdiCursor(o, e, platform, inputHelper.LinestringInfo, SetSegmentValue.Item1,
                    typeof(IXYZLocation), SetSegmentValue.Item2,
                    (point, element) => { ((IXYZLocation) element).Position = point; });
            }

            var inputPromptCaption = StringTable.CommandLine_LinestringHelpers_Location_Caption_Coordinate;
            // The elevation mode group is always first; the caller's extra group is appended only
            // when one is set.
            var keywords = AdditionalKeyword != null
                ? new KeywordGroup[] {elevationInputMode, AdditionalKeyword}
                : new KeywordGroup[] {elevationInputMode};
            var gdiCursorHandler = new ShowGdiCursorHandler();
            gdiCursorHandler.StateChanged += Location_CommandLine_Int32_ValueChanged;
            IPlatformResponse<Point3D, ICoordinateEditControl> response;
            try
            {
                response = await platform.GetPointFromCoordinateOrVisualSelectionKeyword(inputPromptCaption,
                    keywords, CommandLine_XYZLocation_editControlFunc, CommandLine_XYZLocation_validateFunc,
                    gdiCursorHandler);
            }
            finally
            {
                // Unhooked in finally so the preview handler does not stay attached after a
                // cancelled or failed prompt.
                gdiCursorHandler.StateChanged -= Location_CommandLine_Int32_ValueChanged;
            }

            // Any status other than Success, such as cancel or abort, ends this location with no
            // setter.
            if (response.Status != PlatformResponseStatus.Success)
                return (false, null);

            coordinate = response.Value;
            // The autoAdvanced flag passed on is simply whether the elevation keyword group has a
            // current keyword.
            return (true, element => SetCoordinateValue(element, platform, coordinate,
                elevationInputMode.CurrentKeyword != null, elevationSkipped));
        }

        /// <summary>
        /// Returns SkipSegment true with no setter when the user backs out of the elevation or
        /// slope prompt; otherwise returns false and a setter for either a slope or an elevation,
        /// chosen by the group's final current keyword.
        /// </summary>
        private static async Task<(bool SkipSegment, Action<IElement> SetValue)> GetStationOffsetSetValue(
            ICommandLineCommandPlatform platform, InputHelper inputHelper,
            StationOffsetTransparentCommandResponse stationOffsetResponse, bool autoAdvanced)
        {
            var linestringInfo = inputHelper.LinestringInfo;
            var isSheetViewOrSection = CommandHelper.IsSheetViewEntity(linestringInfo.Linestring);
            // A non-identity UCS on the linestring counts as tilted.
            var hasTiltedUcs = linestringInfo.UCS != null && !linestringInfo.UCS.IsIdentity;
            var referenceLine = stationOffsetResponse.StationOffsetData.StationProvider;
            var horizontalCrossSlope = double.NaN;
            var elevation = double.NaN;
            var elevationKeyword = GetElevationSlopeKeyword(platform.ClientSupport.CommandSettings);
            Action unsubscribe = null;
            try
            {
                // While prompting, deleting the reference line cancels the current input; serial
                // number zero is ignored so unsaved entities never match.
                var entityDeleted = platform.ClientSupport.ModelEvents.EntityDeletedObservable;
                if (entityDeleted != null)
                {
                    var subscription = entityDeleted.Subscribe((EntityEventArgs args) =>
                    {
                        if (args.EntitySerialNumber > 0 && args.EntitySerialNumber == referenceLine.SerialNumber)
                            platform.CancelCurrentInput();
                    });
                    // Subscriptions are collected in a combined delegate and disposed together in
                    // finally.
                    unsubscribe += subscription.Dispose;
                }

                // Also treats input as sheet-based when the assumed view's container is an
                // ISheetSortOrder.
                if (!isSheetViewOrSection)
                    isSheetViewOrSection = platform.ClientSupport.InputSettings.AssumedCursorSupportingView.ViewContainer
                        is ISheetSortOrder;

                // Priority order is sheet or section, then tilted UCS, then auto-advance, then an
                // interactive prompt; only the last asks the user anything.
                if (isSheetViewOrSection) //it's either sheet view or section
                {
                    elevation = double.NaN;
                    horizontalCrossSlope = double.NaN;
                }
                else if (hasTiltedUcs)
                {
                    // On a tilted UCS the elevation comes from the UCS's planar offset rather than
                    // from the user.
                    elevation = UCSHelper.PlanarOffset(linestringInfo.UCS);
                    horizontalCrossSlope = double.NaN;
                }
                else if (autoAdvanced)
                {
                    // Auto-advance takes the elevation from the response point's Z and the slope
                    // from the last saved slope, with no prompting.
                    elevation = stationOffsetResponse.Value.Z;
                    horizontalCrossSlope = platform.ClientSupport.CommandSettings.GetDouble("PrevXYZ_Slope", double.NaN);
                }
                else
                {
                    // Loops so that switching keywords moves between the slope and elevation
                    // prompts; it also stops if the command ends, leaving the values as NaN.
                    var valueEntered = false;
                    while (!valueEntered && platform.CommandRunning)
                    {
                        if (elevationKeyword.CurrentKeyword.Equals(StringTable.CommandLine_XYZLocation_Keyword_Slope))
                        {
                            var valueTuple2 = await GetSlope(platform, elevationKeyword);
                            valueEntered = valueTuple2.Item1;
                            horizontalCrossSlope = valueTuple2.Item2;
                            // A failed slope prompt skips the segment only if the mode is still
                            // Slope; if the user switched to entering elevation directly, the loop
                            // goes round to the elevation prompt.
                            if (!valueEntered && elevationKeyword.CurrentKeyword.Equals(StringTable.CommandLine_XYZLocation_Keyword_Slope))
                                return (true, null);
                        }
                        else
                        {
                            var valueTuple = await LocationBase.GetElevation(platform,
                                new KeywordGroup[1] {elevationKeyword}, elevation);
                            valueEntered = valueTuple.Item1;
                            elevation = valueTuple.Item2;
                            // Likewise, a failed elevation prompt skips only while the mode is
                            // still Elevation.
                            if (!valueEntered && elevationKeyword.CurrentKeyword.Equals(StringTable.CommandLine_XYZLocation_Keyword_Elevation))
                                return (true, null);
                        }
                    }
                }
            }
            finally
            {
                unsubscribe?.Invoke();
            }

            // Elevations taken from a sheet view or a tilted UCS are flagged as skipped so they
            // are not saved as defaults.
            var elevationSkipped = isSheetViewOrSection | hasTiltedUcs;
            Action<IElement> setValue;
            // The setter depends only on the current keyword, so a saved Slope mode selects the
            // slope setter even when the slope stayed NaN.
            if (elevationKeyword.CurrentKeyword.Equals(StringTable.CommandLine_XYZLocation_Keyword_Slope))
                setValue = element =>
                    SetStationOffsetSlopeValue(element, platform, stationOffsetResponse, horizontalCrossSlope);
            else
                setValue = element =>
                    SetStationOffsetElevationValue(element, platform, stationOffsetResponse, elevation, autoAdvanced,
                        elevationSkipped);

            return (false, setValue);
        }

        /// <summary>
        /// Prompts for a vertical angle shown in degrees and returns (true, angle) on success, or
        /// (false, NaN) on abort, when the user picks the direct-elevation keyword, or when the
        /// command stops.
        /// </summary>
        private static async Task<(bool Continue, double Value)> GetSlope(ICommandLineCommandPlatform platform, KeywordGroup elevationInputMode)
        {
            var inputPromptCaption = StringTable.CommandLine_LinestringHelpers_Location_Caption_Slope;
            var keywords = new KeywordGroup[1] {elevationInputMode};
            var defaultSlope = platform.ClientSupport.CommandSettings.GetDouble(
                StationOffsetLocation_Constant_StationOffsetSlope,
                double.NaN);
            // A stored default is converted from Degrees to Radians before being offered; with no
            // stored value the prompt offers no default.
            if (!double.IsNaN(defaultSlope))
                defaultSlope = ((INumericBase<VerticalAngleType, double>) platform.ClientSupport.InputSettings
                        .AssumedProject.Units.VerticalAngle)
                    .Convert(VerticalAngleType.Degrees, defaultSlope, VerticalAngleType.Radians);

            while (platform.CommandRunning)
            {
                IPlatformResponse<double, IVerticalAngleEditControl> response = !double.IsNaN(defaultSlope)
                    ? await platform.GetVerticalAngleOrDefaultVerticalAngleOrKeyword(inputPromptCaption, keywords,
                        defaultSlope, (Action<IVerticalAngleEditControl>) (control =>
                            control.DisplayUnit = VerticalAngleType.Degrees))
                    : await platform.GetVerticalAngleOrKeyword(inputPromptCaption,
                        keywords, null,
                        (Action<IVerticalAngleEditControl>) (control =>
                            control.DisplayUnit = VerticalAngleType.Degrees));
                if (response.Status == PlatformResponseStatus.Aborted)
                    return (false, double.NaN);
                if (response.Status == PlatformResponseStatus.Success)
                    return (true, response.Value);
                // A valid keyword other than the direct-elevation one updates the group and the
                // prompt repeats; an invalid keyword prints an error and repeats.
                if (response.Status == PlatformResponseStatus.KeywordSelected)
                {
                    if (elevationInputMode.SetCurrentKeyword(response.Keyword.Value))
                    {
                        if (elevationInputMode.CurrentKeyword.Equals(
                            StringTable.CommandLine_XYZLocation_Keyword_Enter_Elevation_Directly))
                            return (false, double.NaN);
                    }
                    else
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
            }

            return (false, double.NaN);
        }

        /// <summary>
        /// Builds a group of two keywords, Elevation and Slope, whose current keyword is restored
        /// from settings and falls back to Elevation when nothing is stored.
        /// </summary>
        private static KeywordGroup GetElevationSlopeKeyword(ICommandSettings commandSettings)
        {
            var elevationOptions = new Keyword[2]
            {
                new Keyword("", StringTable.CommandLine_XYZLocation_Keyword_Elevation,
                    StringTable.CommandLine_LinestringHelpers_Location_KeywordCaption_ElevationMode_Elevation),
                new Keyword("", StringTable.CommandLine_XYZLocation_Keyword_Slope,
                    StringTable.CommandLine_LinestringHelpers_Location_KeywordCaption_ElevationMode_Slope)
            };
            var inputModeOnlyOne = new KeywordGroup(elevationOptions,
                StringTable.CommandLine_LinestringHelpers_Location_KeywordGroupCaption_ElevationMode,
                     true);
            inputModeOnlyOne.SetCurrentKeyword(commandSettings.GetString(
                StationOffsetLocation_Constant_ElevationMode,
                                         StringTable.CommandLine_XYZLocation_Keyword_Elevation));
            return inputModeOnlyOne;
        }

        /// <summary>
        /// Throws if the element is not an IPointIdLocation, otherwise stores the point serial
        /// number on it.
        /// </summary>
        private void SetPointNumberValue(IElement element, uint pointSerialNumber)
        {
            if (!(element is IPointIdLocation pointIdLocation))
                throw new Exception("Element is not an IPointIdLocation.");
            pointIdLocation.LocationSerialNumber = pointSerialNumber;
        }

        /// <summary>
        /// Fills a station/offset element from the response, marks it as slope-based and saves the
        /// slope for auto-advance.
        /// </summary>
        private static void SetStationOffsetSlopeValue(IElement element, ICommandLineCommandPlatform platform,
            StationOffsetTransparentCommandResponse response, double horizontalCrossSlope)
        {
            if (!(element is IStationOffsetLocation xyzLocation))
                throw new Exception("Element is not an IStationOffsetLocation.");
            ((IBaseLineDependent) xyzLocation).BaseLineSerialNumber =
                response.StationOffsetData.StationProvider.SerialNumber;
            xyzLocation.StationDistance = response.StationOffsetData.Station;
            xyzLocation.Offset = response.StationOffsetData.Offset;
            xyzLocation.UseSlope = true;
            // Converted from the Radians unit to the Degrees unit; for example, a converted value
            // of 2.0 gives a CrossSlope of 0.02.
            var slope =
                ((INumericBase<VerticalAngleType, double>) platform.ClientSupport.InputSettings.AssumedProject.Units
                    .VerticalAngle)
                .Convert(VerticalAngleType.Radians, horizontalCrossSlope, VerticalAngleType.Degrees);
            // Values beyond plus or minus 180, such as 200 or -190, are reset to 0, so CrossSlope
            // becomes 0.
            if (Math.Abs(slope) > 180.0)
                slope = 0.0;
            xyzLocation.CrossSlope = slope / 100.0;
            // This saved value is what the auto-advance branch reads back as the next slope.
            platform.ClientSupport.CommandSettings.SetDouble("PrevXYZ_Slope",
                slope);
            platform.ClientSupport.CommandSettings.SetString(
                StationOffsetLocation_Constant_StationOffsetSlope,
                BoolHelper.Serialize(true));
        }

        /// <summary>
        /// Fills a station/offset element with the response's baseline, station and offset plus the
        /// given elevation, and clears UseSlope.
        /// </summary>
        private static void SetStationOffsetElevationValue(IElement element, ICommandLineCommandPlatform platform,
            StationOffsetTransparentCommandResponse response, double elevation, bool autoAdvanced,
            bool elevationSkipped)
        {
            if (!(element is IStationOffsetLocation xyzLocation))
                throw new Exception("Element is not an XYZLocation.");
            ((IBaseLineDependent) xyzLocation).BaseLineSerialNumber =
                response.StationOffsetData.StationProvider.SerialNumber;
            xyzLocation.StationDistance = response.StationOffsetData.Station;
            xyzLocation.Offset = response.StationOffsetData.Offset;
            xyzLocation.Elevation = elevation;
            xyzLocation.UseSlope = false;
            // Returning here keeps elevations from sheets or tilted UCSs out of the saved defaults
            // while still writing them to the element.
            if (elevationSkipped)
                return;
            LocationBase.SaveAutoAdvancedElevation(platform.ClientSupport.CommandSettings, autoAdvanced);
            platform.ClientSupport.CommandSettings.SetString(UseElevation,
                BoolHelper.Serialize(true));
            LocationBase.SaveDefaultElevation(platform.ClientSupport.CommandSettings, elevation);
        }

        /// <summary>
        /// Throws unless the element is an IXYZLocation, writes the point, then saves elevation
        /// defaults unless the elevation was skipped.
        /// </summary>
        private void SetCoordinateValue(IElement element, ICommandLineCommandPlatform platform, Point3D position,
            bool autoAdvanced, bool elevationSkipped)
        {
            if (!(element is IXYZLocation xyzLocation))
                throw new Exception("Element is not an IXYZLocation.");
            xyzLocation.Position = position;
            if (elevationSkipped)
                return;
            LocationBase.SaveAutoAdvancedElevation(platform.ClientSupport.CommandSettings, autoAdvanced);
            // Only a non-auto-advanced point's Z becomes the new default elevation.
            if (!autoAdvanced)
                LocationBase.SaveDefaultElevation(platform.ClientSupport.CommandSettings, position.Z);
        }
    }
}
