// Stand-in for Brimeto.Vce.Data.LandXML.JapanModelLandXMLExportInputData of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.LandXML
{
    /// <summary>The choice for a LandXML export in the Japanese model: the alignments and surfaces to write.</summary>
    public class JapanModelLandXMLExportInputData
    {
        public List<AlignmentSetting> AlignmentSettings { get; } = new List<AlignmentSetting>();
        public List<SurfaceSetting> SurfaceSettings { get; } = new List<SurfaceSetting>();
        public bool SkipValidation { get; set; }
        public bool NeedTransaction { get; set; }

        /// <summary>One alignment to write, with its road or river classification.</summary>
        public class AlignmentSetting
        {
            public enum GeometryType
            {
                Road,
                River,
                Levee,
            }

            public enum RoadClassificationType
            {
                None,
                Expressway1,
                Expressway2,
                Expressway3,
                Expressway4,
                NationalRoad,
                NationalRoadClass1,
                NationalRoadClass3,
                NationalRoadType1,
                NationalRoadType2,
                NationalRoadType3,
                PrefecturalRoadClass2,
                PrefecturalRoadClass3,
                PrefecturalRoadType2,
                PrefecturalRoadType3,
                OtherPrefecturalRoad,
            }

            public enum RiverClassificationType
            {
                None,
                FirstClassRiver,
                SecondClassRiver,
                QuasiRiver,
                OtherRiver,
            }

            public AlignmentSetting(uint alignmentSerialNumber, uint corridorSerialNumber, uint existingGroundSerialNumber, string name,
                GeometryType type, RoadClassificationType roadClassification, RiverClassificationType riverClassification,
                double stationInterval, string trafficVolume, string designSpeed, bool isSingleLane, bool useUpVerticalEffect,
                double startStation, double endStation, bool useAdditionalStations, IEnumerable<double> additionalStations)
            {
                AlignmentSerialNumber = alignmentSerialNumber;
                CorridorSerialNumber = corridorSerialNumber;
                ExistingGroundSerialNumber = existingGroundSerialNumber;
                Name = name;
                Type = type;
                RoadClassification = roadClassification;
                RiverClassification = riverClassification;
                StationInterval = stationInterval;
                TrafficVolume = trafficVolume;
                DesignSpeed = designSpeed;
                IsSingleLane = isSingleLane;
                UseUpVerticalEffect = useUpVerticalEffect;
                StartStation = startStation;
                EndStation = endStation;
                UseAdditionalStations = useAdditionalStations;
                AdditionalStations = additionalStations == null ? new List<double>() : additionalStations.ToList();
            }

            public uint AlignmentSerialNumber { get; }
            public uint CorridorSerialNumber { get; }
            public uint ExistingGroundSerialNumber { get; }
            public string Name { get; }
            public GeometryType Type { get; }
            public RoadClassificationType RoadClassification { get; }
            public RiverClassificationType RiverClassification { get; }
            public double StationInterval { get; }
            public string TrafficVolume { get; }
            public string DesignSpeed { get; }
            public bool IsSingleLane { get; }
            public bool UseUpVerticalEffect { get; }
            public double StartStation { get; }
            public double EndStation { get; }
            public bool UseAdditionalStations { get; }
            public List<double> AdditionalStations { get; }
        }

        /// <summary>One surface to write, with the surface it is measured against (0 for none).</summary>
        public class SurfaceSetting
        {
            public SurfaceSetting(uint surfaceSerialNumber, uint referenceSurfaceSerialNumber)
            {
                SurfaceSerialNumber = surfaceSerialNumber;
                ReferenceSurfaceSerialNumber = referenceSurfaceSerialNumber;
            }

            public uint SurfaceSerialNumber { get; }
            public uint ReferenceSurfaceSerialNumber { get; }
        }
    }
}
