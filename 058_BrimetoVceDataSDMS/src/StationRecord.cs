/*
 * Builds the record for a total station setup. The item type is always "Occupied position 3D" and
 * the item name is the station's point ID. The record holds the northing, easting and elevation
 * (or the text "NULL"), the instrument model and serial number, an optional EDM scale, the
 * instrument height, temperature and pressure, and a height-only remark.
 */
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.SDMS
{
    class StationRecord : Record
    {
        public string PointID { get; set; }

        public StationRecord(RDTotalStation totalStation) : base(totalStation.SerialNumber)
        {
            // SerialNumber field is in base
            string pointID = totalStation.PointID;
            PointID = pointID;                 // For parent/child match
            Fields.Add(new StringField("ItemType", "Occupied position 3D"));
            Fields.Add(new StringField("ItemName", totalStation.PointID));

            Brimeto.Vce.Geometry.Vector3D position = totalStation.Position;
            // When the position is neither 2D nor 3D, all three coordinate fields get the text
            // "NULL".
            if (!position.Is2D && !position.Is3D)
            {
                Fields.Add(new StringField("Northing", "NULL"));
                Fields.Add(new StringField("Easting", "NULL"));
                Fields.Add(new StringField("Elevation", "NULL"));
            }
            else
            {
                position = totalStation.Position;
                Fields.Add(new LinearField("Northing", position.Y, this));
                Fields.Add(new LinearField("Easting", position.X, this));
                Fields.Add(new LinearField("Elevation", position.Z, this));
            }

            Fields.Add(new StringField("Model", totalStation.Instrument.Model));
            Fields.Add(new StringField("Serialnumber", totalStation.Instrument.InstrumentSerialNumber));
            // EDMConstant is left out when the instrument has no EDMPrecision; when present, its
            // Scale is written.
            if (totalStation.Instrument.EDMPrecision != null)
                Fields.Add(new NumericField("EDMConstant", totalStation.Instrument.EDMPrecision.Scale));
            // InstrumentHeight is written in every case, with no check on the value.
            Fields.Add(new LinearField("InstrumentHeight", totalStation.InstrumentHeight, this));

            // AirTemperature
            if (totalStation.Temperature != double.NaN)
                Fields.Add(new NumericField("AirTemperature", totalStation.Temperature));

            // Pressure
            if (totalStation.Pressure != double.NaN)
                Fields.Add(new NumericField("Pressure", totalStation.Pressure, _decimals)); 

            position = totalStation.Position;
            // The "Height Only" remark goes only with positions that are neither 2D nor 3D. Its
            // wording differs from the point record's "Elevation only".
            if (!position.Is2D)
            {
                if (!position.Is3D)
                    Fields.Add(new StringField("Remark", "Height Only"));
            }
        }
    }
}
