/*
 * Configures AutoMapper conversions from the library's model types to its DTOs, all registered in
 * the constructor when the profile is built. Most maps rename identifiers, such as sensor names to
 * PointId and ID to Id, and copy other members whose names match. The displacement and coordinate
 * maps find measurement components in a list by name and take each one's mean, leaving a member
 * unset when the component or its value is missing. The two threshold maps turn a sequence of
 * named threshold rows into one DTO with a property per row name, each filled by MapThreshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Brimeto.MonSol.ClientLib.Model;

namespace Brimeto.MonSol.ClientLib.DTO
{
    public class MappingProfile : Profile
    {
        public MappingProfile()
        {
            // Maps with no ForMember rely only on AutoMapper's matching of member names.
            CreateMap<CreateCoordinatesDto, CreateCoordinatesObservation>();

            CreateMap<ReadClientLibVersion, ValidationVersionResultDto>();

            CreateMap<ReadAuthenticatedUser, ReadAuthenticatedUserDto>();

            // The sensor's Name becomes the point identifier and its numeric ID becomes SensorId;
            // all other members map by name.
            CreateMap<ReadSensor, ReadPointDto>()
                .ForMember(dto => dto.PointId, opt => opt.MapFrom(model => model.Name))
                .ForMember(dto => dto.SensorId, opt => opt.MapFrom(model => model.ID));

            // Each delta member is read from the Components entry with that exact name, so a
            // missing name only leaves that one member unset.
            CreateMap<ReadDisplacement, ReadDisplacementDto>()
                .ForMember(dto => dto.PointId, opt => opt.MapFrom(model => model.SensorName))
                .ForMember(dto => dto.TimestampUtc, opt => opt.MapFrom(model => model.EndTimeUTC))
                .ForMember(dto => dto.DeltaEasting, opt =>
                {
                    // The precondition checks that the component exists and has a non-null Value
                    // before MapFrom dereferences Value.Mean. For example, if Components has
                    // "Easting:rel" with a mean of 0.004 but no "d3D", DeltaEasting becomes 0.004
                    // and Delta3D keeps its default.
                    opt.PreCondition(model =>
                        model.Components.FirstOrDefault((ReadObservationComponent c) => c.Name == "Easting:rel") != null &&
                        model.Components.FirstOrDefault((ReadObservationComponent c) => c.Name == "Easting:rel")?.Value !=
                        null);
                    opt.MapFrom(model => model.Components.FirstOrDefault(c => c.Name == "Easting:rel").Value.Mean);
                })
                .ForMember(dto => dto.DeltaElevation, opt =>
                {
                    opt.PreCondition(model =>
                        model.Components.FirstOrDefault(c => c.Name == "Elevation:rel") != null &&
                        model.Components.FirstOrDefault(c => c.Name == "Elevation:rel")?.Value != null);
                    opt.MapFrom(model => model.Components.FirstOrDefault(c => c.Name == "Elevation:rel").Value.Mean);
                })
                .ForMember(dto => dto.DeltaNorthing, opt =>
                {
                    opt.PreCondition(model =>
                        model.Components.FirstOrDefault(c => c.Name == "Northing:rel") != null &&
                        model.Components.FirstOrDefault(c => c.Name == "Northing:rel")?.Value != null);
                    opt.MapFrom(model => model.Components.FirstOrDefault(c => c.Name == "Northing:rel").Value.Mean);
                })
                .ForMember(dto => dto.Delta2D, opt =>
                {
                    opt.PreCondition(model =>
                        model.Components.FirstOrDefault(c => c.Name == "d2D") != null &&
                        model.Components.FirstOrDefault(c => c.Name == "d2D")?.Value != null);
                    opt.MapFrom(model => model.Components.FirstOrDefault(c => c.Name == "d2D").Value.Mean);
                })
                .ForMember(dto => dto.Delta3D, opt =>
                {
                    opt.PreCondition(model =>
                        model.Components.FirstOrDefault(c => c.Name == "d3D") != null &&
                        model.Components.FirstOrDefault(c => c.Name == "d3D")?.Value != null);
                    opt.MapFrom(model => model.Components.FirstOrDefault(c => c.Name == "d3D").Value.Mean);
                });

            // IncludeAllDerived makes maps for types derived from ReadObservation inherit these
            // member settings.
            CreateMap<ReadObservation, ReadCoordinateDto>()
                .IncludeAllDerived()
                .ForMember(dto => dto.PointId, opt => opt.MapFrom(model => model.SensorName))
                .ForMember(dto => dto.TimestampUtc, opt => opt.MapFrom(model => model.EndTimeUTC))
                .ForMember(dto => dto.Easting, opt =>
                {
                    // Coordinate components are looked up under the plain names "Easting",
                    // "Elevation" and "Northing", not the ":rel" names used by the displacement
                    // map.
                    opt.PreCondition(model =>
                        model.Components.FirstOrDefault(c => c.Name == "Easting") != null &&
                        model.Components.FirstOrDefault(c => c.Name == "Easting")?.Value != null);
                    opt.MapFrom(model => model.Components.FirstOrDefault(c => c.Name == "Easting").Value.Mean);
                })
                .ForMember(dto => dto.Elevation, opt =>
                {
                    opt.PreCondition(model =>
                        model.Components.FirstOrDefault(c => c.Name == "Elevation") != null &&
                        model.Components.FirstOrDefault(c => c.Name == "Elevation")?.Value != null);
                    opt.MapFrom(model => model.Components.FirstOrDefault(c => c.Name == "Elevation").Value.Mean);
                })
                .ForMember(dto => dto.Northing, opt =>
                {
                    opt.PreCondition(model =>
                        model.Components.FirstOrDefault(c => c.Name == "Northing") != null &&
                        model.Components.FirstOrDefault(c => c.Name == "Northing")?.Value != null);
                    opt.MapFrom(model => model.Components.FirstOrDefault(c => c.Name == "Northing").Value.Mean);
                });

            // The source is the whole threshold sequence of one point, and each row's Name picks
            // the destination property it fills.
            CreateMap<IEnumerable<SensorDataTypeComponentThreshold>, ReadPointThresholdsDto>()
                .ForMember(dto => dto.PointId, opt =>
                { 
                    // PointId is ignored, so the destination keeps whatever PointId it already
                    // had.
                    opt.Ignore();
                })
                .ForMember(dto => dto.SensorId, opt =>
                {
                    // SensorId is read from the first row only. An empty sequence has no first
                    // element, so this map needs at least one row.
                    opt.MapFrom(model => model.First().SensorId);
                })
                .ForMember(dto => dto._2D, opt =>
                {
                    // Any guards MapThreshold, whose Single calls need at least one row with this
                    // name; with no "d2D" row, _2D stays unset.
                    opt.PreCondition(model => model.Any(c => c.Name == "d2D"));
                    opt.MapFrom(model => MapThreshold(model, "d2D"));
                })
                .ForMember(dto => dto._3D, opt =>
                {
                    opt.PreCondition(model => model.Any(c => c.Name == "d3D"));
                    opt.MapFrom(model => MapThreshold(model, "d3D"));
                })
                .ForMember(dto => dto.Northing, opt =>
                {
                    opt.PreCondition(model => model.Any(c => c.Name == "Northing:rel"));
                    opt.MapFrom(model => MapThreshold(model, "Northing:rel"));
                })
                .ForMember(dto => dto.Easting, opt =>
                {
                    opt.PreCondition(model => model.Any(c => c.Name == "Easting:rel"));
                    opt.MapFrom(model => MapThreshold(model, "Easting:rel"));
                })
                .ForMember(dto => dto.Elevation, opt =>
                {
                    opt.PreCondition(model => model.Any(c => c.Name == "Elevation:rel"));
                    opt.MapFrom(model => MapThreshold(model, "Elevation:rel"));
                });

            // The three object kinds map the same way: ID becomes Id and LinkedSensors becomes
            // LinkedPoints. AutoMapper converts the contents with whatever map is set up for their
            // types.
            CreateMap<ReadMonitoringObject, ReadMonitoringObjectDto>()
                .ForMember(dto => dto.Id, opt => opt.MapFrom(model => model.ID))
                .ForMember(dto => dto.LinkedPoints, opt => opt.MapFrom(model => model.LinkedSensors));

            CreateMap<ReadTunnelObject, ReadTunnelObjectDto>()
                .ForMember(dto => dto.Id, opt => opt.MapFrom(model => model.ID))
                .ForMember(dto => dto.LinkedPoints, opt => opt.MapFrom(model => model.LinkedSensors));

            CreateMap<ReadTunnelStationObject, ReadTunnelStationObjectDto>()
                .ForMember(dto => dto.Id, opt => opt.MapFrom(model => model.ID))
                .ForMember(dto => dto.LinkedPoints, opt => opt.MapFrom(model => model.LinkedSensors));

            CreateMap<ReadMonitoringObjectLink, ReadMonitoringObjectLinkDto>();

            // For each linked sensor, its SensorName becomes the PointId.
            CreateMap<ReadMonitoringObjectLinkedSensor, ReadMonitoringObjectLinkedPointsDto>()
                .ForMember(dto => dto.PointId, opt => opt.MapFrom(model => model.SensorName));

            // Station thresholds follow the same pattern as point thresholds, but both SensorId
            // and MonitoringObjectId come from the first row.
            CreateMap<IEnumerable<MonitoringObjectSensorThreshold>, ReadStationPointThresholdsDto>()
                .ForMember(dto => dto.SensorId, opt => {
                    opt.MapFrom(model => model.First().SensorId);
                })
                .ForMember(dto => dto.MonitoringObjectId, opt => {
                    opt.MapFrom(model => model.First().MonitoringObjectId);
                })
                .ForMember(dto => dto.Offset, opt =>
                {
                    // "Offset", "Station" and "Vertical" rows fill the matching properties through
                    // the same MapThreshold as the point thresholds.
                    opt.PreCondition(model => model.Any(c => c.Name == "Offset"));
                    opt.MapFrom(model => MapThreshold(model, "Offset"));
                })
                .ForMember(dto => dto.Station, opt =>
                {
                    opt.PreCondition(model => model.Any(c => c.Name == "Station"));
                    opt.MapFrom(model => MapThreshold(model, "Station"));
                })
                .ForMember(dto => dto.Vertical, opt =>
                {
                    opt.PreCondition(model => model.Any(c => c.Name == "Vertical"));
                    opt.MapFrom(model => MapThreshold(model, "Vertical"));
                });


            CreateMap<ReadProjectFile, ReadProjectFileDto>();
        }

        /// <summary>
        /// Copies the six limit fields of the one row whose Name equals thresholdType into a new
        /// ReadThresholdDto.
        /// </summary>
        private ReadThresholdDto MapThreshold(IEnumerable<SensorDataTypeComponentThreshold> model, string thresholdType)
        {
            // Single runs once for each field, scanning the whole sequence every time. It throws
            // if no row or more than one row has the name, so a duplicated name fails the mapping
            // instead of choosing one row.
            return new ReadThresholdDto
            {
                Red = model.Single(c => c.Name == thresholdType).Red,
                Yellow = model.Single(c => c.Name == thresholdType).Yellow,
                LowerRed = model.Single(c => c.Name == thresholdType).LowerRed,
                LowerYellow = model.Single(c => c.Name == thresholdType).LowerYellow,
                Disabled = model.Single(c => c.Name == thresholdType).Disabled,
                CompareExpression = model.Single(c => c.Name == thresholdType).CompareExpression
            };
        }
    }
}
