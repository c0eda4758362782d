using System;
using System.Threading.Tasks;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Coordinates;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Units;
using CoordinateSystemDefinition = Brimeto.Vce.Coordinates.CoordinateSystemDefinition;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
    /// <summary>
    /// Transparent command to allow user to enter a coordinate via lat/long.
    /// </summary>
    public class CoordinateFromLatitudeLongitude : ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>
    {
        /// <summary>
        /// Specific caption used for this kind of transparent command
        /// </summary>
        public string Caption => _caption;
        
        /// <summary>
        /// Allows prompting users for data in a way that the transparent command can share with another transparent command async
        /// </summary>
        /// <param name="platform">A common implementation of ICommandLinePlatform</param>
        /// <param name="configuredControl">A configured instance of ICommandLineControlInstance<ICoordinateEditControl>. This is used in the transparent commands to set, get, and validate input for the command</param>
        /// <param name="validateInputFunc">Optional parameter allows application to set additional command input validation either through providing an actual function or through throwing an exception with a validation explanation.</param>
        /// <param name="cursorHandler">Visual representation of a GDI cursor that is useful when prompting for a response from a map like thing, for example. When including control property information from the map, this cursor gets added to the map.</param>
        /// <returns>A response is returned.  If the user CancelCommands, then the  PlatformResponse Value control will be null, the Status value will be UserCanceled, and PlatformResponse Value will be null. Otherwise, the Status value will be Completed, the Control property will be non null and contain metadata from the command when it is completed. </returns>
        public async Task<IPlatformResponse<Point3D, ICoordinateEditControl>> GetValue(ICommandLineCommandPlatform platform, ICommandLineControl<ICoordinateEditControl> configuredControl, Func<ICoordinateEditControl, bool> validateInputFunc = null, ShowGdiCursorHandler cursorHandler = null)
        {
            IPlatformResponse<Point3D, ICoordinateEditControl> response;
            ITransformer inputCsd;

            void LockInputs(ICoordinateEditControl control)
            {
                configuredControl.Control.LockUCSAndCoordinateSystem(control);
                control.CoordinateSystem = CoordSystem.PerProject;
                control.AnchorPoint = configuredControl.Control.AnchorPoint;
            }

            PlatformResponse<Point3D, ICoordinateEditControl> result = new PlatformResponse<Point3D, ICoordinateEditControl>
            {
                Status = ResponseStatus.UserCanceled
            };

            do
            {

                response = await platform.GetCoordinate(StringTable.CoordinateFromLatitudeLongitude_GetValue_Enter_Latitude, 
                    editControl =>
                    {
                        LockInputs(editControl);
                        editControl.CoordinateType = new CoordinateType[] { CoordinateType.LatitudeLongitude };
                    },
                    editControl =>
                    {
                        return !double.IsNaN(editControl.GetCoordinateValue(CoordinateType.LatitudeLongitude));
                    });

                if (response.Status != ResponseStatus.Completed)
                {
                    return result;
                }

                IPlatformResponse<Point3D, ICoordinateEditControl> longitudeResponse = await platform.GetCoordinate(StringTable.CoordinateFromLatitudeLongitude_GetValue_Enter_Longitude,
                    editControl =>
                    {
                        LockInputs(editControl);
                        editControl.CoordinateType = new CoordinateType[] { CoordinateType.GridNorthing };
                    },
                    editControl =>
                    {
                        return !double.IsNaN(editControl.GetCoordinateValue(CoordinateType.GridNorthing));
                    });

                if (longitudeResponse.Status != ResponseStatus.Completed)
                {
                    return result;
                }
                else
                {
                    CoordinateData coordinateData;

                    coordinateData = new CoordinateData(CoordSystem.PerProject);
                    coordinateData.Height1 = 0;
                    coordinateData.Planar2 = longitudeResponse.Control.GetCoordinateValue(CoordinateType.GridNorthing);
                    coordinateData.Planar1 = response.Control.GetCoordinateValue(CoordinateType.LatitudeLongitude);
                    coordinateData.Height2 = 0;

                    inputCsd = CoordinateSystemDefinition.CSDContainer
                        .ProvideCSDContainer(platform.ClientSupport.InputSettings.AssumedProject)
                        .CSD.ITransformer;

                    try
                    {                            
                        coordinateData = coordinateData.Transform(inputCsd, CoordSystem.Grid);
                    }
                    catch (Exception ex)
                    {
                        platform.WriteToConsole(ex.Message);
                        return new PlatformResponse<Point3D, ICoordinateEditControl> 
                            { 
                                Status = ResponseStatus.UserCanceled,
                                Value = configuredControl.Control.Coordinate,
                                Control = configuredControl.Control
                            };
                    }

                    configuredControl.Control.SetCoordinate(
                        new Point3D(coordinateData.Planar2, coordinateData.Planar1, coordinateData.Elevation), 
                        platform.ClientSupport.InputSettings.AssumedProject, InputMethod.Keyboard,
                        configuredControl.Control.LockedCoordinateSystem,
                        (IViewSupportsCursor)null);
                    platform.WriteToConsole($"Response Coordinate: {platform.ClientSupport.InputSettings.AssumedProject.Units.Coordinate.Format(configuredControl.Control.Coordinate)}\r\n");

                    //free memory
                    response = null;

                    //if validate input function is not given or valid input is given
                    if (validateInputFunc == null || validateInputFunc(configuredControl.Control) == true)
                        break;
                    
                }
            } while (true);

            result = new PlatformResponse<Point3D, ICoordinateEditControl>
            {
                Status = ResponseStatus.Completed,
                Value = configuredControl.Control.Coordinate,
                Control = configuredControl.Control
            };
            return result;
        }

        /// <summary>
        /// This is the specific keyword that can preempt this transparent command in a properly constructed command line session.
        /// </summary>
        public IKeyword Keyword => _keyword;

        private readonly IKeyword _keyword = new Keyword("Lat/Long", "latlong",
            StringTable.CoordinateFromLatitudeLongitude_m_Keyword_Lat_Long);

        private readonly string _caption = StringTable.CoordinateFromLatitudeLongitude_Caption_Lat_Long;
    }
}
