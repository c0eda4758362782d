/*
 * Builds one export record describing an RTK vector between two survey points. It looks up the
 * start station and the vector's own end point in the project's raw data, and uses each point's
 * first feature code as its code text. Standard errors come from the covariance matrix when there
 * is one, and from a table default otherwise. Then follow the three ground deltas, fixed text
 * fields, the start time twice and both point IDs.
 */
using System;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.FeatureCoding;

namespace Brimeto.Vce.Data.BlueBook
{
	internal class VectorRecord : Record
	{
		public VectorRecord(RTKVector vector, Brimeto.Vce.Core.Components.Project project)
		{
			string fromCode = "";
			string toCode = "";
			ISurveyPoint surveyPoint = null;
			// These table defaults survive only when the vector has no variance-covariance matrix.
			double stdErrHz = DataTables.GetDouble(2);
			double stdErrUp = DataTables.GetDouble(2);
			double stdErr3D = DataTables.GetDouble(2);

			Type = (char)DataTables.GetInt(14);
			
			// The start point is found through the vector's Station, and the end point is found
			// from the vector itself.
			surveyPoint = RawDataContainer.ProvideRawDataContainer(project).RawDataAccess.FindPoint(((RDGenericObs)vector).Station);
			if (((IFeatureCodeHost)surveyPoint).FeatureCodes.Length <= 0)
			{
				fromCode = "";
			}
			else
			{
				// PadRight then Substring yields exactly the table-12 width. With a width of 8,
				// "AB" becomes "AB" plus six spaces, and "ABCDEFGHIJ" becomes "ABCDEFGH".
				fromCode = ((IFeatureCodeHost)surveyPoint).FeatureCodes[0].Code.PadRight(DataTables.GetInt(12)).Substring(0, DataTables.GetInt(12));
			}
			surveyPoint = RawDataContainer.ProvideRawDataContainer(project).RawDataAccess.FindPoint(vector);
			if (((IFeatureCodeHost)surveyPoint).FeatureCodes.Length <= 0)
			{
				toCode = "";
			}
			else
			{
				toCode = ((IFeatureCodeHost)surveyPoint).FeatureCodes[0].Code.PadRight(DataTables.GetInt(12)).Substring(0, DataTables.GetInt(12));
			}
			Fields.Add((FieldBase)new StringField("From", fromCode, DataTables.GetInt(12)));
			Fields.Add((FieldBase)new StringField("Tp", toCode, DataTables.GetInt(12)));
			if (vector.VarCovarMatrix != null)
			{
				// Each error is the square root of one diagonal variance. For example, a variance
				// of 0.0004 gives 0.02.
				stdErrHz = Math.Sqrt(((Matrix)vector.VarCovarMatrix).Get(0, 0));
				stdErrUp = Math.Sqrt(((Matrix)vector.VarCovarMatrix).Get(1, 1));
				stdErr3D = Math.Sqrt(((Matrix)vector.VarCovarMatrix).Get(2, 2));
			}
			// The deltas are written in X, Y, Z order under the Northing, Easting and Elevation
			// labels, each followed by one error field.
			Fields.Add((FieldBase)new NumericField("Northing", vector.DeltaXGround, DataTables.GetInt(15), DataTables.GetInt(12)));
			Fields.Add((FieldBase)new NumericField("StdErr Hz", stdErrHz, DataTables.GetInt(11), DataTables.GetInt(12)));
			Fields.Add((FieldBase)new NumericField("Easting", vector.DeltaYGround, DataTables.GetInt(15), DataTables.GetInt(12)));
			Fields.Add((FieldBase)new NumericField("StdErr Up", stdErrUp, DataTables.GetInt(11), DataTables.GetInt(12)));
			Fields.Add((FieldBase)new NumericField("Elevation", vector.DeltaZGround, DataTables.GetInt(15), DataTables.GetInt(12)));
			Fields.Add((FieldBase)new NumericField("StdErr 3D", stdErr3D, DataTables.GetInt(11), DataTables.GetInt(12)));
			Fields.Add((FieldBase)new StringField("V-Type", "GPS", 1));
			Fields.Add((FieldBase)new StringField("Ant Type", "Unknown", 1));
			// Both time fields take StartTimeUTC and keep only its time part.
			Fields.Add((FieldBase)new DateTimeField("StartDate", vector.StartTimeUTC, DateTimeField.dateType.TimeOnly));
			Fields.Add((FieldBase)new StringField("VRcv", "R7", 1));
			Fields.Add((FieldBase)new StringField(StringDecoder.Decode("", 61012), ((IPointIDProvider)((RDGenericObs)vector).Station).PointID.PadRight(DataTables.GetInt(12)).Substring(0, DataTables.GetInt(12)), DataTables.GetInt(12)));
			Fields.Add((FieldBase)new StringField("Ant Type", "Unknown", 1));
			Fields.Add((FieldBase)new DateTimeField("StartTime", vector.StartTimeUTC, DateTimeField.dateType.TimeOnly));
			Fields.Add((FieldBase)new StringField(StringDecoder.Decode("", 59831), "R7", 1));
			Fields.Add((FieldBase)new StringField("To", ((RDPoint)vector).PointID.PadRight(DataTables.GetInt(12)).Substring(0, DataTables.GetInt(12)), DataTables.GetInt(12)));
			Fields.Add((FieldBase)new StringField("IOD", "00000000", 2));
		}
	}
}
