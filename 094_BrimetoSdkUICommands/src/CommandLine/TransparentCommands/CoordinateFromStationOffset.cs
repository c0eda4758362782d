/*
 * Produces a coordinate from alignment station and offset input by handing the prompting to a
 * StationOffsetDataGetter. The getter is created once per command instance and reused on later
 * calls. The resulting point is read from the coordinate edit control, not from the getter's
 * response. Any outcome other than success becomes a cancel that still wraps the getter's
 * response.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
    /// <summary>
    /// Handles the retrieval and validation of alignment station/offset input.
    /// </summary>
    public class CoordinateFromStationOffset : ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>
    {
        /// <summary>
        /// This is created lazily on the first GetValue call with the platform passed then. Later
        /// calls reuse the same instance.
        /// </summary>
        private StationOffsetDataGetter _stationOffsetDataGetter;
        private readonly IKeyword _keyword = new Keyword(StringTable.CoordinateFromStationOffset_m_Keyword_Station_OffsetTitleCase,
            StringTable.CoordinateFromStationOffset_m_Keyword_Station_OffsetLowerCase,
            StringTable.CoordinateFromStationOffset_m_Keyword_Station_Offset
        );

        private readonly string _caption = StringTable.CoordinateFromStationOffset_Caption_Station_Offset;

        /// <summary>
        /// The caption shown before the '?' in the command line, when this command executes
        /// </summary>
        public string Caption => _caption;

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
            // The ??= assignment builds the getter only when the field is still null.
            var stationOffsetResponse = await (_stationOffsetDataGetter ??= new StationOffsetDataGetter(platform)).GetValue(platform, configuredControl, cursorHandler: cursorHandler);

            // A null response fails this test through ?., so it is treated as a cancel.
            if (stationOffsetResponse?.Status == ResponseStatus.Succeeded)
            {
                // The coordinate is taken from configuredControl, while the station/offset
                // response is wrapped for the caller to inspect.
                return new StationOffsetTransparentCommandResponse(stationOffsetResponse)
                {
                    Status = ResponseStatus.Succeeded,
                    Value = configuredControl.Control.Coordinate,
                    Control = configuredControl.Control
                };
            }

            // Unlike the success path, this response sets no Control. Failed and null results from
            // the getter are both reported as Canceled.
            return new StationOffsetTransparentCommandResponse(stationOffsetResponse)
            {
                Status = ResponseStatus.Canceled,
                Value = Point3D.Undefined
            };
        }
    }
}
