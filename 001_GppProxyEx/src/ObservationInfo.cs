/*
 * Plain data holders for the header information that the converter reads from source files and
 * writes into its observation, navigation and meteorological outputs. AdditionalInfo groups one of
 * each; GeneralFormatConverter fills it in ScanDefaultInfo and reads it in StartAsync.
 * ObservationInfo also derives a vertical antenna height from a slant measurement, using a static
 * table of antenna radii and offsets, and Clone gives an independent copy that includes the time
 * arrays.
 */
using System;
using System.Collections.Generic;

namespace GppProxyEx
{
    /// <summary>
    /// 観測データ作成で使用する情報
    /// </summary>
    public class ObservationInfo
    {
        public string RunBy = "";
        public string MarkerName = "";
        public string MarkerNumber = "";
        public string Observer = "";
        public string Agency = "";
        public string RecNum = "";
        public string RecType = "";
        public string RecVersion = "";
        public string MarkerType = "";
        public string AntNum = "";
        public string AntType = "";
        public string Comment = "";

        public double ApproxX;
        public double ApproxY;
        public double ApproxZ;
        public float AntSlant;
        public float AntRadius;
        public float AntVertOffset;
        public float AntEast;
        public float AntNorth;

        /// <summary>
        /// These are seven-element arrays addressed by the year to msec constants below;
        /// ScanDefaultInfo assigns them from the native converter's output.
        /// </summary>
        public int[] BegTime = new int[7];
        public int[] EndTime = new int[7];
        /// <summary>
        /// IncludeOptional defaults to true; StartAsync also forces it on for OPUS output.
        /// </summary>
        public bool IncludeOptional = true;

        /// <summary>
        /// BegTime、EndTimeの要素番号
        /// </summary>
        public const int year = 0;
        public const int month = 1;
        public const int day = 2;
        public const int hour = 3;
        public const int min = 4;
        public const int sec = 5;
        public const int msec = 6;

        /// <summary>
        /// アンテナ高が斜距離で測定されたかどうか
        /// </summary>
        public bool AntMeasIsSlant
        {
            // Any nonzero AntSlant, including a negative one, marks the height as slant-measured;
            // zero means AntVertOffset is the measured vertical height.
            get { return AntSlant != 0; }
        }

        /// <summary>
        /// 測定されたアンテナ高
        /// </summary>
        public float AntMeasHeight
        {
            // Returns the value as measured: the slant distance when slant-measured, otherwise the
            // vertical offset.
            get { return AntMeasIsSlant ? AntSlant : AntVertOffset; }
        }

        /// <summary>
        /// 鉛直方向のアンテナ高
        /// </summary>
        public float AntHeight
        {
            get
            {
                // A slant distance is reduced by Pythagoras using the antenna radius, and then the
                // vertical offset is added. For SPP91564_1 (radius 0.09855, offset −0.03) and a
                // slant of 1.5: √(2.25 − 0.00971) ≈ 1.4968, and minus 0.03 this is ≈ 1.4668.
                if (AntMeasIsSlant)
                    return (float)Math.Sqrt(AntSlant * AntSlant - AntRadius * AntRadius) + AntVertOffset;
                return AntVertOffset;
            }
        }

