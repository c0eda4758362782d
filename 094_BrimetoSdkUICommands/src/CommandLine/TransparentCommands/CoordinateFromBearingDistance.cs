/*
 * Implements a transparent command-line command that produces a point from a quadrant bearing and
 * a distance taken from a coordinate control's anchor point. GetValue seeds a
 * DirectionDistanceData with the anchor and starts a prompt chain. GetQuadrant asks for quadrant
 * 1–4 or a keyword, then calls GetDirection, which asks for an angle and in turn calls
 * GetDistance. Each step writes its answer into that shared data object, and any non-normal
 * response ends the chain with false, which GetValue turns into a cancel response. On success the
 * point returned is data.Result.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.ElementSupport.Units;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Utils;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
    public class
        CoordinateFromBearingDistance : ITransparentCommand<ICoordinateEditControl,
            IPlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>>
    {
        private readonly IKeyword _keyword = new Keyword( "", "", StringTable.CoordinateFromBearingDistance_m_Keyword_Bearing_Distance );

        /// <summary>
        /// The four quadrant keywords are offered by GetQuadrant in this order beside the integer
        /// input 1–4. GetQuadrant parses the chosen keyword's Value as the quadrant number.
        /// </summary>
        private readonly IKeyword _northEastKeyword = new Keyword("", "", StringTable.CoordinateFromBearingDistance_m_Quad1_NE);
        private readonly IKeyword _southEastKeyword = new Keyword("", "", StringTable.CoordinateFromBearingDistance_m_Quad2_SE);
        private readonly IKeyword _southWestKeyword = new Keyword( "", "", StringTable.CoordinateFromBearingDistance_m_Quad3_SW );
        private readonly IKeyword _northWestKeyword = new Keyword("", "", StringTable.CoordinateFromBearingDistance_m_Quad4_NW);
        private readonly string _caption = StringTable.CoordinateFromBearingDistance_Caption_Angle_Distance;

        public string Caption => _caption;

        public async Task<IPlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>> GetValue(
            ICommandLineCommandPlatform platform,
            ICommandLineControl<ICoordinateEditControl> configuredControl,
            Func<ICoordinateEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler cursorHandler = null)
        {
            var data = new DirectionDistanceData(configuredControl.Control.AnchorPoint);

            // When GetQuadrant returns true it has already run the angle and distance prompts, so
            // data holds a direction and a distance from here on. False means some prompt in that
            // chain did not end normally.
            if (!await GetQuadrant(data, platform, configuredControl.Control, cursorHandler)) // bail out!
            {
                return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(PlatformResponseStatus.cancel);
            }

            // When the control already holds both values, the result gathered by the prompt chain
            // is returned as is.
            if (configuredControl.Control.Values.ContainsKey("Direction") && configuredControl.Control.Values.ContainsKey("Distance"))
            {
                return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(data.Result,
                    PlatformResponseStatus.normal);
            }

            if (configuredControl.Control.Values.ContainsKey("Direction"))
            {
                // A stored Direction overwrites the prompted one, and only the distance prompt
                // runs again.
                data.Direction = (double)configuredControl.Control.Values["Direction"];
                if (await GetDistance(data, platform, configuredControl.Control, cursorHandler))
                {
                    return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(data.Result,
                        PlatformResponseStatus.normal);
                }
            }
            else if (configuredControl.Control.Values.ContainsKey("Distance"))
            {
                data.Distance = (double)configuredControl.Control.Values["Distance"];
                // GetDirection ends by calling GetDistance, so the Distance set just above is
                // replaced by that prompt's value when it succeeds.
                if (await GetDirection(data, platform, configuredControl.Control, cursorHandler))
                {
                    return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(data.Result,
                        PlatformResponseStatus.normal);
                }
            }
            else
            {
                // The short-circuiting && skips the second prompt when the first returns false.
                if (await GetDirection(data, platform, configuredControl.Control, cursorHandler)
                    && await GetDistance(data, platform, configuredControl.Control, cursorHandler))
                {
                    return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(data.Result,
                        PlatformResponseStatus.normal);
                }
            }

            // Reached when any prompt in the selected branch ends without a normal status.
            return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(
                PlatformResponseStatus.cancel);
        }

        private async Task<bool> GetQuadrant(
            DirectionDistanceData data,
            ICommandLineCommandPlatform platform,
            ICoordinateEditControl configuredControl,
            ShowGdiCursorHandler cursorHandler)
        {

            // The setup callback limits input to whole numbers from 1 to 4. The validator also
            // rejects a fractional value with a status message before deferring to the control's
            // own validity.
            var response = await platform.GetIntegerOrKeyword(
                StringTable.CoordinateFromBearingDistance_GetQuadrant_,
                new KeywordGroup(_northEastKeyword, _southEastKeyword, _southWestKeyword, _northWestKeyword).ToArray(),
                null,
                control =>
                {
                    control.NumberOfDecimals = 0;
                    control.MinValue = 1;
                    control.MaxValue = 4;
                },
                control =>
                {
                    if (control.Value != (int)control.Value)
                    {
                        control.StatusMessage = "Integer value required";
                        return false;
                    }

                    return control.IsValid;
                });
            if (response.Status == PlatformResponseStatus.normal)
            {
                data.Quadrant = response.Value;
                return await GetDirection(data, platform, configuredControl, cursorHandler);
            }

            if (response.Status == PlatformResponseStatus.keyword)
            {
                // int.Parse throws FormatException if the chosen keyword's Value is not an integer
                // string.
                data.Quadrant = int.Parse(response.Keyword.Value);
                return await GetDirection(data, platform, configuredControl, cursorHandler);
            }

            // Any status other than normal or keyword, such as cancel, stops the chain.
            return false;
        }

        private async Task<bool> GetDirection(
            DirectionDistanceData data,
            ICommandLineCommandPlatform platform,
            ICoordinateEditControl configuredControl,
            ShowGdiCursorHandler cursorHandler)
        {
            // The validator rejects an infinite or NaN angle. The setup callback orients the angle
            // control from data.Quadrant, so the quadrant must be set before this call.
            var response = await platform.GetAngle(
                StringTable.CoordinateFromBearingDistance_GetQuadrant_Enter_or_pick_angle,
                control => SetGetAngleProperties(control, data),
                control => !(control.Angle).IsInfinityOrNaN());

            if (response.Status == PlatformResponseStatus.normal)
            {
                data.Direction = response.Value;
                return await GetDistance(data, platform, configuredControl, cursorHandler);
            }

            return false;
        }

        private void SetGetAngleProperties(IAngularEditControl control, DirectionDistanceData data)
        {
            // Locks input to the anchor's coordinate system and to the sending view's UCS.
            // LockedUCS is null when the anchor has no sending view.
            control.ProjectionPlaneTransform_Input = true;
            control.LockedCoordinateSystem = data.AnchorPoint.CoordinateSystem;
            control.LockedUCS = data.AnchorPoint.SendingView?.UCSToWorld;
            control.AnchorPoint = data.AnchorPoint;
            control.FormatProperty.DisplayedAngularStyle = DisplayedAngleStyle.DDMMSSSS;
            // The arc start must be computed before ZeroDirection, because the zero direction is
            // the vector from the anchor position to that point.
            var arcStart = GetArcStart(control, data);
            control.ArcSegmentStart = arcStart;
            control.ZeroDirection = new Vce.Geometry.Vector3D(control.AnchorPoint.Position, arcStart);
            control.MaxAngle = 360;
            control.MinAngle = 0;
            // Quadrants 2 and 4 invert the sense of rotation. Quadrant 1 starts at +Y uninverted,
            // 2 at −Y inverted, 3 at −Y uninverted and 4 at +Y inverted.
            control.InvertSurveyPolarity = data.Quadrant == 2 || data.Quadrant == 4;
            // Mouse picks count only from a view whose UCS-to-world matrix equals the locked UCS.
            control.ValidateMouseInputFunc = viewSupportingCursor =>
                Vce.Geometry.Matrix4D.Equals(control.LockedUCS, viewSupportingCursor.UCSToWorld);
        }

        private Vce.Geometry.Point3D GetArcStart(IAngularEditControl control, DirectionDistanceData data)
        {
            Vce.Geometry.Point3D startInUCS;
            var ucs = control.GetUCS();
            // Quadrants 1 and 4 place the arc start one unit along +Y from data.StartPoint, and
            // quadrants 2 and 3 one unit along −Y. With StartPoint (5, 5, 0) and quadrant 2 that
            // gives (5, 4, 0). When GetUCS returns a UCS, the point is passed through its
            // TransformPoint.
            if (data.Quadrant == 4 || data.Quadrant == 1)
            {
                startInUCS = ucs == null
                    ? new Vce.Geometry.Point3D(data.StartPoint.X, data.StartPoint.Y + 1.0, data.StartPoint.Z)
                    : ucs.TransformPoint(new Vce.Geometry.Point3D(data.StartPoint.X, data.StartPoint.Y + 1.0,
                        data.StartPoint.Z));
            }
            else
            {
                startInUCS = ucs == null
                    ? new Vce.Geometry.Point3D(data.StartPoint.X, data.StartPoint.Y - 1.0, data.StartPoint.Z)
                    : ucs.TransformPoint(new Vce.Geometry.Point3D(data.StartPoint.X, data.StartPoint.Y - 1.0,
                        data.StartPoint.Z));
            }

            return startInUCS;
        }

        public IKeyword Keyword => _keyword;

        private async Task<bool> GetDistance(
            DirectionDistanceData data,
            ICommandLineCommandPlatform platform,
            ICoordinateEditControl configuredControl,
            ShowGdiCursorHandler cursorHandler)
        {
            // Unlike the angle prompt, this prompt receives cursorHandler. The validator rejects
            // an infinite or NaN distance.
            var response = await platform.GetDistance(
                StringTable.CoordinateFromBearingDistance_GetDistance_Enter_or_pick_distance,
                control => SetGetDistanceProperties(control, data),
                control => !(control.Distance).IsInfinityOrNaN(),
                cursorHandler);
            // On a normal status the distance is stored in data and true lets the caller continue.
            // Any other status leaves data.Distance unchanged and returns false.
            if (response.Status == PlatformResponseStatus.normal)
            {
                data.Distance = response.Value;
            }
            else
            {
                return false;
            }

            return true;
        }

        private void SetGetDistanceProperties(IDistanceEditControl control, DirectionDistanceData data)
        {
            // Uses the same coordinate-system, UCS, anchor and mouse-view checks as
            // SetGetAngleProperties, but without any angular settings.
            control.ProjectionPlaneTransform_Input = true;
            control.LockedCoordinateSystem = data.AnchorPoint.CoordinateSystem;
            control.LockedUCS = data.AnchorPoint.SendingView?.UCSToWorld;
            control.AnchorPoint = data.AnchorPoint;
            control.ValidateMouseInputFunc = viewSupportingCursor =>
                Vce.Geometry.Matrix4D.Equals(control.LockedUCS, viewSupportingCursor.UCSToWorld);
        }
    }
}
