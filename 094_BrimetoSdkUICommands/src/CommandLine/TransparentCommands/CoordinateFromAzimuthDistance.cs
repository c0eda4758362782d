/*
 * Lets the user enter a coordinate on the command line as an azimuth and a distance from the
 * coordinate control's anchor point. GetValue wraps the anchor in a DirectionDistanceData.
 * SetDirection then prompts for a grid azimuth and, only if that succeeds, calls SetDistance to
 * prompt for a distance. Each prompt writes its value into that same data object. Both prompts
 * lock mouse input to the anchor's coordinate system and to the UCS of the anchor's sending view,
 * and the final point is read from the data's WorldCoordinate.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Utils;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.Utils.Logging;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Alignment.Interfaces;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
    public class CoordinateFromAzimuthDistance : ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>
    {
        /// <summary>
        /// The keyword pairs the command's own constant with the shared AD shortcut, and its
        /// display text comes from the string table.
        /// </summary>
        private readonly IKeyword _keyword = new Keyword(TransparentCommandKeywords.CoordinateFromAzimuthDistance, TransparentCommandKeywords.Global_AD, StringTable.CoordinateFromAzimuthDistance_m_Keyword_Azimuth_Distance);
        private readonly string _captionText = StringTable.CoordinateFromAzimuthDistance_Caption_Azimuth_Distance;

        public string Caption
        {
            get { return _captionText; }
        }

        /// <summary>
        /// Returns Success carrying the point only when both the azimuth prompt and the distance
        /// prompt succeed. If either prompt fails, or the pre-check below rejects the data, the
        /// result is Failed with no point.
        /// </summary>
        public async Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetValue(ICommandLineCommandPlatform platform, ICommandLineControl<ICoordinateEditControl> configuredControl, Func<ICoordinateEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler cursorHandler = null)
        {
            //check to see if the amount of data needed is already specified in the control
            DirectionDistanceData data = new DirectionDistanceData(configuredControl.Control.AnchorPoint);
            // The prompt chain is wrapped in a delegate so it runs only after the check below
            // passes.
            Func<Task<bool>> setPoint = async () => await SetDirection(data, platform, configuredControl.Control, cursorHandler);

            // Distance and direction are tested as the constructor left them, before any prompt.
            // If either is infinite or NaN, no prompt is shown and the method returns Failed.
            if (!data.Distance.IsInfinityOrNaN() && !data.Direction.IsInfinityOrNaN())
            {
                if (await setPoint())
                {
                    return new PlatformResponse<Point3D, ICoordinateEditControl>(ResponseStatus.Success, data.WorldCoordinate);
                }
            }

            return new PlatformResponse<Point3D, ICoordinateEditControl>(ResponseStatus.Failed);
        }

        /// <summary>
        /// Configures the distance control like the bearing control, except it does not set an
        /// azimuth type and it does forward the caller's cursor handler. The prompt's validator
        /// only accepts a distance that is neither infinite nor NaN.
        /// </summary>
        private async Task<bool> SetDistance(DirectionDistanceData data, ICommandLineCommandPlatform platform, ICoordinateEditControl configuredControl, ShowGdiCursorHandler cursorHandler)
        {
            //gather the distance from the user
            var distResponse = await platform.GetDistance(StringTable.CoordinateFromAzimuthDistance_GetValue_Enter_Distance, (IDistanceEditControl control) =>
                {
                ((IAllowCoordinateMouseInput)control).ProjectionPlaneTransform_Input = true;
                ((IMouseInputProperties)control).LockedCoordinateSystem = data.AnchorPoint.CoordinateSystem;
                ((IAllowCoordinateMouseInput)control).LockedUCS = data.AnchorPoint.SendingView?.UCSToWorld;
                ((IAllowAnchorPointInput)control).AnchorPoint = data.AnchorPoint;

                    ((IMouseInputProperties)control).ValidateMouseInputFunc = view => Matrix4D.Equals(((IAllowCoordinateMouseInput)control).LockedUCS, view.UCSToWorld);
                }, (IDistanceEditControl control) => !control.Distance.IsInfinityOrNaN(), cursorHandler);
            if (distResponse.Status == ResponseStatus.Success)
            {
                //update the data structure with what was given to us
                data.Distance = distResponse.Value;
                // Returning true tells SetDirection, and through it GetValue, that data now holds
                // both values.
                return true;
            }
            return false;
        }

        /// <summary>
        /// The mouse validator accepts a click only from a view whose UCS matches the locked UCS.
        /// When the anchor has no sending view, LockedUCS is null.
        /// </summary>
        private async Task<bool> SetDirection(DirectionDistanceData data, ICommandLineCommandPlatform platform, ICoordinateEditControl configuredControl, ShowGdiCursorHandler cursorHandler)
        {
            //gather the azimuth from the user
            var dirResponse = await platform.GetBearing(StringTable.CoordinateFromAzimuthDistance_GetValue_Enter_Azimuth, bearingEditControl =>
            {
                ((IAllowCoordinateMouseInput)bearingEditControl).ProjectionPlaneTransform_Input = true;
                // Azimuths are interpreted as grid azimuths.
                bearingEditControl.AzimuthType = AzimuthType.Grid;
                ((IMouseInputProperties)bearingEditControl).LockedCoordinateSystem = data.AnchorPoint.CoordinateSystem;
                ((IAllowCoordinateMouseInput)bearingEditControl).LockedUCS = data.AnchorPoint.SendingView?.UCSToWorld;
                ((IAllowAnchorPointInput)bearingEditControl).AnchorPoint = data.AnchorPoint;

                ((IMouseInputProperties)bearingEditControl).ValidateMouseInputFunc += view => Matrix4D.Equals(((IAllowCoordinateMouseInput)bearingEditControl).LockedUCS, view.UCSToWorld);
            }, (IBearingEditControl bearingEditControl) => !bearingEditControl.Direction.IsInfinityOrNaN(), null);

            if (dirResponse.Status == ResponseStatus.Success)
            {
                data.Direction = dirResponse.Value;

                // The distance prompt runs only after a direction has been stored, so a cancelled
                // azimuth never reaches it.
                return await SetDistance(data, platform, configuredControl, cursorHandler);
            }
            return false;
        }

        public IKeyword Keyword => _keyword;
    }
}
