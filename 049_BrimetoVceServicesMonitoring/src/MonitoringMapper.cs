/*
 * Translates between the cloud client's DTOs (the Read* types and the CYRAREX settings) and this
 * application's monitoring DTOs and threshold model, with one Map overload per pair of types.
 * Overloads call each other. The object, tunnel and station overloads map each linked point
 * through the linked-point overload. The threshold containers map each axis through the
 * ReadThresholdDto overload. Null handling differs between overloads: some return null for null
 * input, while others read the source directly and need it to be non-null.
 */
using Brimeto.MonSol.ClientLib.Constants;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringMapper : IMonitoringMapper
    {
        /// <summary>
        /// Packs each vector colour into its integer ARGB value for the cloud settings DTO.
        /// </summary>
        public CYRAREXMonitoringProjectSettingsDto Map(IMonitoringProjectSettings src)
        {
            return new CYRAREXMonitoringProjectSettingsDto
            {
                MonitoringVectorSettings = new Brimeto.MonSol.ClientLib.DTO.MonitoringProjectVectorSettingsDto
                {
                    WarningVectorColor = src.WarningVectorColor.ToArgb(),
                    AlarmVectorColor = src.AlarmVectorColor.ToArgb(),
                    OkVectorColor = src.OkVectorColor.ToArgb()
                }
            };
        }
        /// <summary>
        /// The ARGB integers are copied unchanged, so the application DTO carries integers rather
        /// than colours.
        /// </summary>
        public MonitoringProjectSettingsDto Map(CYRAREXMonitoringProjectSettingsDto src)
        {
            return new MonitoringProjectSettingsDto
            {
                MonitoringVectorSettings = new Brimeto.Vce.Data.Monitoring.DTO.MonitoringProjectVectorSettingsDto
                {
                    WarningVectorColor = src.MonitoringVectorSettings.WarningVectorColor,
                    AlarmVectorColor = src.MonitoringVectorSettings.AlarmVectorColor,
                    OkVectorColor = src.MonitoringVectorSettings.OkVectorColor
                }
            };
        }
        /// <summary>
        /// Returns null for a null source. The cloud SensorId becomes MonitoringCloudPointId and
        /// ReferenceDateUTC becomes ReferenceDateUtc.
        /// </summary>
        public MonitoringPointDisplacementDto Map(ReadDisplacementDto src)
        {
            if (src == null)
                return null;
            return new MonitoringPointDisplacementDto
            {
                PointId = src.PointId,
                Delta3D = src.Delta3D,
                DeltaNorthing = src.DeltaNorthing,
                DeltaEasting = src.DeltaEasting,
                DeltaElevation = src.DeltaElevation,
                ReferenceDateUtc = src.ReferenceDateUTC,
                Delta2D = src.Delta2D,
                MonitoringCloudPointId = src.SensorId
            };
        }
        public MonitoringThresholdDto Map(ReadThresholdDto src)
        {
            if (src == null)
                return null;
            return new MonitoringThresholdDto
            {
                CompareExpression = src.CompareExpression,
                Disabled = src.Disabled,
                LowerRed = src.LowerRed,
                LowerYellow = src.LowerYellow,
                Red = src.Red,
                Yellow = src.Yellow
            };
        }
        /// <summary>
        /// Builds a cloud threshold only when both Red and Yellow are set, so Red 5 with Yellow
        /// null gives null. The result always uses the Equal expression, is enabled and has no
        /// lower bounds.
        /// </summary>
        public MonitoringThresholdDto Map(IMonitoringThreshold source)
        {
            if (source != null && source.Red != null && source.Yellow != null)
            {
                return new MonitoringThresholdDto()
                {
                    Red = (double)source.Red,
                    Yellow = (double)source.Yellow,
                    CompareExpression = CompareExpression.Equal.ToString(),
                    Disabled = false,
                    LowerRed = null,
                    LowerYellow = null
                };
            }
            return null;
        }
            /// <summary>
            /// Only Red and Yellow are carried over. CompareExpression, Disabled and the lower
            /// bounds are dropped.
            /// </summary>
            public MonitoringThreshold Map(MonitoringThresholdDto src)
        {
            if (src == null)
                return null;
            return new MonitoringThreshold
            {
                Red = src.Red,
                Yellow = src.Yellow,
              
            };
        }
        /// <summary>
        /// LinkedPoints is enumerated directly here, so it must be non-null.
        /// </summary>
        public MonitoringObjectDto Map(ReadMonitoringObjectDto src)
        {
            return new MonitoringObjectDto
            {
                MonitoringCloudObjectId = src.Id,
                Name = src.Name,
                LinkedPoints = src.LinkedPoints.Select(a => Map(a)).ToList()
            };
        }
        public MonitoringObjectLinkedPointDto Map(ReadMonitoringObjectLinkedPointsDto src)
        {
            return new MonitoringObjectLinkedPointDto
            {
                MonitoringCloudObjectId = src.MonitoringObjectId,
                MonitoringCloudPointId = src.SensorId,
                PointId = src.PointId
            };
        }
        /// <summary>
        /// A null LinkedPoints list stays null rather than becoming an empty list. The station
        /// overload below does the same.
        /// </summary>
        public TunnelMonitoringObjectDto Map(ReadTunnelObjectDto src)
        {
            return new TunnelMonitoringObjectDto
            {
                MonitoringCloudObjectId = src.Id,
                Name = src.Name,
                LinkedPoints = src.LinkedPoints?.Select(a => Map(a)).ToList()
            };
        }
        public TunnelStationMonitoringObjectDto Map(ReadTunnelStationObjectDto src)
        {
            return new TunnelStationMonitoringObjectDto
            {
                MonitoringCloudObjectId = src.Id,
                Name = src.Name,
                Position = src.Position,
                LinkedPoints = src.LinkedPoints?.Select(a => Map(a)).ToList()
            };
        }
        /// <summary>
        /// Resolves a station-point threshold against local lookups. The int key is the sensor id
        /// and the long key is the monitoring object id.
        /// </summary>
        public StationPointThresholdsDto Map(ReadStationPointThresholdsDto src, Dictionary<int, string> existingMonitoringPoints, Dictionary<long, double> existingStations)
        {
            // An unknown sensor gives a null PointId. existingMonitoringPoints itself must not be
            // null.
            var pointId = existingMonitoringPoints.ContainsKey(src.SensorId) ? existingMonitoringPoints[src.SensorId] : null;
            // A null station dictionary or an unknown object gives position 0. With {7: 12.5},
            // object 7 gets 12.5 and object 8 gets 0.
            var stationPosition = existingStations != null ? existingStations.ContainsKey(src.MonitoringObjectId) ? existingStations[src.MonitoringObjectId] : 0 : 0;
            return new StationPointThresholdsDto
            {
                MonitoringCloudPointId = src.SensorId,
                MonitoringCloudObjectId = src.MonitoringObjectId,
                Offset = Map(src.Offset),
                Vertical = Map(src.Vertical),
                Station = Map(src.Station),
                PointId = pointId,
                StationPosition =  stationPosition
            };
        }
        /// <summary>
        /// Each axis goes through the ReadThresholdDto overload, so a missing axis becomes null
        /// rather than failing.
        /// </summary>
        public MonitoringPointThresholdDto Map(ReadPointThresholdsDto src)
        {
            return new MonitoringPointThresholdDto
            {
                PointId = src.PointId,
                Easting = Map(src.Easting),
                Northing = Map(src.Northing),
                Elevation = Map(src.Elevation),
                MonitoringCloudPointId = src.SensorId,
                _2D = Map(src._2D),
                _3D = Map(src._3D)
            };
        }
        public MonitoringPointDto Map(ReadCoordinateDto src)
        {
            return new MonitoringPointDto
            {
                Easting = src.Easting,
                MonitoringCloudPointId = src.SensorId,
                Elevation = src.Elevation,
                Northing = src.Northing,
                PointId = src.PointId,
                TimestampUtc = src.TimestampUtc
            };
        }
        public MonitoringObjectLinkDto Map(ReadMonitoringObjectLinkDto src)
        {
            return new MonitoringObjectLinkDto
            {
                MonitoringObjectId = src.MonitoringObjectId,
                MonitoringObjectName = src.MonitoringObjectName,
                ParentMonitoringObjectId = src.ParentMonitoringObjectId
            };
        }
        /// <summary>
        /// Keeps only the identifiers, pairing the cloud sensor id with the local PointId.
        /// </summary>
        public ReadonlyMonitoringPointDto Map(ReadPointDto src)
        {
            return new ReadonlyMonitoringPointDto
            {
                MonitoringCloudPointId = src.SensorId,
                PointId = src.PointId
            };
        }

    }
}
