/*
 * Plain data holders for the header values a conversion reads and writes, with observation,
 * navigation and meteo groups bundled in AdditionalInfo. ObservationInfo also derives antenna
 * heights from a slant measurement, using a shared table of antenna radii and offsets.
 * AdditionalInfo.Clone copies every field into fresh objects, so editing a copy leaves the
 * original untouched.
 */
using System;

namespace GppProxyEx_3_1_32_1
{
    #region structures

    public class ObservationInfo
    {
        /// <summary>
        /// One table entry: the name matched by TrySetAntennaSlantHeight, and the radius and
        /// vertical offset used in the AntHeight formula.
        /// </summary>
        public class AntennaDescription
        {
            public string  Name { get; set; }
            public float   Radius { get; set; }
            public float   VertOffset { get; set; }

            public AntennaDescription()
            {
                Name       = "";
                Radius     = 0.0f;
                VertOffset = 0.0f;
            }

            public AntennaDescription(string name, float radius, float vertOffset)
            {
                Name       = name;
                Radius     = radius;
                VertOffset = vertOffset;
            }
        } // AntennaDescription

        public string RunBy      = "";
        public string MarkerName = "";
        public string MarkerNumber = "";
        public string Observer = "";
        public string Agency = "";
        public string RecNum = "";
        public string RecType = "";
        public string RecVersion = "";
        public string AntNum = "";
        public string AntType = "";

        public double ApproxX = 0.0;
        public double ApproxY = 0.0;
        public double ApproxZ = 0.0;
        public float AntSlant = 0;
        public float AntRadius = 0;
        public float AntVertOffset = 0;
        public float AntEast = 0;
        public float AntNorth = 0;

        /// <summary>
        /// Indexes into BegTime and EndTime, which each hold seven ints in this order, year first
        /// and msec last.
        /// </summary>
        public const int year  = 0;
        public const int month = 1;
        public const int day   = 2;
        public const int hour  = 3;
        public const int min   = 4;
        public const int sec   = 5;
        public const int msec  = 6;

        public string Comment   = "";

        public int[] BegTime = new int[7];
        public int[] EndTime = new int[7];

        /// <summary>
        /// Defaults to true; StartAsync also forces it on in OPUS mode.
        /// </summary>
        public bool IncludeOptional = true;

        /// <summary>
        /// A nonzero AntSlant marks the measurement as slant; 0 means AntVertOffset is the measured
        /// height.
        /// </summary>
        public bool   AntMeasIsSlant { get { return AntSlant != 0.0; } }
        public float  AntMeasHeight { get { return AntMeasIsSlant ? AntSlant : AntVertOffset; } }
        /// <summary>
        /// In the slant case the height is the vertical leg of a right triangle with the slant as
        /// hypotenuse and the radius as base, plus the offset. Example: slant 1.5, radius 0.098 and
        /// offset -0.04 give sqrt(2.25 - 0.009604) = 1.4968, then 1.4568. A slant shorter than the
        /// radius gives NaN.
        /// </summary>
        public float  AntHeight { get { return AntMeasIsSlant ? (float)System.Math.Sqrt(AntSlant * AntSlant - AntRadius * AntRadius) + AntVertOffset : AntVertOffset; } }

