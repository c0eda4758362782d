/*
 * Builds the record for one total station observation. StandardType comes from the backsight flag
 * together with the station's setup type. A round number and position quality are added when the
 * observation belongs to a round. The raw circle readings, slope distance, target height and local
 * measurement time are written next. Target coordinates and feature codes come from the point
 * found in the raw data container of _project for this observation, not from the observation
 * itself. A prism constant and a remark are added last.
 */
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.RawData;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Data.SDMS
{
    class TsObservationRecord : Record
    {
        public string PointID { get; set; }

        public TsObservationRecord(RDTSObservation tsObservation) : base(tsObservation.SerialNumber)
        {
            bool backsight = tsObservation.IsBackSight;

            // SerialNumber field is in base
            string pointID = tsObservation.PointID;
            PointID = pointID;                 // For parent/child match

            RDTSPositionType setupType = tsObservation.TSStation.SetupType;
            // A resection-one-coordinate or Helmert setup turns a backsight into the "resection"
            // type. Foresights ignore the setup type and are always "Target 3D".
            bool useHeight = (setupType == RDTSPositionType.ResectionOneCoordinate) || (setupType == RDTSPositionType.Helmert);

            if (backsight)
            {
                if (!useHeight)
                    Fields.Add(new StringField("StandardType", "First sight scanfield"));
                else
                    Fields.Add(new StringField("StandardType", "First sight scanfield resection"));
            }
            else
                Fields.Add(new StringField("StandardType", "Target 3D"));

            string ficN, ficE, ficEL;
            ficN = "Target_Northing";
            ficE = "Target_Easting";
            ficEL = "Target_Elevation";

            // Observations without a round get neither field. In a round, PositionQual is 0.0 for
            // Normal observations and 0.7 for every other observation type.
            if (tsObservation.Round != null)
            {
                Fields.Add(new NumericField("RoundNumber", tsObservation.Round.SerialNumber));
                if (tsObservation.ObservationType == RDTSObservationType.Normal)
                    Fields.Add(new NumericField("PositionQual", 0.0));
                else
                    Fields.Add(new NumericField("PositionQual", 0.7));
            }

            Fields.Add(new StringField("ItemName", tsObservation.PointID));

            // The raw horizontal and vertical circle readings are written as they are, not reduced
            // values.
            Fields.Add(new AngularField("CircleReading", tsObservation.RawHzCircleReading, this));
            Fields.Add(new AngularField("ZenithReading", tsObservation.RawVtCircleReading, this));
            Fields.Add(new LinearField("SlopeDistance", tsObservation.SlopeDistance, this));
            Fields.Add(new LinearField("TargetHeightOnly", tsObservation.TargetHeight, this));
            // The UTC time stamp is converted to the local time of the machine doing the export
            // and written as a full date and time.
            Fields.Add(new DateTimeField("MeasurementTime", ((RDPoint)tsObservation).TimeStampUTC.ToLocalTime(), DateTimeField.dateType.full));

            // This lookup supplies the point whose position and feature codes are written below.
            var point = RawDataContainer.ProvideRawDataContainer(_project).RawDataAccess.FindPoint(tsObservation);
            var position = point.Position;
            // When the position is neither 2D nor 3D, all three target coordinate fields get the
            // text "NULL".
            if (!position.Is2D && !position.Is3D)
            {
                Fields.Add(new StringField(ficN, "NULL"));
                Fields.Add(new StringField(ficE, "NULL"));
                Fields.Add(new StringField(ficEL, "NULL"));
            }
            else
            {
                position = point.Position;
                Fields.Add(new LinearField(ficN, position.Y, this));
                Fields.Add(new LinearField(ficE, position.X, this));
                Fields.Add(new LinearField(ficEL, position.Z, this));
            }

            // A NaN prism constant means none is known, so the field is left out.
            if (!double.IsNaN(tsObservation.PrismConstant))
                Fields.Add(new NumericField("PrismConstant", tsObservation.PrismConstant, _decimals));

            // FIC codes
            CodeRecord codeRecord = new CodeRecord(((IFeatureCodeHost)point).FeatureCodes);
            // An empty CodeRecord is not added to _relatedRecords.
            if (codeRecord.Fields.Count > 0)
                _relatedRecords.Add(codeRecord);
           
            // Some Fields based on point
            position = point.Position;
            // The "TargetHeightOnly" remark is added only when the point's position is neither 2D
            // nor 3D.
            if (!position.Is2D)
            {
                position = point.Position;
                if (!position.Is3D)
                    Fields.Add(new StringField("Remark", "TargetHeightOnly"));
            }
        }
    }
}