        /// <summary>
        /// アンテナの種類から半径とオフセットを求め、斜距離によるアンテナ高を設定する
        /// </summary>
        /// <returns>アンテナの種類が登録されていたかどうか</returns>
        public bool TrySetAntennaSlantHeight(string antType, float value)
        {
            // Names are compared with ordinal, case-sensitive ==, so spaces count: "SPP89823_10
            // NONE" and the padded variant are distinct keys. The first match wins, and on a miss
            // no field changes.
            foreach (AntennaDescription desc in _antDataBase)
            {
                if (antType == desc.Name)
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
        /// This is a public static list shared by every ObservationInfo, so entries added or
        /// removed at run time affect all lookups.
        /// </summary>
        public static List<AntennaDescription> _antDataBase = new List<AntennaDescription>(new AntennaDescription[]
            {
                new AntennaDescription { Name = "SPP91564_1", Radius = 0.09855f, VertOffset = -0.03f },
                new AntennaDescription { Name = "SPP91564_2", Radius = 0.09855f, VertOffset = -0.028f },
                new AntennaDescription { Name = "SPP68410_10", Radius = 0.087f, VertOffset = -0.024f },
                new AntennaDescription { Name = "SPP68410_10     NONE", Radius = 0.087f, VertOffset = -0.024f },
                new AntennaDescription { Name = "SPP EPOCH 50", Radius = 0.087f, VertOffset = -0.024f },
                new AntennaDescription { Name = "SPP101861", Radius = 0.10169f, VertOffset = -0.0475f },
                new AntennaDescription { Name = "ASH111661", Radius = 0.0953f, VertOffset = -0.0483f },
                new AntennaDescription { Name = "ASH111660", Radius = 0.0953f, VertOffset = -0.0483f },
                new AntennaDescription { Name = "ASH802147", Radius = 0.098f, VertOffset = -0.04f },
                new AntennaDescription { Name = "PROMARK 800", Radius = 0.098f, VertOffset = -0.04f },
                new AntennaDescription { Name = "MAG990596", Radius = 0.098f, VertOffset = -0.04f },
                new AntennaDescription { Name = "ASH802129", Radius = 0.098f, VertOffset = -0.04f },
                new AntennaDescription { Name = "PROMARK 500", Radius = 0.098f, VertOffset = -0.04f },
                new AntennaDescription { Name = "PROMARK 700", Radius = 0.101f, VertOffset = -0.0314f },
                new AntennaDescription { Name = "SPP89823_10     NONE", Radius = 0.101f, VertOffset = -0.0314f },
                new AntennaDescription { Name = "SPP89823_10         ", Radius = 0.101f, VertOffset = -0.0314f },
            });

        /// <summary>
        /// アンテナの種類ごとの半径とオフセット
        /// </summary>
        public class AntennaDescription
        {
            public string Name { get; set; }
            public float Radius { get; set; }
            public float VertOffset { get; set; }

            /// <summary>
            /// The parameterless constructor lets the table above use object initialisers; the
            /// other one sets all three values at once.
            /// </summary>
            public AntennaDescription()
            { Name = ""; Radius = 0f; VertOffset = 0f; }
            public AntennaDescription(string name, float radius, float vertOffset)
            { Name = name; Radius = radius; VertOffset = vertOffset; }
        }
    }

    /// <summary>
    /// 航法作成で使用する情報
    /// </summary>
    public class NavigationInfo
    {
        public string RunBy = "";
        public string Comment = "";
    }

    /// <summary>
    /// 気象作成で使用する情報
    /// </summary>
    public class MeteoInfo
    {
        public string RunBy = "";
        public string MarkerName = "";
        public string Comment = "";
        /// <summary>
        /// Evaluated for each instance at construction: local midnight of the current day,
        /// converted to UTC.
        /// </summary>
        public DateTime Time = DateTime.Today.ToUniversalTime();
        /// <summary>
        /// These defaults are what StartAsync sends when no UserInfo is given; Zw stays 0.
        /// </summary>
        public float Pr = 1010;
        public float Td = 20;
        public float Hr = 50;
        public float Zw;
    }

    /// <summary>
    /// 観測、気象、航法で作成可能な情報
    /// </summary>
    public class AdditionalInfo
    {
        public ObservationInfo Obs = new ObservationInfo();
        public NavigationInfo Nav = new NavigationInfo();
        public MeteoInfo Met = new MeteoInfo();
        /// <summary>
        /// Copies every field of Obs, Nav and Met into a new instance. Strings are immutable and
        /// the time arrays are copied element by element into the clone's own arrays, so editing
        /// the clone never affects the source.
        /// </summary>
        public AdditionalInfo Clone()
        {
            AdditionalInfo info = new AdditionalInfo();
            info.Obs.RunBy = Obs.RunBy;
            info.Obs.MarkerName = Obs.MarkerName;
            info.Obs.MarkerNumber = Obs.MarkerNumber;
            info.Obs.Observer = Obs.Observer;
            info.Obs.Agency = Obs.Agency;
            info.Obs.RecType = Obs.RecType;
            info.Obs.RecVersion = Obs.RecVersion;
            info.Obs.MarkerType = Obs.MarkerType;
            info.Obs.RecNum = Obs.RecNum;
            info.Obs.AntNum = Obs.AntNum;
            info.Obs.AntType = Obs.AntType;
            info.Obs.ApproxX = Obs.ApproxX;
            info.Obs.ApproxY = Obs.ApproxY;
            info.Obs.ApproxZ = Obs.ApproxZ;
            info.Obs.AntSlant = Obs.AntSlant;
            info.Obs.AntRadius = Obs.AntRadius;
            info.Obs.AntVertOffset = Obs.AntVertOffset;
            info.Obs.AntEast = Obs.AntEast;
            info.Obs.AntNorth = Obs.AntNorth;
            info.Obs.Comment = Obs.Comment;
            // CopyTo writes into the clone's seven-element arrays, so it requires source arrays of
            // at most seven elements.
            Obs.BegTime.CopyTo(info.Obs.BegTime, 0);
            Obs.EndTime.CopyTo(info.Obs.EndTime, 0);
            info.Obs.IncludeOptional = Obs.IncludeOptional;
            info.Nav.RunBy = Nav.RunBy;
            info.Nav.Comment = Nav.Comment;
            info.Met.RunBy = Met.RunBy;
            info.Met.MarkerName = Met.MarkerName;
            info.Met.Comment = Met.Comment;
            info.Met.Time = Met.Time;
            info.Met.Pr = Met.Pr;
            info.Met.Td = Met.Td;
            info.Met.Hr = Met.Hr;
            info.Met.Zw = Met.Zw;
            return info;
        }
    }
}
