using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.GPSeismic
{
    internal static partial class FileWriter
    {
        /// <summary>
        /// These are field widths in characters for the fixed-size arrays of each record.
        /// </summary>
        private const int PointIdLength = 8;
        private const int CommentLength = 80;
        private const int UnusedLength = 52;

        /// <summary>
        /// Makes one exchange record for each selected point that has a geodetic position.
        /// </summary>
        /// <param name="project">Project</param>
        /// <param name="selection">Selected entities</param>
        private static GPSeismicExchange[] GetGPSeismicExchangeData(Project project, ICollectionOfEntities selection)
        {
            // Records follow the order of the selection. Selected entities that are not points are
            // passed over.
            var records = new List<GPSeismicExchange>();
            foreach (Point point in selection.OfType<Point>())
            {
                // Only the first geodetic coordinate that holds both latitude and longitude is
                // used. A point without one is skipped with no message.
                GeodeticCoordinate geodetic = point.Coordinates.OfType<GeodeticCoordinate>()
                    .FirstOrDefault(g => g.HasComponent(CoordComponentType.Latitude) && g.HasComponent(CoordComponentType.Longitude));
                if (geodetic == null)
                    continue;

                // A NaN height is written as 0. Any other height is narrowed to float, which keeps
                // about seven significant digits.
                double height = geodetic.Height;
                records.Add(new GPSeismicExchange
                {
                    PointId = FixedChars(point.PointID, PointIdLength),
                    dLat = geodetic.Latitude,
                    dLon = geodetic.Longitude,
                    Height = double.IsNaN(height) ? 0f : (float)height,
                    AntennaHeight = 0f,
                    nSolType = 0,
                    nGpsWeekBeg = 0,
                    dGpsSecBeg = 0,
                    nGpsWeekEnd = 0,
                    dGpsSecEnd = 0,
                    nSats = 0,
                    fPDOP = 0f,
                    HorizontalPrecision = 0f,
                    VerticalPrecision = 0f,
                    szComment = FixedChars(point.Description1, CommentLength),
                    szUnused = new char[UnusedLength]
                });
            }

            // An export with no qualifying point fails here instead of producing an empty result.
            if (records.Count == 0)
                throw new InvalidOperationException(Resources.NothingToExport);

            return records.ToArray();
        }

        /// <summary>
        /// A text cut or padded with zero characters to a fixed length.
        /// </summary>
        internal static char[] FixedChars(string text, int length)
        {
            // A new char array starts as all '\0', and that is the padding. With length 8, "AB"
            // gives 'A', 'B' and six '\0', and "ABCDEFGHIJ" gives "ABCDEFGH". Null or empty text
            // gives eight '\0'.
            var chars = new char[length];
            if (!string.IsNullOrEmpty(text))
                text.CopyTo(0, chars, 0, Math.Min(text.Length, length));
            return chars;
        }
    }
}
