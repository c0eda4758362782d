/*
 * Resolves a point typed or picked on the command line into a coordinate for a coordinate edit
 * control. GetValue calls GetPointObjectByName, which prompts for a name. The prompt's validator
 * looks the text up among the project's points, by serial number first and then by point ID. On a
 * match, GetValue writes the point's position into the coordinate control and runs the caller's
 * validator. If that validator rejects the result, the whole prompt repeats. Only a cancel ends
 * the loop without a result. The found point reaches GetValue through a local that the validator
 * lambda fills in.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.UI.Commands.Query;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Client.FeatureAnalysis;
using Brimeto.Vce.Interfaces.SnapIn;
using EntityValidationDelegate = Brimeto.Sdk.Interfaces.UI.EntityValidationDelegate;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
    /// <summary>
    /// Handles the retrieval and validation of point numbers for coordinate input.
    /// </summary>
    public class CoordinateFromPointNumber : ITransparentCommand<ICoordinateEditControl,
        IPlatformResponse<Point3D, ICoordinateEditControl>>
    {
        /// <summary>
        /// The keyword is built from three string table entries: the full word, its shortcut and
        /// the point ID form.
        /// </summary>
        private readonly IKeyword _keyword = new Keyword(StringTable.CoordinateFromPointNumber_m_Keyword_Point,
            StringTable.CoordinateFromPointNumber_m_Keyword_Point_Shortcut,
            StringTable.CoordinateFromPointNumber_m_Keyword_PointId
        );

        private readonly string _caption = StringTable.CoordinateFromPointNumber_Caption_PointId;

        /// <summary>
        /// The caption shown before the '?' in the command line, when this command executes
        /// </summary>
        public string Caption =>  _caption;

        /// <summary>
        /// Requests the string used to select this command
        /// </summary>
        public IKeyword Keyword => _keyword;

        /// <inheritdoc />
        public async Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetValue(
            ICommandLineCommandPlatform platform,
            ICommandLineControl<ICoordinateEditControl> configuredControl,
            Func<ICoordinateEditControl, bool> validateInputFunc = null, 
            ShowGdiCursorHandler cursorHandler = null)
        {
            var fail = new PlatformResponse<Point3D, ICoordinateEditControl>
            {
                Status = ResponseStatus.Failed,
                Value = Point3D.Undefined,
                Control = configuredControl.Control
            };
            // Exit paths are success with an accepted coordinate, or a cancel from the name
            // prompt. A coordinate that validateInputFunc rejects prompts again.
            while (true) // loop till either the input is ok or the user cancels out.
            {
                var pointObjectInfo = await GetPointObjectByName(platform, configuredControl.Control, cursorHandler);

                if (pointObjectInfo.Status == ResponseStatus.Succeeded)
                {
                    // The point's position is interpreted in the coordinate system last picked on
                    // the name control. If the coordinate control has no click window yet, the
                    // platform's assumed cursor view is used instead.
                    configuredControl.Control.SetCoordinate(
                        pointObjectInfo.Value.Position, 
                        configuredControl.Control.InputProject, 
                        InputMethod.PlainText, 
                        pointObjectInfo.Control.LastPickedCoordinateSystemDefinition, 
                        configuredControl.Control.ClickWindow ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView);
                    // A null validator gives null, and null != false is true, so having no
                    // validator counts as acceptance.
                    if (validateInputFunc?.Invoke(configuredControl.Control) != false)
                    {
                        // Value is read back from the control after SetCoordinate, not taken from
                        // the raw position. The response also carries the point's serial number.
                        return new PointNumberTransparentCommandResponse(pointObjectInfo.Value.SerialNumber)
                        {
                            Status = ResponseStatus.Succeeded,
                            Value = configuredControl.Control.Coordinate,
                            Control = configuredControl.Control
                        };
                    }
                }
                else
                {
                    // GetPointObjectByName returns only Succeeded or Canceled, and Canceled
                    // carries a null Value. The serial number here is therefore null through the
                    // ?. operator.
                    return new PointNumberTransparentCommandResponse(pointObjectInfo.Value?.SerialNumber)
                    {
                        Status = ResponseStatus.Canceled,
                        Value = Point3D.Undefined,
                        Control = configuredControl.Control
                    };
                }
            }
        }

        /// <summary>
        /// Gets the named point from the project
        /// </summary>
        /// <param name="platform">Command Platform</param>
        /// <param name="configuredControl">Coordinate control the point is entered for</param>
        /// <returns>Point control and Point object</returns>
        public static async Task<PlatformResponse<Point, INameEditControl>> GetPointObjectByName(
            ICommandLineCommandPlatform platform, ICoordinateEditControl configuredControl, ShowGdiCursorHandler cursorHandler)
        {
            // A Failed prompt loops back and asks again. Only success, or any other non-Failed
            // status, leaves this loop.
            while (true)
            {
                // This is reset on each pass so that a match from an earlier prompt is never
                // returned. The validator lambda below assigns it.
                Point foundPointObject = null;
                var controlResult = await platform.GetNameOrDefaultName(StringTable.CoordinateFromPointNumber_GetValue_Enter_Point_Id,
                        string.Empty, 
                        control =>
                        {
                            // The name control takes the coordinate control's UCS and coordinate
                            // system lock, anchor point and cursor style. This keeps picking on
                            // the name prompt consistent with the coordinate input.
                            configuredControl.LockUCSAndCoordinateSystem(control);
                            control.AnchorPoint = configuredControl.AnchorPoint;
                            control.CursorStyle = configuredControl.CursorStyle;
                            // A picked entity is accepted only if the project's concordance
                            // resolves it to a Point.
                            control.IsEntityValidCallback = u => platform.ClientSupport.InputSettings.AssumedProject.Concordance.Lookup(u) is Point;
                        },
                        validateNameFunc: control =>
                        {
                            // Only the first PointCollection in the Points container is searched.
                            // If there is none, points is null, and every later lookup falls
                            // through to the "not found" message.
                            var points = platform.ClientSupport.InputSettings.AssumedProject.GetMemberContainer(MandatoryContainers.Points)
                                .OfType<PointCollection>().FirstOrDefault()?.OfType<Point>().ToList();
                            // Find by serial number first, if it's defined
                            if (control.SelectedSerial > 0)
                            {
                                // A serial of zero or less means no serial was selected, so only
                                // the ID search below runs. A positive serial with no matching
                                // point also falls through to the ID search.
                                foundPointObject = points?.FirstOrDefault(a => a.SerialNumber == control.SelectedSerial);
                                if (foundPointObject != null)
                                {
                                    return true;
                                }
                            }

                            // Otherwise try point ID
                            var matchedPointObjectCollection = points?.Where(a => a.PointID.Equals(control.SelectedName, StringComparison.OrdinalIgnoreCase)).ToArray();
                            // For a null array, `?.Length > 0` compares null with 0 and gives
                            // false, which leads to the "not found" branch.
                            if (matchedPointObjectCollection?.Length > 0)
                            {
                                // For example, typing "p1" finds a single point with ID "P1"
                                // case-insensitively and succeeds. Two points with ID "P1" give
                                // the ambiguity message instead.
                                if (matchedPointObjectCollection.Length == 1)
                                {
                                    // there is only one match for this point number
                                    foundPointObject = matchedPointObjectCollection[0];
                                    return true;
                                }

                                // there are multiple matches for this point number
                                control.StatusMessage = string.Format(StringTable.CoordinateFromPointNumber_GetPointObjectByName_Multiple_points_exist_with_a_point_ID_of__0____Unable_to_resolve_the_provided_text_, control.SelectedName);
                            }
                            else
                            {
                                // point number not found
                                control.StatusMessage = string.Format(StringTable.CoordinateFromPointNumber_GetPointObjectByName_Point_number__0__not_found_, control.SelectedName);
                            }

                            // Returning false leaves the status message on the control. What the
                            // platform then does with the input depends on its handling of a false
                            // validator.
                            return false;
                        }, handler: cursorHandler);

                if (controlResult.Status == ResponseStatus.Succeeded)
                {
                    // An existing click window on the coordinate control is kept. The name
                    // control's window is adopted only when none is set.
                    configuredControl.ClickWindow = configuredControl.ClickWindow ?? controlResult.Control.ClickWindow;
                    return new PlatformResponse<Point, INameEditControl>()
                    {
                        Status = ResponseStatus.Succeeded,
                        Value = foundPointObject,
                        Control = controlResult.Control
                    };
                }

                // Any status other than Succeeded or Failed is reported to the caller as Canceled
                // with no point.
                if (controlResult.Status != ResponseStatus.Failed) // we've canceled out of the method completely
                {
                    return new PlatformResponse<Point, INameEditControl>()
                    {
                        Status = ResponseStatus.Canceled,
                        Value = null,
                        Control = controlResult.Control
                    };
                }
            }
        }

    }
}
