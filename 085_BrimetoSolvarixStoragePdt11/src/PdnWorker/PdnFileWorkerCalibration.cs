/*
 * Converts GNSS calibration data to and from a binary stream through PdnBinaryReader and
 * PdnBinaryWriter. Each Read method takes fields in exactly the order its matching Write method
 * emits them, so any change to one side must be made on the other too, or later fields will be
 * misread. A calibration model is stored as a record count and a session number, followed by the
 * records. Each record is a calculation record, which has a check record nested inside it,
 * followed by a count-prefixed list of observation records. Write methods turn null models and
 * lists into empty ones and pad the fixed-length double lists with zeros, so the reader finds the
 * counts it expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Solvarix.Storage.Core.Model.Calibration;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
	/// <summary>
	/// Has no fields, so its methods share no state between calls.
	/// </summary>
	public class PdnFileWorkerCalibration
    {
		/// <summary>
		/// The record count comes first in the stream, even though the session number is stored
		/// before the records are read. With a count of 2, exactly two calibration records are read
		/// after the session.
		/// </summary>
		public GnssCalibrationModel ReadGnssCalibrationModel(PdnBinaryReader readStream)
        {
			GnssCalibrationModel gnssCalibrationModel = new GnssCalibrationModel();
			gnssCalibrationModel.GnssCalibrationRecordModels = new List<Storage.Core.Model.Calibration.GnssCalibrationRecordModel>();
			// A zero or negative count skips the loop and returns an empty record list instead of
			// failing.
			int cntRecords = readStream.ReadInt32();
			gnssCalibrationModel.GnssCalibrationSession = readStream.ReadInt32();

			for (int i = 0; i < cntRecords; i++)
			{
				var gnssCalibrationRecordModel = this.ReadGnssCalibrationRecordModel(readStream);

				gnssCalibrationModel.GnssCalibrationRecordModels.Add(gnssCalibrationRecordModel);
			}

			return gnssCalibrationModel;
		}

		/// <summary>
		/// A null model is written as a record count of 0 plus the default session value, so a
		/// reader still gets a valid empty model.
		/// </summary>
		public void WriteGnssCalibrationModel(PdnBinaryWriter writeStream, GnssCalibrationModel gnssCalibrationModel)
		{
			if (gnssCalibrationModel == null)
			{
				gnssCalibrationModel = new GnssCalibrationModel();
			}

			if (gnssCalibrationModel.GnssCalibrationRecordModels == null)
			{
				// This assigns the list to the caller's model, so after the call the caller sees
				// an empty list instead of null.
				gnssCalibrationModel.GnssCalibrationRecordModels = new List<GnssCalibrationRecordModel>();
			}

			// The count is written before the session number, in the order
			// ReadGnssCalibrationModel expects.
			writeStream.Write(gnssCalibrationModel.GnssCalibrationRecordModels.Count);
			writeStream.Write(gnssCalibrationModel.GnssCalibrationSession);

			foreach (var gnssCalibrationRecordModel in gnssCalibrationModel.GnssCalibrationRecordModels)
			{
				this.WriteGnssCalibrationRecordModel(writeStream, gnssCalibrationRecordModel);
			}
		}

		/// <summary>
		/// The calculation record must be read before the observation list because that is the
		/// order WriteGnssCalibrationRecordModel writes them.
		/// </summary>
		public GnssCalibrationRecordModel ReadGnssCalibrationRecordModel(PdnBinaryReader readStream)
        {
			return new GnssCalibrationRecordModel
			{
				GnssCalculationRecord = this.ReadGnssCalculationRecordModel(readStream),
				CalibrationObsRecords = this.ReadCalibrationObsRecordModelList(readStream)
			};
		}

		public void WriteGnssCalibrationRecordModel(PdnBinaryWriter writeStream, GnssCalibrationRecordModel gnssCalibrationRecordModel)
		{
			this.WriteGnssCalculationRecordModel(writeStream, gnssCalibrationRecordModel.GnssCalculationRecord);
			this.WriteCalibrationObsRecordModelList(writeStream, gnssCalibrationRecordModel.CalibrationObsRecords);
		}

		/// <summary>
		/// The order of these initializers is the on-disk layout. CheckData holds 5 values and
		/// Parameters and SdParameters hold 9 each, and the embedded check record sits between
		/// GeoidStatus and Nachbar.
		/// </summary>
		private GnssCalculationRecordModel ReadGnssCalculationRecordModel(PdnBinaryReader readStream)
		{
			return new GnssCalculationRecordModel
			{
				BaseCoordinate = readStream.ReadEarthCoordinateLla(),
				BaseLocal = readStream.ReadCoordinateXyz(),
				BasePosition = readStream.ReadInt32(),
				Calcht = readStream.ReadBoolean(),
				Centroid = readStream.ReadCoordinateXyz(),
				CheckData = readStream.ReadDoubleValueList(5),
				CalibrationType = (Core.Types.CalibrationType)readStream.ReadInt32(),
				CurrentSessionIndex = readStream.ReadInt32(),
				Exponent = readStream.ReadDouble(),
				GeoidHeightApprox = readStream.ReadDouble(),
				GeoidStatus = readStream.ReadInt32(),
				GnssCheckRecord = this.ReadGnssCheckRecordModel(readStream),
				Nachbar = readStream.ReadBoolean(),
				Name = readStream.ReadString(),
				Parameters = readStream.ReadDoubleValueList(9),
				S0 = readStream.ReadDouble(),
				SdParameters = readStream.ReadDoubleValueList(9),
				UserDefinedHeight = readStream.ReadBoolean(),
				ValidParameters = readStream.ReadBoolean()
			};
		}

		private void WriteGnssCalculationRecordModel(PdnBinaryWriter writeStream, GnssCalculationRecordModel gnssCalculationRecordModel)
		{
			// This must run before any write, because the reader takes fixed counts of 5, 9 and 9
			// values and short or null lists would shift every later field.
			this.ValidateLists(gnssCalculationRecordModel);

			writeStream.Write(gnssCalculationRecordModel.BaseCoordinate);
			writeStream.WriteCoordinateXyz(gnssCalculationRecordModel.BaseLocal);
			writeStream.Write(gnssCalculationRecordModel.BasePosition);
			writeStream.Write(gnssCalculationRecordModel.Calcht);
			writeStream.WriteCoordinateXyz(gnssCalculationRecordModel.Centroid);
			writeStream.Write(gnssCalculationRecordModel.CheckData, false, false);
			writeStream.Write((int)gnssCalculationRecordModel.CalibrationType);
			writeStream.Write(gnssCalculationRecordModel.CurrentSessionIndex);
			writeStream.Write(gnssCalculationRecordModel.Exponent);
			writeStream.Write(gnssCalculationRecordModel.GeoidHeightApprox);
			writeStream.Write(gnssCalculationRecordModel.GeoidStatus);
			// The nested check record is written in place, in the same spot where
			// ReadGnssCalculationRecordModel reads it.
			this.WriteGnssCheckRecordModel(writeStream, gnssCalculationRecordModel.GnssCheckRecord);
			writeStream.Write(gnssCalculationRecordModel.Nachbar);
			writeStream.Write(gnssCalculationRecordModel.Name);
			writeStream.Write(gnssCalculationRecordModel.Parameters, false, false);
			writeStream.Write(gnssCalculationRecordModel.S0);
			writeStream.Write(gnssCalculationRecordModel.SdParameters, false, false);
			writeStream.Write(gnssCalculationRecordModel.UserDefinedHeight);
			writeStream.Write(gnssCalculationRecordModel.ValidParameters);
		}

		/// <summary>
		/// Replaces null lists with new ones and appends zeros until each reaches its minimum
		/// length. For example, a Parameters list with 7 entries gets two zeros and ends up with 9.
		/// Lists already at or above the minimum are left as they are. The changes are made on the
		/// caller's object.
		/// </summary>
		private void ValidateLists(GnssCalculationRecordModel gnssCalculationRecordModel)
		{
			if (gnssCalculationRecordModel.CheckData == null)
			{
				gnssCalculationRecordModel.CheckData = new List<double>();
			}

			while (gnssCalculationRecordModel.CheckData.Count < 5)
			{
				gnssCalculationRecordModel.CheckData.Add(0);
			}

			if (gnssCalculationRecordModel.Parameters == null)
			{
				gnssCalculationRecordModel.Parameters = new List<double>();
			}
			
			while (gnssCalculationRecordModel.Parameters.Count < 9)
			{
				gnssCalculationRecordModel.Parameters.Add(0);
			}
			
			if (gnssCalculationRecordModel.SdParameters == null)
			{
				gnssCalculationRecordModel.SdParameters = new List<double>();
			}
			
			while (gnssCalculationRecordModel.SdParameters.Count < 9)
			{
				gnssCalculationRecordModel.SdParameters.Add(0);
			}
		}

		/// <summary>
		/// Nine fields in a fixed order, which must match WriteGnssCheckRecordModel.
		/// </summary>
		private GnssCheckRecordModel ReadGnssCheckRecordModel(PdnBinaryReader readStream)
		{
			return new GnssCheckRecordModel
			{
				ActCoordinate = readStream.ReadEarthCoordinateLla(),
				ActualCheck = readStream.ReadDouble(),
				AveBas = readStream.ReadBoolean(),
				AveOb = readStream.ReadBoolean(),
				ChkCoordinate = readStream.ReadEarthCoordinateLla(),
				HasActPos = readStream.ReadBoolean(),
				HasChkPos = readStream.ReadBoolean(),
				MaxCheck = readStream.ReadDouble(),
				StartSession = readStream.ReadInt32()
			};
		}

		private void WriteGnssCheckRecordModel(PdnBinaryWriter writeStream, GnssCheckRecordModel gnssCheckRecordModel)
		{
			// A missing check record is written with default field values, so the reader still
			// finds a complete block at this position.
			if (gnssCheckRecordModel == null)
			{
				gnssCheckRecordModel = new GnssCheckRecordModel();
			}

			writeStream.Write(gnssCheckRecordModel.ActCoordinate);
			writeStream.Write(gnssCheckRecordModel.ActualCheck);
			writeStream.Write(gnssCheckRecordModel.AveBas);
			writeStream.Write(gnssCheckRecordModel.AveOb);
			writeStream.Write(gnssCheckRecordModel.ChkCoordinate);
			writeStream.Write(gnssCheckRecordModel.HasActPos);
			writeStream.Write(gnssCheckRecordModel.HasChkPos);
			writeStream.Write(gnssCheckRecordModel.MaxCheck);
			writeStream.Write(gnssCheckRecordModel.StartSession);
		}

		/// <summary>
		/// The list is count-prefixed. A zero or negative count yields an empty list.
		/// </summary>
		private List<CalibrationObsRecordModel> ReadCalibrationObsRecordModelList(PdnBinaryReader readStream)
		{
			var calibrationObsRecordModelList = new List<CalibrationObsRecordModel>();
			var count = readStream.ReadInt32();

			for (int i = 0; i < count; i++)
			{
				var calibrationObsRecordModel = this.ReadCalibrationObsRecordModel(readStream);

				calibrationObsRecordModelList.Add(calibrationObsRecordModel);
			}

			return calibrationObsRecordModelList;
		}

		private void WriteCalibrationObsRecordModelList(PdnBinaryWriter writeStream, List<CalibrationObsRecordModel> calibrationObsRecordModelList)
		{
			// A null list is written as a count of 0, so reading it back gives an empty list, not
			// null.
			if (calibrationObsRecordModelList == null)
			{
				calibrationObsRecordModelList = new List<CalibrationObsRecordModel>();
			}

			writeStream.Write(calibrationObsRecordModelList.Count);

			foreach (var calibrationObsRecordModel in calibrationObsRecordModelList)
			{
				this.WriteCalibrationObsRecordModel(writeStream, calibrationObsRecordModel);
			}
		}

		/// <summary>
		/// The property order is the stored layout. Wgs84Quality is a fixed run of 5 doubles, and
		/// MeasuredCoordinateIndex is the last field.
		/// </summary>
		private CalibrationObsRecordModel ReadCalibrationObsRecordModel(PdnBinaryReader readStream)
		{
			return new CalibrationObsRecordModel
			{
				AdjustCoordinate = readStream.ReadCoordinateXyz(),
				AdjustCoordinateCal = readStream.ReadCoordinateXyz(),
				AntennaHeight = readStream.ReadDouble(),
				CalibratoinType = (Core.Types.CalibrationType)readStream.ReadInt32(),
				E = readStream.ReadDouble(),
				IdType = readStream.ReadInt32(),
				LocalEll = readStream.ReadEarthCoordinateLla(),
				LocalGeo = readStream.ReadCoordinateXyz(),
				Name = readStream.ReadString(),
				PlaneCoordinate = readStream.ReadCoordinateXyz(),
				PlaneCoordinateCal = readStream.ReadCoordinateXyz(),
				PlaneCoordinateIndex = readStream.ReadInt32(),
				Residual = readStream.ReadCoordinateXyz(),
				Wgs84Ell = readStream.ReadEarthCoordinateLla(),
				Wgs84Geo = readStream.ReadCoordinateXyz(),
				Wgs84Quality = readStream.ReadDoubleValueList(5),
				Wt = readStream.ReadDouble(),
				MeasuredCoordinateIndex = readStream.ReadInt32()
			};
		}

		private void WriteCalibrationObsRecordModel(PdnBinaryWriter writeStream, CalibrationObsRecordModel calibrationObsRecordModel)
		{
			writeStream.WriteCoordinateXyz(calibrationObsRecordModel.AdjustCoordinate);
			writeStream.WriteCoordinateXyz(calibrationObsRecordModel.AdjustCoordinateCal);
			writeStream.Write(calibrationObsRecordModel.AntennaHeight);
			// The enum is stored as its int value, and the reader casts it back the same way.
			writeStream.Write((int)calibrationObsRecordModel.CalibratoinType);
			writeStream.Write(calibrationObsRecordModel.E);
			writeStream.Write(calibrationObsRecordModel.IdType);
			writeStream.Write(calibrationObsRecordModel.LocalEll);
			writeStream.WriteCoordinateXyz(calibrationObsRecordModel.LocalGeo);
			writeStream.Write(calibrationObsRecordModel.Name);
			writeStream.WriteCoordinateXyz(calibrationObsRecordModel.PlaneCoordinate);
			writeStream.WriteCoordinateXyz(calibrationObsRecordModel.PlaneCoordinateCal);
			writeStream.Write(calibrationObsRecordModel.PlaneCoordinateIndex);
			writeStream.WriteCoordinateXyz(calibrationObsRecordModel.Residual);
			writeStream.Write(calibrationObsRecordModel.Wgs84Ell);
			writeStream.WriteCoordinateXyz(calibrationObsRecordModel.Wgs84Geo);

			// Wgs84Quality is normalized here, just before it is written, rather than up front. A
			// list with 3 values gets two zeros appended so the reader's fixed count of 5 lines
			// up. Like ValidateLists, this changes the caller's object.
			if (calibrationObsRecordModel.Wgs84Quality == null)
			{
				calibrationObsRecordModel.Wgs84Quality = new List<double>();
			}

			while (calibrationObsRecordModel.Wgs84Quality.Count < 5)
			{
				calibrationObsRecordModel.Wgs84Quality.Add(0);
			}

			writeStream.Write(calibrationObsRecordModel.Wgs84Quality, false, false);
			writeStream.Write(calibrationObsRecordModel.Wt);
			// This field closes the observation record. Anything added after it must also be added
			// at the end of ReadCalibrationObsRecordModel.
			writeStream.Write(calibrationObsRecordModel.MeasuredCoordinateIndex);
		}
	}
}
