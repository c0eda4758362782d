/*
 * Builds a keyed-in point from separate northing and easting prompts and writes it into the
 * caller's coordinate control. GetValue reads the project's coordinate order to decide which value
 * to ask for first, then runs two nested coordinate prompts through the platform. Between the
 * prompts, any UCS, coordinate system or click window the caller's control lacks is copied in from
 * the first prompt. The easting and northing pair is then mapped through the control's UCS and set
 * on the control. Any prompt that does not complete ends the command with a cancelled response,
 * and a supplied validator that rejects the result makes both prompts run again.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
    public class CoordinateFromNorthingEasting : ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>
    {
        private readonly IKeyword keyword = new Keyword("/", "^", StringTable.CoordinateFromNorthingEasting_m_Keyword_Northing_Easting);
        private readonly string caption = StringTable.CoordinateFromNorthingEasting_Caption_Northing_Easting;

        public string Caption
        {
            get
            {
                return this.caption;
            }
        }

        public IKeyword Keyword
        {
            get
            {
                return this.keyword;
            }
        }

        public async Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetValue(ICommandLineCommandPlatform platform, ICommandLineControl<ICoordinateEditControl> configuredControl, Func<ICoordinateEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler cursorHandler = null)
        {
            // Each nested prompt receives the caller's anchor point and has its UCS and coordinate
            // system locked to the caller's control. When a UCS ends up locked, mouse input is
            // accepted only from views whose UCS-to-world matrix equals it, so picks in a view
            // with a different UCS are rejected.
            void ConfigureControl(ICoordinateEditControl editControl)
            {
                ((IAllowAnchorPointInput)editControl).AnchorPoint = ((IAllowAnchorPointInput)configuredControl.Control).AnchorPoint;
                CustomControlExtensions.LockUCSAndCoordinateSystem((ICustomControl)configuredControl.Control, (ICustomControl)editControl);
                ((IAllowCoordinateMouseInput)editControl).ProjectionPlaneTransform_Input = true;
                if (((IAllowCoordinateMouseInput)editControl).LockedUCS != null)
                {
                    ((IMouseInputProperties)editControl).ValidateMouseInputFunc = view => Matrix4D.Equals(((IAllowCoordinateMouseInput)editControl).LockedUCS, view.UCSToWorld);
                }
            }

            // Shows only the easting field, and the prompt validates only once the easting value
            // is a number rather than NaN.
            async Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetEasting()
            {
                return await platform.GetCoordinate(
                    StringTable.CoordinateFromNorthingEasting_GetValue_Enter_Easting,
                    editControl =>
                    {
                        ConfigureControl(editControl);
                        editControl.CoordinateType = new[] { CoordinateType.Easting };
                    },
                    editControl => !double.IsNaN(editControl.GetCoordinateValue(CoordinateType.Easting)),
                    null);
            }

            // Same as GetEasting, but shows and validates only the northing field.
            async Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetNorthing()
            {
                return await platform.GetCoordinate(
                    StringTable.CoordinateFromNorthingEasting_GetValue_Enter_Northing,
                    editControl =>
                    {
                        ConfigureControl(editControl);
                        editControl.CoordinateType = new[] { CoordinateType.Northing };
                    },
                    editControl => !double.IsNaN(editControl.GetCoordinateValue(CoordinateType.Northing)),
                    null);
            }

            // The ?? operators keep any setting the caller's control already has and fill only the
            // missing ones from the response. Because this runs between the two prompts, the
            // second prompt is configured from a caller control that now carries these values.
            void AdoptInputSettings(IPlatformResponse<Point3D, ICoordinateEditControl> response)
            {
                ((IAllowCoordinateMouseInput)configuredControl.Control).LockedUCS =
                    ((IAllowCoordinateMouseInput)configuredControl.Control).LockedUCS ?? response.Control.ResultUCS;
                ((IMouseInputProperties)configuredControl.Control).LockedCoordinateSystem =
                    ((IMouseInputProperties)configuredControl.Control).LockedCoordinateSystem ?? response.Control.ResultCoordinateSystem;
                ((IAllowCoordinateMouseInput)configuredControl.Control).ClickWindow =
                    ((IAllowCoordinateMouseInput)configuredControl.Control).ClickWindow ?? ((IAllowCoordinateMouseInput)response.Control).ClickWindow;
            }

            // A single cancelled response, returned for a cancel or for any other status that is
            // not Completed.
            PlatformResponse<Point3D, ICoordinateEditControl> cancelled = new PlatformResponse<Point3D, ICoordinateEditControl>()
            {
                Status = ResponseStatus.Cancelled
            };

            // Read once, before the loop, so retries keep the same prompt order.
            CoordinateOrder coordinateOrder = platform.ClientSupport.InputSettings.AssumedProject.Units.Coordinate.CoordinateOrder;

            // With no validator, the body runs once. Otherwise both prompts repeat until the
            // validator accepts the control, and AdoptInputSettings' ?? keeps the settings taken
            // on the first pass.
            do
            {
                double xValue;
                double yValue;

                // Both branches assign x from the easting response and y from the northing
                // response; only the order in which the user is asked differs.
                if (!CreatePoint.GetNorthIsFirst(coordinateOrder))
                {
                    IPlatformResponse<Point3D, ICoordinateEditControl> easting = await GetEasting();
                    if (easting.Status != ResponseStatus.Completed)
                    {
                        return cancelled;
                    }

                    AdoptInputSettings(easting);

                    IPlatformResponse<Point3D, ICoordinateEditControl> northing = await GetNorthing();
                    if (northing.Status != ResponseStatus.Completed)
                    {
                        return cancelled;
                    }

                    // Only X of the easting point and Y of the northing point are kept. For
                    // example, easting (500, 7, 3) and northing (9, 1200, 4) give x = 500 and y =
                    // 1200.
                    xValue = easting.Value.X;
                    yValue = northing.Value.Y;
                }
                else
                {
                    IPlatformResponse<Point3D, ICoordinateEditControl> northing = await GetNorthing();
                    if (northing.Status != ResponseStatus.Completed)
                    {
                        return cancelled;
                    }

                    AdoptInputSettings(northing);

                    IPlatformResponse<Point3D, ICoordinateEditControl> easting = await GetEasting();
                    if (easting.Status != ResponseStatus.Completed)
                    {
                        return cancelled;
                    }

                    xValue = easting.Value.X;
                    yValue = northing.Value.Y;
                }

                // When the control has a UCS, the pair is treated as UCS-local with Z = 0 and
                // transformed into world space. Without a UCS, (x, y, 0) is used directly.
                Matrix4D ucs = CustomControlExtensions.GetUCS((ICustomControl)configuredControl.Control);
                Point3D value;
                if (ucs == null)
                {
                    value = new Point3D(xValue, yValue, 0.0);
                }
                else
                {
                    value = ucs.TransformPoint(new Point3D(xValue, yValue, 0.0));
                }

                var project = platform.ClientSupport.InputSettings.AssumedProject;
                var coordinateSystem = ((IMouseInputProperties)configuredControl.Control).LockedCoordinateSystem;
                // Falls back to the project's assumed cursor-supporting view when no click window
                // was captured.
                var view = ((IAllowCoordinateMouseInput)configuredControl.Control).ClickWindow
                    ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView;
                configuredControl.Control.SetCoordinate(value, project, InputMethod.KeyedIn, coordinateSystem, view);

                // Echoes the coordinate read back from the control after SetCoordinate, formatted
                // by the project's coordinate unit.
                platform.WriteToConsole(string.Concat(
                    "",
                    ((IUnit<CoordinateOrder, Point3D>)platform.ClientSupport.InputSettings.AssumedProject.Units.Coordinate).Format(configuredControl.Control.Coordinate),
                    ""));
            }
            while (validateInputFunc != null && !validateInputFunc(configuredControl.Control));

            // Returns the control's stored coordinate, not the local value, so the result matches
            // what was echoed.
            return new PlatformResponse<Point3D, ICoordinateEditControl>()
            {
                Status = ResponseStatus.Completed,
                Value = configuredControl.Control.Coordinate,
                Control = configuredControl.Control
            };
        }
    }
}
