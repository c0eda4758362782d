/*
 * Formats and rounds report values using the project's unit settings: linear distances, linear
 * values scaled by 1000, coordinates, elevations, areas and volumes. The constructor takes the
 * project's linear, coordinate, area and volume format properties, turns off prefix and space,
 * raises each decimal count to at least 14, and keeps them in fields that every later call formats
 * with. The AddSuffix and OutputCoordinateType setters change those stored properties in place, so
 * they affect only calls made after them. Extra decimals for a single call are added to a fresh
 * Copy() of the stored properties, leaving the fields unchanged. The Round methods parse the
 * formatted string back into a double.
 */
using System;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace GARTEBEX.UI.Reports
{
    class UnitConverter
    {
        Project m_Project;
        LinearFormatProperties m_Linear;
        string m_MillimeterFormat;
        CoordinateFormatProperties m_Coordinate;
        CoordinateFormatProperties m_Elevation;
        /// <summary>
        /// Unit found for Northing. The formatting methods use it for every coordinate type other
        /// than Elevation, Easting included.
        /// </summary>
        CoordinateUnit m_Northing;
        CoordinateUnit m_ElevationUnit;

        AreaFormatProperties m_Area;
        VolumeFormatProperties m_Volume;

        /// <summary>
        /// Decimal count stored in the properties minus 14. The constructor keeps the stored count
        /// at 14 or more, so this is never negative; a stored count of 17 gives 3.
        /// </summary>
        int m_LinearFormatNumberOfDecimals { get { return m_Linear.NumberOfDecimals - 14; } }
        int m_CoordinateFormatNumberOfDecimals { get { return m_Coordinate.NumberOfDecimals - 14; } }
        int m_ElevationFormatNumberOfDecimals { get { return m_Elevation.NumberOfDecimals - 14; } }

        public UnitConverter(Project project)
        {
            m_Project = project;

            ILinear linear1;
            linear1 = project.Units.Linear;
            m_Linear = ((LinearFormatProperties)linear1.Properties).Copy();

            m_Linear.AddPrefix = false;
            m_Linear.AddSpace = false;

            // Decimals come from the unit's own setting for its current display type and are then
            // raised to the floor of 14.
            m_Linear.NumberOfDecimals = linear1.NumberOfDecimals(project, linear1.DisplayType);
            if (m_Linear.NumberOfDecimals < 14)
            {
                m_Linear.NumberOfDecimals = 14;
            }

            // Custom numeric format with a point followed by one zero per derived linear decimal,
            // so a derived count of 3 gives ".000". With a derived count of 0 it stays empty.
            m_MillimeterFormat = "";
            if (m_LinearFormatNumberOfDecimals > 0)
            {
                m_MillimeterFormat += ".";
                for (int i = 0; i < m_LinearFormatNumberOfDecimals; i++)
                {
                    m_MillimeterFormat += "0";
                }
            }

            Coordinate coordinate1;
            coordinate1 = (Coordinate)project.Units.Coordinate;
            m_Coordinate = ((CoordinateFormatProperties)coordinate1.Properties).Copy();
            m_Coordinate.AddPrefix = false;
            m_Coordinate.AddSpace = false;
            // Northing decimals serve as the base for every coordinate type other than Elevation.
            m_Coordinate.NumberOfDecimals = coordinate1.Find(CoordinateType.Northing).NumberOfDecimals;

            if (m_Coordinate.NumberOfDecimals < 14)
            {
                m_Coordinate.NumberOfDecimals = 14;
            }

            // Elevation starts from the coordinate properties and so shares their prefix, space
            // and unit settings. Only its decimal count is then replaced with the Elevation unit's
            // own.
            m_Elevation = m_Coordinate.Copy();
            m_Northing = coordinate1.Find(CoordinateType.Northing);
            m_ElevationUnit = coordinate1.Find(CoordinateType.Elevation);


            m_Elevation.NumberOfDecimals = coordinate1.Find(CoordinateType.Elevation).NumberOfDecimals;
            if (m_Elevation.NumberOfDecimals < 14)
            {
                m_Elevation.NumberOfDecimals = 14;
            }

            IArea area;
            area = project.Units.Area;
            m_Area = ((AreaFormatProperties)area.Properties).Copy();
            m_Area.AddPrefix = false;
            m_Area.AddSpace = false;
            m_Area.NumberOfDecimals = area.NumberOfDecimals(project, area.DisplayType);
            if (m_Area.NumberOfDecimals < 14)
            {
                m_Area.NumberOfDecimals = 14;
            }

            IVolume volume;
            volume = project.Units.Volume;
            m_Volume = ((VolumeFormatProperties)volume.Properties).Copy();
            m_Volume.AddPrefix = false;
            m_Volume.AddSpace = false;
            m_Volume.NumberOfDecimals = volume.NumberOfDecimals(project, volume.DisplayType);
            if (m_Volume.NumberOfDecimals < 14)
            {
                m_Volume.NumberOfDecimals = 14;
            }
        }

        /// <summary>
        /// Write-only. Applies the same suffix choice to all five stored format properties.
        /// </summary>
        public bool AddSuffix
        {
            set
            {
                m_Linear.AddSuffix = value;
                m_Coordinate.AddSuffix = value;
                m_Elevation.AddSuffix = value;
                m_Area.AddSuffix = value;
                m_Volume.AddSuffix = value;
            }
        }

        /// <summary>
        /// Sets the output linear unit for coordinate and elevation formatting only; linear, area
        /// and volume output is left as it is.
        /// </summary>
        public LinearType OutputCoordinateType
        {
            set
            {
                m_Coordinate.OutputLinearUnits = value;
                m_Elevation.OutputLinearUnits = value;
            }
        }

        /// <summary>
        /// Rounds by formatting with ToLinearValue and parsing the text back, so the result keeps
        /// the display decimals plus any extra ones. NaN is returned without formatting.
        /// </summary>
        public double RoundDistance(double value, LinearType type = LinearType.Meter, int decimals = 0)
        {
            if (!Double.IsNaN(value))
            {
                return Double.Parse(ToLinearValue(value, type, decimals));
            }

            return double.NaN;
        }
        /// <summary>
        /// Each axis is rounded separately: X on the Northing path, Y on the Easting path (which
        /// formats with the Northing unit), and Z with the elevation properties. A NaN component
        /// stays NaN.
        /// </summary>
        public Point3D RoundCoordinate(Point3D value, int decimals = 0)
        {
            return new Point3D(
                Double.IsNaN(value.X) ? double.NaN : double.Parse(ToCoordinateValue(value.X, CoordinateType.Northing, decimals)),
                Double.IsNaN(value.Y) ? double.NaN : double.Parse(ToCoordinateValue(value.Y, CoordinateType.Easting, decimals)),
                Double.IsNaN(value.Z) ? double.NaN : double.Parse(ToCoordinateValue(value.Z, CoordinateType.Elevation, decimals))
                );
        }
        public double RoundElevation(double value, int decimals = 0)
        {
            if (!Double.IsNaN(value))
            {
                return Double.Parse(ToCoordinateValue(value, CoordinateType.Elevation, decimals));
            }
            return double.NaN;
        }

        /// <summary>
        /// The input is always read as metres and converted to type for output. Positive decimals
        /// are added to a copy of the stored properties; zero or negative decimals use the stored
        /// properties unchanged.
        /// </summary>
        public string ToLinearValue(double value, LinearType type = LinearType.Meter, int decimals = 0)
        {
            if (decimals > 0)
            {
                LinearFormatProperties linear = m_Linear.Copy();
                linear.NumberOfDecimals += decimals;

                return (m_Project.Units.Linear as Linear).Format(LinearType.Meter, value, linear, type);
            }

            return (m_Project.Units.Linear as Linear).Format(LinearType.Meter, value, m_Linear, type);
        }
        public string ToLinearMillimeterValue(double value, int decimals = 0)
        {
            if (decimals > 0)
            {
                // With a derived count of 0 and decimals 2, the format becomes ".00". A value of
                // 0.0123456 scales to 12.3456, rounds away from zero to 12.35, and prints as
                // "12.35".
                double roundedValue = Math.Round(value * 1000, m_LinearFormatNumberOfDecimals + decimals, MidpointRounding.AwayFromZero);

                string format = m_MillimeterFormat;
                if (format.Length == 0 || format[format.Length - 1] != '.')
                    format += ".";

                for (int i = 0; i < decimals; i++)
                {
                    format += "0";
                }

                return roundedValue.ToString(format);
            }

            // Without extra decimals, the scaled value is rounded to the derived count and shown
            // with the prebuilt format.
            double roundedValue1 = Math.Round(value * 1000, m_LinearFormatNumberOfDecimals, MidpointRounding.AwayFromZero);
            return roundedValue1.ToString(m_MillimeterFormat);
        }
        /// <summary>
        /// Positive decimals are added to a copy of the coordinate or elevation properties,
        /// whichever matches type.
        /// </summary>
        public string ToCoordinateValue(double value, CoordinateType type, int decimals = 0)
        {
            if (decimals > 0)
            {
                CoordinateFormatProperties properties = m_Coordinate.Copy();
                properties.NumberOfDecimals += decimals;

                if (type != CoordinateType.Elevation)
                {
                    return m_Northing.Format(properties, value);
                }
                else
                {
                    CoordinateFormatProperties elevationFormattingProperties = m_Elevation.Copy();
                    elevationFormattingProperties.NumberOfDecimals += decimals;
                    return m_ElevationUnit.Format(elevationFormattingProperties, value);
                }
            }

            if (type != CoordinateType.Elevation)
            {
                return m_Northing.Format(m_Coordinate, value);
            }
            else
            {
                return m_ElevationUnit.Format(m_Elevation, value);
            }
        }
        /// <summary>
        /// Unlike ToCoordinateValue, this sets the decimal count to the derived count (stored minus
        /// 14) plus decimals, rather than adding to the stored count. A stored count of 17 with
        /// decimals 1 requests four decimals. Decimals of zero or below are applied too.
        /// </summary>
        public string ToCoordinateMillimeterValue(double value, CoordinateType type, int decimals = 0)
        {
            if (type == CoordinateType.Elevation)
            {
                CoordinateFormatProperties properties1 = m_Elevation.Copy();
                properties1.NumberOfDecimals = m_ElevationFormatNumberOfDecimals + decimals;
                return m_ElevationUnit.Format(properties1, value);
            }

            CoordinateFormatProperties properties = m_Coordinate.Copy();
            properties.NumberOfDecimals = m_CoordinateFormatNumberOfDecimals + decimals;
            return m_Northing.Format(properties, value);
        }
        /// <summary>
        /// Area and volume format with the stored properties only and take no extra decimals.
        /// </summary>
        public string ToAreaValue(double value)
        {
            return m_Project.Units.Area.Format(value, m_Area);
        }
        public string ToVolumeValue(double value)
        {
            return m_Project.Units.Volume.Format(value, m_Volume);
        }
    }
}
