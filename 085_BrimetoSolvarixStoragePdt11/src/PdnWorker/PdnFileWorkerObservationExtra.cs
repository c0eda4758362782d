/*
 * Converts observation extra-property records to and from the PDN binary stream. Each record is a
 * fixed sequence of doubles, Int32s and booleans, followed by six device fields, and reader and
 * writer must walk the fields in exactly the same order. ReadObsExtraProperty reads the six device
 * fields only when the stream's PdnVersion is V3034 or later. WriteObsExtraProperty always writes
 * them, so its output has the V3034-and-later layout. The list methods wrap the single-record
 * methods with a leading Int32 count and share no state between calls.
 */
using System;
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Pdt11.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Stateless worker: every method works only on the stream and model it is given, so one
    /// instance can be reused for any number of records.
    /// </summary>
    public class PdnFileWorkerObservationExtra
    {
        /// <summary>
        /// Builds a model by consuming fields in the order WriteObsExtraProperty emits them. Moving
        /// or retyping any single read shifts every later field and corrupts the rest of the
        /// stream.
        /// </summary>
        public ObservationExtraPropertyModel ReadObsExtraProperty(PdnBinaryReader readStream)
        {
            ObservationExtraPropertyModel observationExtraPropertyModel = new ObservationExtraPropertyModel();
            observationExtraPropertyModel.AngWt = readStream.ReadDouble();
            observationExtraPropertyModel.AveObs = readStream.ReadDouble();
            observationExtraPropertyModel.CalibLimit = readStream.ReadDouble();
            observationExtraPropertyModel.CentWt = readStream.ReadDouble();
            // CheckValOrder is the only numeric field before WeatherModel read as Int32 rather
            // than double. The writer's overload, picked from the property type, must produce the
            // same width.
            observationExtraPropertyModel.CheckValOrder = readStream.ReadInt32();
            observationExtraPropertyModel.ColError = readStream.ReadDouble();
            observationExtraPropertyModel.ConstDistWt = readStream.ReadDouble();
            // Curvature is the first of several booleans placed between the doubles. Each one must
            // stay at this exact position in the sequence.
            observationExtraPropertyModel.Curvature = readStream.ReadBoolean();
            observationExtraPropertyModel.EdmScale = readStream.ReadDouble();
            observationExtraPropertyModel.GpsSetOutLimit = readStream.ReadDouble();
            observationExtraPropertyModel.IndexCorr = readStream.ReadDouble();
            observationExtraPropertyModel.LevelConst = readStream.ReadDouble();
            observationExtraPropertyModel.LinearDistWt = readStream.ReadDouble();
            observationExtraPropertyModel.MslHt = readStream.ReadDouble();
            observationExtraPropertyModel.NeighborExponent = readStream.ReadDouble();
            observationExtraPropertyModel.OrientCheckVal = readStream.ReadDouble();
            observationExtraPropertyModel.OrientFirstFlag = readStream.ReadBoolean();
            observationExtraPropertyModel.OrientLimit = readStream.ReadDouble();
            observationExtraPropertyModel.Pres = readStream.ReadDouble();
            observationExtraPropertyModel.PrismOffset = readStream.ReadDouble();
            observationExtraPropertyModel.Radius = readStream.ReadDouble();
            observationExtraPropertyModel.Scale = readStream.ReadDouble();
            observationExtraPropertyModel.SqrDistWt = readStream.ReadDouble();
            observationExtraPropertyModel.SqrtDistWt = readStream.ReadDouble();
            observationExtraPropertyModel.StationCall = readStream.ReadBoolean();
            observationExtraPropertyModel.Temp = readStream.ReadDouble();
            observationExtraPropertyModel.TestVerLimit = readStream.ReadDouble();
            observationExtraPropertyModel.UseErrors = readStream.ReadBoolean();
            observationExtraPropertyModel.UseNeighbor = readStream.ReadBoolean();
            observationExtraPropertyModel.UseOrientLimit = readStream.ReadBoolean();
            observationExtraPropertyModel.Vaf = readStream.ReadDouble();
            observationExtraPropertyModel.Vax = readStream.ReadDouble();
            observationExtraPropertyModel.VerLimit = readStream.ReadDouble();
            observationExtraPropertyModel.Vlf = readStream.ReadDouble();
            observationExtraPropertyModel.Vlx = readStream.ReadDouble();
            observationExtraPropertyModel.Vqf = readStream.ReadDouble();
            observationExtraPropertyModel.Vqx = readStream.ReadDouble();
            observationExtraPropertyModel.CarrierWavelength = readStream.ReadDouble();
            observationExtraPropertyModel.RefractionIndex = readStream.ReadDouble();
            // WeatherModel is the last field present in every stream version.
            observationExtraPropertyModel.WeatherModel = readStream.ReadInt32();
            // Streams older than V3034 end the record here. The six device properties then keep
            // whatever defaults ObservationExtraPropertyModel gives them.
            if(readStream.PdnVersion < PdnVersion.V3034)
            {
                return observationExtraPropertyModel;
            }
            // The device ids are Int16 values and the device names are strings, interleaved as
            // terminal-station values first and GNSS values second.
            observationExtraPropertyModel.DriverIdTs = readStream.ReadInt16();
            observationExtraPropertyModel.DeviceEdmTs = readStream.ReadInt16();
            observationExtraPropertyModel.DeviceNameTs = readStream.ReadString();
            observationExtraPropertyModel.DriverIdGnss = readStream.ReadInt16();
            observationExtraPropertyModel.DeviceAntennaIdGnss = readStream.ReadInt16();
            observationExtraPropertyModel.DeviceNameGnss = readStream.ReadString();
            return observationExtraPropertyModel;
        }

        /// <summary>
        /// Writes one record in the same field order that ReadObsExtraProperty reads it.
        /// </summary>
        public void WriteObsExtraProperty(PdnBinaryWriter writeStream,
            ObservationExtraPropertyModel obsExtraPropertyModel)
        {
            // A null model is replaced by a default instance, so a full record of defaults is
            // still written. This keeps the count written by WriteObservationExtraPropertyList in
            // step with the records that follow it.
            if (obsExtraPropertyModel == null)
            {
                obsExtraPropertyModel = new ObservationExtraPropertyModel();
            }
            writeStream.Write(obsExtraPropertyModel.AngWt);
            writeStream.Write(obsExtraPropertyModel.AveObs);
            writeStream.Write(obsExtraPropertyModel.CalibLimit);
            writeStream.Write(obsExtraPropertyModel.CentWt);
            // Must stay a 32-bit write to match ReadInt32 on the read side.
            writeStream.Write(obsExtraPropertyModel.CheckValOrder);
            writeStream.Write(obsExtraPropertyModel.ColError);
            writeStream.Write(obsExtraPropertyModel.ConstDistWt);
            writeStream.Write(obsExtraPropertyModel.Curvature);
            writeStream.Write(obsExtraPropertyModel.EdmScale);
            writeStream.Write(obsExtraPropertyModel.GpsSetOutLimit);
            writeStream.Write(obsExtraPropertyModel.IndexCorr);
            writeStream.Write(obsExtraPropertyModel.LevelConst);
            writeStream.Write(obsExtraPropertyModel.LinearDistWt);
            writeStream.Write(obsExtraPropertyModel.MslHt);
            writeStream.Write(obsExtraPropertyModel.NeighborExponent);
            writeStream.Write(obsExtraPropertyModel.OrientCheckVal);
            writeStream.Write(obsExtraPropertyModel.OrientFirstFlag);
            writeStream.Write(obsExtraPropertyModel.OrientLimit);
            writeStream.Write(obsExtraPropertyModel.Pres);
            writeStream.Write(obsExtraPropertyModel.PrismOffset);
            writeStream.Write(obsExtraPropertyModel.Radius);
            writeStream.Write(obsExtraPropertyModel.Scale);
            writeStream.Write(obsExtraPropertyModel.SqrDistWt);
            writeStream.Write(obsExtraPropertyModel.SqrtDistWt);
            writeStream.Write(obsExtraPropertyModel.StationCall);
            writeStream.Write(obsExtraPropertyModel.Temp);
            writeStream.Write(obsExtraPropertyModel.TestVerLimit);
            writeStream.Write(obsExtraPropertyModel.UseErrors);
            writeStream.Write(obsExtraPropertyModel.UseNeighbor);
            writeStream.Write(obsExtraPropertyModel.UseOrientLimit);
            writeStream.Write(obsExtraPropertyModel.Vaf);
            writeStream.Write(obsExtraPropertyModel.Vax);
            writeStream.Write(obsExtraPropertyModel.VerLimit);
            writeStream.Write(obsExtraPropertyModel.Vlf);
            writeStream.Write(obsExtraPropertyModel.Vlx);
            writeStream.Write(obsExtraPropertyModel.Vqf);
            writeStream.Write(obsExtraPropertyModel.Vqx);
            writeStream.Write(obsExtraPropertyModel.CarrierWavelength);
            writeStream.Write(obsExtraPropertyModel.RefractionIndex);
            writeStream.Write(obsExtraPropertyModel.WeatherModel);
            // The device fields are written whatever the target version is. They line up with the
            // reader only when the stream is read with PdnVersion V3034 or later.
            writeStream.Write(obsExtraPropertyModel.DriverIdTs);
            writeStream.Write(obsExtraPropertyModel.DeviceEdmTs);
            writeStream.Write(obsExtraPropertyModel.DeviceNameTs);
            writeStream.Write(obsExtraPropertyModel.DriverIdGnss);
            writeStream.Write(obsExtraPropertyModel.DeviceAntennaIdGnss);
            writeStream.Write(obsExtraPropertyModel.DeviceNameGnss);
        }

        /// <summary>
        /// Reads an Int32 record count and then that many records. A count of zero or a negative
        /// count never enters the loop and yields an empty list.
        /// </summary>
        public List<ObservationExtraPropertyModel> ReadObservationExtraPropertyList(PdnBinaryReader readStream)
        {
            int nrOfObservation = readStream.ReadInt32();
            List<ObservationExtraPropertyModel>
                list = new List<ObservationExtraPropertyModel>();
            for (int i = 0; i < nrOfObservation; i++)
            {
                ObservationExtraPropertyModel
                    item = ReadObsExtraProperty(readStream);
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Writes the count followed by each record, so ReadObservationExtraPropertyList can read
        /// them back.
        /// </summary>
        public void WriteObservationExtraPropertyList(PdnBinaryWriter writeStream,
            List<ObservationExtraPropertyModel>
                observationExtraPropertyModelList)
        {
            // A null list is written as a count of 0 with no records following.
            if (observationExtraPropertyModelList == null)
            {
                observationExtraPropertyModelList = new List<ObservationExtraPropertyModel>();
            }
            writeStream.Write(observationExtraPropertyModelList.Count);
            foreach (ObservationExtraPropertyModel
                opem in observationExtraPropertyModelList
            )
            {
                // Null elements inside the list are written as default records by
                // WriteObsExtraProperty, not skipped, so the count stays accurate.
                WriteObsExtraProperty(writeStream, opem);
            }
        }
    }
}
