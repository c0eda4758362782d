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
        private readonly IKeyword cik = new Keyword( "", "", StringTable.CoordinateFromBearingDistance_m_Keyword_Bearing_Distance );

        private readonly IKeyword cil = new Keyword("", "", StringTable.CoordinateFromBearingDistance_m_Quad1_NE);
        private readonly IKeyword cim = new Keyword("", "", StringTable.CoordinateFromBearingDistance_m_Quad2_SE);
        private readonly IKeyword cin = new Keyword( "", "", StringTable.CoordinateFromBearingDistance_m_Quad3_SW );
        private readonly IKeyword cio = new Keyword("", "", StringTable.CoordinateFromBearingDistance_m_Quad4_NW);
        private readonly string cip = StringTable.CoordinateFromBearingDistance_Caption_Angle_Distance;

        public string Caption => cip;

        public async Task<IPlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>> GetValue(
            ICommandLineCommandPlatform platform,
            ICommandLineControl<ICoordinateEditControl> configuredControl,
            Func<ICoordinateEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler cursorHandler = null)
        {
            var data = new DirectionDistanceData(configuredControl.Control.AnchorPoint);

            if (!await GetQuadrant(data, platform, configuredControl.Control, cursorHandler)) // bail out!
            {
                return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(PlatformResponseStatus.cancel);
            }

            if (configuredControl.Control.Values.ContainsKey("Direction") && configuredControl.Control.Values.ContainsKey("Distance"))
            {
                return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(data.Result,
                    PlatformResponseStatus.normal);
            }

            if (configuredControl.Control.Values.ContainsKey("Direction"))
            {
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
                if (await GetDirection(data, platform, configuredControl.Control, cursorHandler))
                {
                    return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(data.Result,
                        PlatformResponseStatus.normal);
                }
            }
            else
            {
                if (await GetDirection(data, platform, configuredControl.Control, cursorHandler)
                    && await GetDistance(data, platform, configuredControl.Control, cursorHandler))
                {
                    return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(data.Result,
                        PlatformResponseStatus.normal);
                }
            }

            return new PlatformResponse<Vce.Geometry.Point3D, ICoordinateEditControl>(
                PlatformResponseStatus.cancel);
        }

        private async Task<bool> GetQuadrant(
            DirectionDistanceData data,
            ICommandLineCommandPlatform platform,
            ICoordinateEditControl configuredControl,
            ShowGdiCursorHandler cursorHandler)
        {

            var response = await platform.GetIntegerOrKeyword(
                StringTable.CoordinateFromBearingDistance_GetQuadrant_,
                new KeywordGroup(cil, cim, cin, cio).ToArray(),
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
                data.Quadrant = int.Parse(response.Keyword.Value);
                return await GetDirection(data, platform, configuredControl, cursorHandler);
            }

            return false;
        }

        private async Task<bool> GetDirection(
            DirectionDistanceData data,
            ICommandLineCommandPlatform platform,
            ICoordinateEditControl configuredControl,
            ShowGdiCursorHandler cursorHandler)
        {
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

        private void SetGetAngleProperties(IAngularEditControl a, DirectionDistanceData data)
        {
            a.ProjectionPlaneTransform_Input = true;
            a.LockedCoordinateSystem = data.AnchorPoint.CoordinateSystem;
            a.LockedUCS = data.AnchorPoint.SendingView?.UCSToWorld;
            a.AnchorPoint = data.AnchorPoint;
            a.FormatProperty.DisplayedAngularStyle = DisplayedAngleStyle.DDMMSSSS;
            var arcStart = GetArcStart(a, data);
            a.ArcSegmentStart = arcStart;
            a.ZeroDirection = new Vce.Geometry.Vector3D(a.AnchorPoint.Position, arcStart);
            a.MaxAngle = 360;
            a.MinAngle = 0;
            a.InvertSurveyPolarity = data.Quadrant == 2 || data.Quadrant == 4;
            a.ValidateMouseInputFunc = viewSupportingCursor =>
                Vce.Geometry.Matrix4D.Equals(a.LockedUCS, viewSupportingCursor.UCSToWorld);
        }

        private Vce.Geometry.Point3D GetArcStart(IAngularEditControl a, DirectionDistanceData data)
        {
            Vce.Geometry.Point3D startInUCS;
            var ucs = a.GetUCS();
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

        public IKeyword Keyword => cik;

        private async Task<bool> GetDistance(
            DirectionDistanceData data,
            ICommandLineCommandPlatform platform,
            ICoordinateEditControl configuredControl,
            ShowGdiCursorHandler cursorHandler)
        {
            var response = await platform.GetDistance(
                StringTable.CoordinateFromBearingDistance_GetDistance_Enter_or_pick_distance,
                control => SetGetDistanceProperties(control, data),
                control => !(control.Distance).IsInfinityOrNaN(),
                cursorHandler);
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

        private void SetGetDistanceProperties(IDistanceEditControl a, DirectionDistanceData data)
        {
            a.ProjectionPlaneTransform_Input = true;
            a.LockedCoordinateSystem = data.AnchorPoint.CoordinateSystem;
            a.LockedUCS = data.AnchorPoint.SendingView?.UCSToWorld;
            a.AnchorPoint = data.AnchorPoint;
            a.ValidateMouseInputFunc = viewSupportingCursor =>
                Vce.Geometry.Matrix4D.Equals(a.LockedUCS, viewSupportingCursor.UCSToWorld);
        }
    }
}