        /// <summary>
        /// Matches antType against the table by exact string comparison, so case and trailing
        /// spaces count, and it takes the first hit. On a match it stores the slant with that
        /// antenna's radius and offset. With no match nothing changes and it returns false.
        /// </summary>
        public bool TrySetAntennaSlantHeight(string antType, float value)
        {
            foreach(var desc in _antDataBase)
            {
                if(antType == desc.Name)
                {
                    AntSlant = value;
                    AntRadius = desc.Radius;
                    AntVertOffset = desc.VertOffset;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Static, so every instance shares one table. Several names carry identical values and
        /// some are padded with spaces; the padding matters because lookup is an exact string
        /// comparison.
        /// </summary>
        public static System.Collections.Generic.List<AntennaDescription> _antDataBase = new System.Collections.Generic.List<AntennaDescription>( new AntennaDescription[] {
        new AntennaDescription { Name = "SPP91564_1", Radius = 0.09855f, VertOffset = -0.0300f },
        new AntennaDescription { Name = "SPP91564_2", Radius = 0.09855f, VertOffset = -0.0280f },
        new AntennaDescription { Name = "SPP68410_10", Radius = 0.0870f, VertOffset = -0.0240f },
        new AntennaDescription { Name = "SPP68410_10     NONE", Radius = 0.0870f, VertOffset = -0.0240f },
        new AntennaDescription { Name = "SPP EPOCH 50", Radius = 0.0870f, VertOffset = -0.0240f },
        new AntennaDescription { Name = "SPP101861", Radius = 0.10169f, VertOffset = -0.0475f },
        new AntennaDescription { Name = "ASH111661", Radius = 0.0953f, VertOffset = -0.0483f },
        new AntennaDescription { Name = "ASH111660", Radius = 0.0953f, VertOffset = -0.0483f },
        new AntennaDescription { Name = "ASH802147", Radius = 0.0980f, VertOffset = -0.0400f },
        new AntennaDescription { Name = "PROMARK 800", Radius = 0.0980f, VertOffset = -0.0400f },
        new AntennaDescription { Name = "MAG990596", Radius = 0.0980f, VertOffset = -0.0400f },
        new AntennaDescription { Name = "ASH802129", Radius = 0.0980f, VertOffset = -0.0400f },
        new AntennaDescription { Name = "PROMARK 500", Radius = 0.0980f, VertOffset = -0.0400f },
        new AntennaDescription { Name = "PROMARK 700", Radius = 0.101f, VertOffset = -0.0314f },
        new AntennaDescription { Name = "SPP89823_10     NONE", Radius = 0.101f, VertOffset = -0.0314f },
        new AntennaDescription { Name = "SPP89823_10         ", Radius = 0.101f, VertOffset = -0.0314f },
        } );
    }

    public class NavigationInfo
    {
        public string RunBy      = "";
        public string Comment    = "";
    }

    public class MeteoInfo
    {
        public string RunBy      = "";

        public string MarkerName = "";
        public string Comment    = "";
        /// <summary>
        /// Today's local midnight, converted to UTC.
        /// </summary>
        public DateTime Time     = DateTime.Today.ToUniversalTime();

        /// <summary>
        /// These defaults are what StartAsync sends when no UserInfo is set.
        /// </summary>
        public float Pr = 1010.0f;
        public float Td = 20.0f;
        public float Hr = 50.0f;
        public float Zw = 0.0f;
    }

    public class AdditionalInfo
    {
        public ObservationInfo Obs = new ObservationInfo();
        public NavigationInfo Nav = new NavigationInfo();
        public MeteoInfo Met = new MeteoInfo();

        /// <summary>
        /// Builds fresh nested objects and copies every field. The time arrays are copied element
        /// by element into the new instance's own arrays, so changing a clone's BegTime or EndTime
        /// leaves the original unchanged. The static antenna table is not part of the copy.
        /// </summary>
        public AdditionalInfo Clone()
        {
            var info = new AdditionalInfo();

            info.Obs.RunBy        = Obs.RunBy;
            info.Obs.MarkerName   = Obs.MarkerName;
            info.Obs.MarkerNumber = Obs.MarkerNumber;
            info.Obs.Observer     = Obs.Observer;
            info.Obs.Agency       = Obs.Agency;
            info.Obs.RecType      = Obs.RecType;
            info.Obs.RecVersion   = Obs.RecVersion;
            info.Obs.RecNum       = Obs.RecNum;
            info.Obs.AntNum       = Obs.AntNum;
            info.Obs.AntType      = Obs.AntType;
            info.Obs.ApproxX      = Obs.ApproxX;
            info.Obs.ApproxY      = Obs.ApproxY;
            info.Obs.ApproxZ      = Obs.ApproxZ;
            info.Obs.AntSlant     = Obs.AntSlant;
            info.Obs.AntRadius    = Obs.AntRadius;
            info.Obs.AntVertOffset = Obs.AntVertOffset;
            info.Obs.AntEast      = Obs.AntEast;
            info.Obs.AntNorth     = Obs.AntNorth;
            info.Obs.Comment      = Obs.Comment;
            Obs.BegTime.CopyTo(info.Obs.BegTime, 0);
            Obs.EndTime.CopyTo(info.Obs.EndTime, 0);
            info.Obs.IncludeOptional = Obs.IncludeOptional;

            info.Nav.RunBy        = Nav.RunBy;
            info.Nav.Comment      = Nav.Comment;

            info.Met.RunBy        = Met.RunBy;
            info.Met.MarkerName   = Met.MarkerName;
            info.Met.Comment      = Met.Comment;
            info.Met.Time         = Met.Time;
            info.Met.Pr           = Met.Pr;
            info.Met.Td           = Met.Td;
            info.Met.Hr           = Met.Hr;
            info.Met.Zw           = Met.Zw;

            return info;
        }
    }

    #endregion
}
