/*
 * Builds one export record holding the correlation terms of an RTK vector's variance-covariance
 * matrix. When the matrix exists, the lower-triangle entries (1,0), (2,0) and (2,1) become the
 * Cdxdy, Cdxdz and Cdydz fields. Each is preceded by two fixed numeric fields from DataTables, and
 * one string field closes the record.
 */
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.Data.BlueBook
{
	internal class CorrelationRecord : Record
	{
		public CorrelationRecord(RTKVector vector)
		{
			// The record type letter is the char form of constant-table entry 16.
			Type = (char)DataTables.GetInt(16);
			if (vector.VarCovarMatrix != null)
			{
				Matrix matrix = (Matrix)vector.VarCovarMatrix;
				Fields.Add((FieldBase)new NumericField(StringDecoder.Decode("", 63436), DataTables.GetDouble(3), DataTables.GetInt(17), 0));
				Fields.Add((FieldBase)new NumericField(StringDecoder.Decode("", 63540), DataTables.GetDouble(1), DataTables.GetInt(17), 0));
				// Only the lower triangle is read, because a covariance matrix is symmetric.
				Fields.Add((FieldBase)new NumericField("Cdxdy", matrix.Get(1, 0), DataTables.GetInt(18), DataTables.GetInt(19)));
				Fields.Add((FieldBase)new NumericField(StringDecoder.Decode("", 60856), DataTables.GetDouble(4), DataTables.GetInt(17), 0));
				Fields.Add((FieldBase)new NumericField(StringDecoder.Decode("", 59406), DataTables.GetDouble(1), DataTables.GetInt(17), 0));
				Fields.Add((FieldBase)new NumericField("Cdxdz", matrix.Get(2, 0), DataTables.GetInt(18), DataTables.GetInt(19)));
				Fields.Add((FieldBase)new NumericField(StringDecoder.Decode("", 59565), DataTables.GetDouble(4), DataTables.GetInt(17), 0));
				Fields.Add((FieldBase)new NumericField(StringDecoder.Decode("", 63563), DataTables.GetDouble(3), DataTables.GetInt(17), 0));
				Fields.Add((FieldBase)new NumericField("Cdydz", matrix.Get(2, 1), DataTables.GetInt(18), DataTables.GetInt(19)));
				Fields.Add((FieldBase)new StringField(StringDecoder.Decode("", 60275), StringDecoder.Decode("", 59351), DataTables.GetInt(20)));
				// Returning here keeps the fallback field below out of a record that already has
				// its correlation terms.
				return;
			}
			// Without a matrix, the record carries only this one string field, sized by table
			// entry 5 instead of 20.
			Fields.Add((FieldBase)new StringField(StringDecoder.Decode("", 60275), "20000000000000000000", DataTables.GetInt(5)));
		}
	}
}
