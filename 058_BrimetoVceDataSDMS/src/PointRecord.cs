/*
 * Builds an SDMS record from a Point. It first checks whether any geodetic coordinate on the point
 * has a fixed latitude or a fixed height, and uses that to choose the item type and the names of
 * the three coordinate fields. It then writes the item name, the position (or the text "NULL" when
 * it has neither 2D nor 3D data), the descriptions and an elevation-only remark. Feature codes
 * become a separate CodeRecord, which is kept in _relatedRecords only when it has fields.
 */
using System.Linq;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.SDMS
{
    class PointRecord : Record
    {
        public string PointID { get; set; }

        public PointRecord(Point point) : base(point.SerialNumber)
        {
            // SerialNumber field is in base
            string pointID = point.PointID;
            PointID = pointID;                 // For parent/child match

            bool geodetic2D = false;
            bool geodetic3D = false;

            // Only GeodeticCoordinate entries are checked. A fixed latitude in any one of them
            // sets geodetic2D, a fixed height sets geodetic3D, and neither flag is cleared again.
            foreach (GeodeticCoordinate gc in point.Coordinates.OfType<GeodeticCoordinate>())
            {
                if (gc.HasComponent(CoordComponentType.Latitude))
                {
                    ICoordComponent comp = gc.GetComponent(CoordComponentType.Latitude);
                    if (comp.CoordQuality == RegulatedCoordQuality.FIXED)
                        geodetic2D = true;
                }
                if (gc.HasComponent(CoordComponentType.Height))
                {
                    ICoordComponent comp = gc.GetComponent(CoordComponentType.Height);
                    if (comp.CoordQuality == RegulatedCoordQuality.FIXED)
                        geodetic3D = true;
                }
            }

            string itemType = "Point 2D";
            string ficN = "Grid_Northing";
            string ficE = "Grid_Easting";
            string ficEL = "Elevation";

            // "Point 3D" needs both flags. A fixed height without a fixed latitude keeps "Point
            // 2D" but still renames the elevation field to "Geodetic Height".
            if (geodetic2D && geodetic3D)
                itemType = "Point 3D";

            // Only the field names change; Y is still written under the north name and X under the
            // east name, so a geodetic point puts Y under "Latitude".
            if (geodetic2D)
            {
                ficN = "Latitude";
                ficE = "Longitude";
            }

            if (geodetic3D)
                ficEL = "Geodetic Height";

            Fields.Add(new StringField("ItemType", itemType));
            Fields.Add(new StringField("ItemName", point.Name));

            Brimeto.Vce.Geometry.Point3D position = point.Position;
            // A position that is neither 2D nor 3D gets the text "NULL" in all three fields
            // instead of numbers.
            if (!position.Is2D && !position.Is3D)
            {
                Fields.Add(new StringField(ficN, "NULL"));
                Fields.Add(new StringField(ficE, "NULL"));
                Fields.Add(new StringField(ficEL, "NULL"));
            }
            else
            {
                Fields.Add(new LinearField(ficN, point.Position.Y, this));
                Fields.Add(new LinearField(ficE, point.Position.X, this));
                Fields.Add(new LinearField(ficEL, point.Position.Z, this));
            }

            // FIC codes
            CodeRecord codeRecord = new CodeRecord(((IFeatureCodeHost)point).FeatureCodes);
            // An empty CodeRecord is not added, so a point without feature codes has no code
            // record.
            if (codeRecord.Fields.Count > 0)
                _relatedRecords.Add(codeRecord);

            // Description 1
            if (!string.IsNullOrEmpty(point.Description1))
                Fields.Add(new StringField("Description", point.Description1));

            // Description 2
            if (!string.IsNullOrEmpty(point.Description2))
                Fields.Add(new StringField("Description", point.Description2));

            position = point.Position;
            // This remark is added only in the neither-2D-nor-3D case, the same case that wrote
            // "NULL" coordinates above.
            if (!position.Is2D)
            {
                if(!position.Is3D)
                    Fields.Add(new StringField("Remark", "Elevation only"));
            }
        }
    }
}
