/*
 * Runs a chained command-line prompt sequence that builds a station/offset value: pick a
 * linestring entity that can compute stations, enter a station along it, then enter an offset.
 * Each step writes its response status into the shared StationOffsetData, and the next prompt runs
 * only when that status is Ok. The picked entity, the last station and the last offset stay in
 * fields across calls. A later Get can then skip the pick and offer earlier values as defaults.
 * The locked UCS comes from the caller's control or from the click window, and it is passed into
 * the station and offset edit controls.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Utils;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
    public class StationOffsetDataGetter
    {
        private readonly ICommandLineCommandPlatform _platform;

        /// <summary>
        /// The platform given here is used for every prompt, including calls made through GetValue.
        /// </summary>
        public StationOffsetDataGetter(ICommandLineCommandPlatform platform)
        {
            _platform = platform;
        }

        /// <summary>
        /// Each call starts with a fresh result object and reuses only the field state. If any step
        /// fails or is cancelled, the remembered entity, station and offset are cleared so the next
        /// call starts again at the pick with no defaults. The caller then gets a new empty
        /// StationOffsetData instead of the partly filled one.
        /// </summary>
        public async Task<IStationOffsetData> Get(ICoordinateEditControl configuredControl,
            ShowGdiCursorHandler cursorHandler)
        {
            _cursor = cursorHandler;
            _configuredControl = configuredControl;

            _configuredStationOffsetData = new StationOffsetData();
            await GetStationProviderControlAndEntity();

            if (_configuredStationOffsetData.Status != PlatformResponse.Ok)
            {
                _selectEntityControl = null;
                _distance = double.NaN;
                _machineParameters = double.NaN;
                return new StationOffsetData();
            }

            var returnData = _configuredStationOffsetData;
            // On success _selectEntityControl is set, either by an earlier call or by the pick in
            // this one, so the pick window is a valid fallback here.
            returnData.ClickWindow = _configuredStationOffsetData.ClickWindow ?? _selectEntityControl.PickWindow;
            return returnData;
        }

        /// <summary>
        /// The platform argument is ignored; only the wrapped control is forwarded.
        /// </summary>
        public Task<IStationOffsetData> GetValue(ICommandLineCommandPlatform platform, ICommandLineControl<ICoordinateEditControl> configuredControl,
            ShowGdiCursorHandler cursorHandler = null) => Get(configuredControl.Control, cursorHandler);

        private async Task GetStationProviderControlAndEntity()
        {
            // The caller's click window comes first. The reuse path keeps it and falls back to the
            // pick window only when it is null, while a fresh pick always replaces it with the
            // pick window.
            _configuredStationOffsetData.ClickWindow = _configuredControl.ClickWindow;

            var entity = _selectEntityControl?.Entity;
            // Reuse path: an entity left by an earlier successful call skips the pick prompt and
            // goes straight to the station prompt.
            if (entity is IStationComputation && entity is IPolyseg)
            {
                _configuredStationOffsetData.StationProvider = entity;
                _configuredStationOffsetData.ClickWindow =
                    _configuredStationOffsetData.ClickWindow ?? _selectEntityControl.PickWindow;
                await GetStation();
                return;
            }

            // The final filter demands both interfaces plus a polyseg of length greater than zero,
            // so zero-length linestrings cannot be picked.
            var response = await _platform.GetEntity(StringTable.CoordinateFromStationOffset_GetValue_Pick_station_provider,
                SetupEntityEditControl, selectEntityControl => selectEntityControl.Entity is IStationComputation && selectEntityControl.Entity is IPolyseg linestring && linestring.ComputePolySeg().Length() > 0, _cursor);
            _configuredStationOffsetData.Status = response.Status;
            if (response.Status != PlatformResponse.Ok)
            {
                return;
            }

            _selectEntityControl = response.Control;
            // A newly picked entity drops the remembered station and offset, because they were
            // measured along the previous one.
            _machineParameters = double.NaN;
            _distance = double.NaN;
            _configuredStationOffsetData.StationProvider = response.Value;
            _configuredStationOffsetData.ClickWindow = _selectEntityControl.PickWindow;
            await GetStation();
        }

        private async Task GetStation()
        {
            string message = StringTable.CoordinateFromStationOffset_GetValue_Enter_Station;
            var distance = double.NaN;
            // The last entered station becomes the default, so after a run that entered 120.0, the
            // next call offers 120.0.
            if (!double.IsNaN(_distance))
            {
                distance = _distance;
            }

            // The validation callbacks capture this value. When an input gives a finite Distance,
            // the control's Offset is recorded and later offered as the default offset. Input
            // whose Distance is NaN or infinite is rejected.
            var defaultOffset = double.NaN;
            var stationProvider = (IStationComputation)_configuredStationOffsetData.StationProvider;
            var response = (!double.IsNaN(distance)
                                  ? await _platform.GetStationOrDefaultStation(message, stationProvider, distance,
                                      SetupStationEditControl, stationControl => 
                                      {
                                          if (stationControl.Distance.IsInfinityOrNaN()) return false;
                                          defaultOffset = stationControl.Offset;
                                          return true;
                                      }, null)
                                  : await _platform.GetStation(message, stationProvider, SetupStationEditControl,
                                      stationControl =>
                                      {
                                          if (stationControl.Distance.IsInfinityOrNaN()) return false;
                                          defaultOffset = stationControl.Offset;
                                          return true;
                                      }, null));
            _configuredStationOffsetData.Status = response.Status;
            if (response.Status != PlatformResponse.Ok)
            {
                return;
            }

            // Stored for the next call's default station.
            _distance = response.Value;
            _configuredStationOffsetData.Station = response.Value;
            await GetOffset(defaultOffset);
        }

        private async Task GetOffset(double defaultOffset)
        {
            string message = StringTable.CoordinateFromStationOffset_GetValue_Enter_Offset;
            // Default offset order: first the offset captured during station input, then the last
            // entered offset, else no default, which selects the plain GetOffset prompt.
            if (double.IsNaN(defaultOffset))
            {
                defaultOffset = _machineParameters;
            }

            var response = double.IsNaN(defaultOffset)
                ? await _platform.GetOffset(message, SetupOffsetEditControl, 
                    offsetControl => !offsetControl.Offset.IsInfinityOrNaN(), null)
                : await _platform.GetOffsetOrDefaultOffset(message, defaultOffset, SetupOffsetEditControl, 
                    offsetControl => !offsetControl.Offset.IsInfinityOrNaN(), null);

            _configuredStationOffsetData.Status = response.Status;
            if (response.Status != PlatformResponse.Ok)
            {
                return;
            }

            // Stored for the next call's fallback default offset.
            _machineParameters = response.Value;
            _configuredStationOffsetData.Offset = response.Value;
            return;
        }

        private void SetupOffsetEditControl(IOffsetEditControl offsetEdit)
        {
            // The offset is measured against the same station provider that the station was
            // entered on.
            offsetEdit.StationProvider = (IStationComputation)_configuredStationOffsetData.StationProvider;

            // A UCS locked by the caller wins over the click window's UCS-to-world matrix. Mouse
            // input is accepted only when its UCSToWorld matrix equals the locked one.
            offsetEdit.LockedUCS = _configuredControl.LockedUCS ?? _configuredStationOffsetData.ClickWindow?.UCSToWorld;
            offsetEdit.LockedCoordinateSystem = _configuredControl.LockedCoordinateSystem ??
                                                _configuredStationOffsetData.CoordinateSystemDefinition;
            offsetEdit.ValidateMouseInputFunc = a => Matrix4D.Equals(a.UCSToWorld, offsetEdit.LockedUCS);
        }

        /// <summary>
        /// The pick prompt takes the caller's cursor style with Globe added, the caller's anchor
        /// point, and the caller's mouse validation chained on with +=.
        /// </summary>
        private void SetupEntityEditControl(ISelectEntityControl selectEntityControl)
        {
            ((IAllowCoordinateMouseInput) selectEntityControl).CursorStyle =
                CursorStyle.Globe | ((IAllowCoordinateMouseInput) _configuredControl).CursorStyle;

            // The entity is looked up through the project concordance, and either interface is
            // enough to pass this callback. The final pick filter is stricter and demands a
            // polyseg that computes stations.
            selectEntityControl.IsEntityValidCallback = a =>
                ((IProjectInternals)selectEntityControl.InputProject).Concordance.Lookup(a) is IStationComputation ||
                ((IProjectInternals)selectEntityControl.InputProject).Concordance.Lookup(a) is IPolyseg;

            if (((IMouseInputProperties)_configuredControl).ValidateMouseInputFunc != null)
            {
                selectEntityControl.ValidateMouseInputFunc += ((IMouseInputProperties) _configuredControl).ValidateMouseInputFunc;
            }

            ((IAllowAnchorPointInput)selectEntityControl).AnchorPoint = ((IAllowAnchorPointInput)_configuredControl).AnchorPoint;
        }

        /// <summary>
        /// Same UCS and coordinate-system locking as the offset control, so the station and the
        /// offset are entered in one frame.
        /// </summary>
        private void SetupStationEditControl(IStationEditControl stationEditControl)
        {
            stationEditControl.LockedUCS = _configuredControl.LockedUCS ?? _configuredStationOffsetData.ClickWindow?.UCSToWorld;
            stationEditControl.LockedCoordinateSystem = _configuredControl.LockedCoordinateSystem ??
                                                        _configuredStationOffsetData.CoordinateSystemDefinition;
            stationEditControl.ValidateMouseInputFunc = a =>
                Matrix4D.Equals(a.UCSToWorld, stationEditControl.LockedUCS);
        }

        private ICoordinateEditControl _configuredControl;
        private ISelectEntityControl _selectEntityControl;
        /// <summary>
        /// Holds the last successfully entered offset, or NaN when none is remembered.
        /// </summary>
        private double _machineParameters;
        /// <summary>
        /// Holds the last successfully entered station, or NaN when none is remembered.
        /// </summary>
        private double _distance;
        private StationOffsetData _configuredStationOffsetData;
        private ShowGdiCursorHandler _cursor;
    }
}
