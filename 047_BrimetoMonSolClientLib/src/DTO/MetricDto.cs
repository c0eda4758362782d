using System;
using System.Collections.Generic;

namespace Brimeto.MonSol.ClientLib.DTO
{
    /// <summary>
    /// One named numeric value; the file also holds the other data objects exchanged with the
    /// service.
    /// </summary>
    public class MetricDto
    {
        public string Name { get; set; }
        public double Value { get; set; }
    }

    /// <summary>
    /// Each color is optional, so a null leaves that vector color unset rather than meaning color
    /// zero.
    /// </summary>
    public class MonitoringProjectVectorSettingsDto
    {
        public int? OkVectorColor { get; set; }
        public int? WarningVectorColor { get; set; }
        public int? AlarmVectorColor { get; set; }
    }

    public class PropertyDto
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Tokens returned after authentication; ExpiresAtDateUTC is in UTC and says when these tokens
    /// stop being valid.
    /// </summary>
    public class ReadAuthenticatedUserDto
    {
        public string BearerToken { get; set; }

        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }

        public DateTime ExpiresAtDateUTC { get; set; }
    }

    /// <summary>
    /// One observed position of a point at one moment; each coordinate axis is nullable, so a
    /// missing axis is null rather than zero.
    /// </summary>
    public class ReadCoordinateDto
    {
        /// <summary>
        /// Point identifier, which is unique for the project.
        /// </summary>
        public string PointId { get; set; }

        /// <summary>
        /// Numeric reference to the point in the monitoring cloud DB.
        /// Will not change even after the point has been renamed.
        /// </summary>
        public int SensorId { get; set; }

        /// <summary>
        /// Timestamp of the observation in UTC
        /// </summary>
        public DateTime TimestampUtc { get; set; }

        /// <summary>
        /// Northing coordinate
        /// </summary>
        public double? Northing { get; set; }

        /// <summary>
        /// Easting
        /// </summary>
        public double? Easting { get; set; }

        /// <summary>
        /// Elevation
        /// </summary>
        public double? Elevation { get; set; }
    }

    /// <summary>
    /// Change of a point between this observation and a reference one; each component is null when
    /// it cannot be computed.
    /// </summary>
    public class ReadDisplacementDto
    {
        public int SensorId { get; set; }
        public string PointId { get; set; }
        public DateTime TimestampUtc { get; set; }
        public double? Delta2D { get; set; }
        public double? Delta3D { get; set; }
        public double? DeltaNorthing { get; set; }
        public double? DeltaEasting { get; set; }
        public double? DeltaElevation { get; set; }

        /// <summary>
        /// Displacements are compared against the latest earlier observation.
        /// This is the timestamp of the observation used for comparison.
        /// </summary>
        public DateTime? ReferenceDateUTC { get; set; }
    }

    /// <summary>
    /// Severity per displacement component for one point; a component with no evaluation holds
    /// None, the enum's zero value.
    /// </summary>
    public class ReadDisplacementSeverityDto
    {
        public string PointId { get; set; }
        /// <summary>
        /// Max is kept alongside the per-component levels, so it is expected to agree with the
        /// highest of them.
        /// </summary>
        public Constants.SeverityLevel Max { get; set; }
        /// <summary>
        /// Names starting with a digit are not valid identifiers, hence the leading underscore on
        /// the 2D and 3D members.
        /// </summary>
        public Constants.SeverityLevel _2D { get; set; }
        public Constants.SeverityLevel _3D { get; set; }
        public Constants.SeverityLevel Northing { get; set; }
        public Constants.SeverityLevel Easting { get; set; }
        public Constants.SeverityLevel Elevation { get; set; }

        /// <summary>
        /// Timestamp where this evaluation was generated.
        /// This is the timestamp of the observation used for comparison.
        /// </summary>
        public DateTime EvaluationTimestamp { get; set; }
    }

    /// <summary>
    /// A monitoring object with the points linked to it; LinkedPoints may be null when the service
    /// sends none.
    /// </summary>
    public class ReadMonitoringObjectDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string MonitoringObjectType { get; set; }
        public List<ReadMonitoringObjectLinkedPointsDto> LinkedPoints { get; set; }
    }

    /// <summary>
    /// Relation of a child monitoring object to its parent, identified by both ids.
    /// </summary>
    public class ReadMonitoringObjectLinkDto
    {
        public long MonitoringObjectId { get; set; }
        public long ParentMonitoringObjectId { get; set; }
        public string MonitoringObjectName { get; set; }
        public string MonitoringObjectType { get; set; }
    }

    /// <summary>
    /// Link between one sensor point and one monitoring object; SensorId stays stable across point
    /// renames, PointId does not.
    /// </summary>
    public class ReadMonitoringObjectLinkedPointsDto
    {
        public int SensorId { get; set; }
        public long MonitoringObjectId { get; set; }
        public string PointId { get; set; }
        public string SensorTypeName { get; set; }
    }

    public class ReadPointDto
    {
        /// <summary>
        /// Point identifier, which is unique for the project.
        /// </summary>
        public string PointId { get; set; }

        /// <summary>
        /// Numeric reference to the point in the monitoring cloud DB.
        /// Will not change even after the point has been renamed.
        /// </summary>
        public int SensorId { get; set; }
    }

    /// <summary>
    /// Threshold set per component for one point; any component may be null when no threshold is
    /// defined for it.
    /// </summary>
    public class ReadPointThresholdsDto
    {
        public int SensorId { get; set; }
        public string PointId { get; set; }
        public ReadThresholdDto _2D { get; set; }
        public ReadThresholdDto _3D { get; set; }
        public ReadThresholdDto Northing { get; set; }
        public ReadThresholdDto Easting { get; set; }
        public ReadThresholdDto Elevation { get; set; }
    }

    /// <summary>
    /// ID is a string here, unlike the numeric ids of monitoring objects.
    /// </summary>
    public class ReadProjectFileDto
    {
        public string ID { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }

        public DateTime CreatedUtc { get; set; }

        /// <summary>
        /// Url the file content can be fetched from; the object itself carries only metadata.
        /// </summary>
        public string DownloadUrl { get; set; }
    }

    /// <summary>
    /// Displacement of a tunnel station split into along-station, offset and vertical components,
    /// each nullable.
    /// </summary>
    public class ReadStationDisplacementDto
    {
        public long StationId { get; set; }

        public double? Station { get; set; }
        public double? Offset { get; set; }
        public double? Vertical { get; set; }
    }

    /// <summary>
    /// Severity per station displacement component, with Max alongside as for point severities.
    /// </summary>
    public class ReadStationDisplacementSeverityDto
    {
        public long StationId { get; set; }
        public Constants.SeverityLevel Max { get; set; }

        public Constants.SeverityLevel Vertical { get; set; }
        public Constants.SeverityLevel Offset { get; set; }
        public Constants.SeverityLevel Station { get; set; }

        /// <summary>
        /// Timestamp where this evaluation was generated.
        /// This is the timestamp of the observation used for comparison.
        /// </summary>
        public DateTime EvaluationTimestamp { get; set; }
    }

    /// <summary>
    /// Thresholds of one sensor within a station monitoring object, per station component.
    /// </summary>
    public class ReadStationPointThresholdsDto
    {
        public int SensorId { get; set; }
        public long MonitoringObjectId { get; set; }
        public ReadThresholdDto Station { get; set; }
        public ReadThresholdDto Offset { get; set; }
        public ReadThresholdDto Vertical { get; set; }
    }


    /// <summary>
    /// Limits for one component. Yellow and Red are required, while LowerYellow and LowerRed bound
    /// the negative side and may be null.
    /// </summary>
    public class ReadThresholdDto
    {
        /// <summary>
        /// How to interpret the thresholds. Lt: less than (horizontals), Gt: greater than
        /// </summary>
        public string CompareExpression { get; set; }

        /// <summary>
        /// Disables one o two dimensions from processing
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Warning level = green to yellow
        /// </summary>
        public double Yellow { get; set; }

        /// <summary>
        /// Negative (-10)
        /// </summary>
        public double? LowerYellow { get; set; }

        /// <summary>
        /// Alarm level = yellow to red
        /// </summary>
        public double Red { get; set; }

        /// <summary>
        /// Negative (-50)
        /// </summary>
        public double? LowerRed { get; set; }
    }

    /// <summary>
    /// Tunnel monitoring object; stations are separate objects with a position.
    /// </summary>
    public class ReadTunnelObjectDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public List<ReadMonitoringObjectLinkedPointsDto> LinkedPoints { get; set; }
    }

    /// <summary>
    /// Position places the station along its tunnel.
    /// </summary>
    public class ReadTunnelStationObjectDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public double Position { get; set; }
        public List<ReadMonitoringObjectLinkedPointsDto> LinkedPoints { get; set; }
    }

    /// <summary>
    /// Project settings stored under the CYRAREXMonitoringProject settings type.
    /// </summary>
    public class CYRAREXMonitoringProjectSettingsDto
    {
        public MonitoringProjectVectorSettingsDto MonitoringVectorSettings { get; set; }
    }

    /// <summary>
    /// One telemetry record; Duration measures from StartDateTimeUtc, and ErrorCode is meant for
    /// unsuccessful operations.
    /// </summary>
    public class TelemetryRequestDto
    {
        public string OperationName { get; set; }
        public string RoleName { get; set; }
        public string Version { get; set; }
        public string Source { get; set; }
        public string Url { get; set; }
        public string TraceMessage { get; set; }
        public DateTime StartDateTimeUtc { get; set; }
        public TimeSpan Duration { get; set; }
        public string ErrorCode { get; set; }
        public bool IsSuccess { get; set; }
        public List<MetricDto> Metrics { get; set; }
        public List<PropertyDto> Properties { get; set; }
        public List<PropertyDto> GlobalProperties { get; set; }
    }

    /// <summary>
    /// Outcome of checking the client's API version; ExpiryDateUtc is null when no expiry applies.
    /// </summary>
    public class ValidationVersionResultDto
    {
        public string Version { get; set; }
        public Constants.VersionValidationStatus Status { get; set; }
        public DateTime? ExpiryDateUtc { get; set; }
    }
}
