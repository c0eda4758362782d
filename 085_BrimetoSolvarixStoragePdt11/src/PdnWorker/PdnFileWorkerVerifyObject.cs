/*
 * Reads and writes the verify-object section of a PDN stream: an Int32 count of verify objects,
 * each holding a pin flag, a node index and a counted list of check records. Each check record
 * packs its accept mode and include flag into one byte, so the read and write sides translate
 * between that byte and the two model properties. Null lists and items are written as empty or
 * default records, so counts stay in step with the bodies. Reading catches no errors, so a short
 * stream throws to the caller.
 */
using System;
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Model.Verify;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Class to deal with the VerifyObjectList section in the PDN file
    /// </summary>
    public class PdnFileWorkerVerifyObject
    {
        /// <summary>
        /// Read verify object list from pdn file
        /// </summary>
        /// <param name="readStream">Read stream</param>
        /// <returns>Verify object model list</returns>
        public List<VerifyObjectModel> ReadVerifyObjectList(PdnBinaryReader readStream)
        {
            var verifyObjectList = new List<VerifyObjectModel>();
            // Unlike the symbol section, no exception is caught here.
            var count = readStream.ReadInt32();
            for (var loop = 0; loop < count; loop++)
            {
                var verifyObject = ReadVerifyObject(readStream);
                verifyObjectList.Add(verifyObject);
            }

            return verifyObjectList;
        }

        /// <summary>
        /// Write verify object list into pdn file
        /// </summary>
        /// <param name="writeStream">Write stream</param>
        /// <param name="verifyObjectList">Verify object model list</param>
        public void WriteVerifyObjectList(PdnBinaryWriter writeStream, List<VerifyObjectModel> verifyObjectList)
        {
            // A null list is written as a count of 0.
            if (verifyObjectList == null)
            {
                verifyObjectList = new List<VerifyObjectModel>();
            }

            writeStream.Write(verifyObjectList.Count);
            foreach (var item in verifyObjectList)
            {
                WriteVerifyObject(writeStream, item);
            }
        }

        private VerifyObjectModel ReadVerifyObject(PdnBinaryReader readStream)
        {
            return new VerifyObjectModel
            {
                IncludePin = readStream.ReadBoolean(),
                NodeIndex = readStream.ReadInt32(),
                VerifyCheckRecordModels = ReadCheckRecordModelList(readStream)
            };
        }

        private void WriteVerifyObject(PdnBinaryWriter writeStream, VerifyObjectModel verifyObject)
        {
            // A null entry is written as a default model, so the count written above still matches
            // the number of records.
            if (verifyObject == null)
            {
                verifyObject = new VerifyObjectModel();
            }

            writeStream.Write(verifyObject.IncludePin);
            writeStream.Write(verifyObject.NodeIndex);
            // The check records close each verify object.
            WriteCheckRecordModelList(writeStream, verifyObject.VerifyCheckRecordModels);
        }

        private List<VerifyCheckRecordModel> ReadCheckRecordModelList(PdnBinaryReader readStream)
        {
            var verifyCheckRecordList = new List<VerifyCheckRecordModel>();
            var count = readStream.ReadInt32();
            for (var loop = 0; loop < count; loop++)
            {
                var verifyCheckRecord = ReadCheckRecordModel(readStream);
                verifyCheckRecordList.Add(verifyCheckRecord);
            }

            return verifyCheckRecordList;
        }

        private void WriteCheckRecordModelList(PdnBinaryWriter writeStream, List<VerifyCheckRecordModel> verifyCheckRecordList)
        {
            if (verifyCheckRecordList == null)
            {
                verifyCheckRecordList = new List<VerifyCheckRecordModel>();
            }

            writeStream.Write(verifyCheckRecordList.Count);
            foreach (var item in verifyCheckRecordList)
            {
                WriteCheckRecordModel(writeStream, item);
            }
        }

        private VerifyCheckRecordModel ReadCheckRecordModel(PdnBinaryReader readStream)
        {
            var verifyCheckRecord = new VerifyCheckRecordModel();

            verifyCheckRecord.A1 = readStream.ReadInt32();
            verifyCheckRecord.A2 = readStream.ReadInt32();
            verifyCheckRecord.B = readStream.ReadInt32();
            verifyCheckRecord.C = readStream.ReadInt32();
            verifyCheckRecord.FlagType = (VerifyType)readStream.ReadInt32();

            // The mode byte carries two encodings: values 0 to 3 mean the Remove mode plus an
            // include flag, and values from 4 up are the mode itself.
            var modeByte = readStream.ReadByte();
            if (modeByte < 4)
            {
                verifyCheckRecord.Mode = VerifyAcceptMode.Remove;
                // Any non-zero byte counts as included, so 1, 2 and 3 all read as Remove with
                // Include true.
                verifyCheckRecord.Include = Convert.ToBoolean(modeByte);
            }
            else
            {
                verifyCheckRecord.Mode = (VerifyAcceptMode)modeByte;
                // For these modes Include is not stored but derived: it is true only for the two
                // select-include modes.
                verifyCheckRecord.Include = verifyCheckRecord.Mode == VerifyAcceptMode.Select_Include || verifyCheckRecord.Mode == VerifyAcceptMode.Local_Select_Include;
            }

            verifyCheckRecord.NodeIndex = readStream.ReadInt32();
            return verifyCheckRecord;
        }

        private void WriteCheckRecordModel(PdnBinaryWriter writeStream, VerifyCheckRecordModel verifyCheckRecord)
        {
            if (verifyCheckRecord == null)
            {
                verifyCheckRecord = new VerifyCheckRecordModel();
            }

            writeStream.Write(verifyCheckRecord.A1);
            writeStream.Write(verifyCheckRecord.A2);
            writeStream.Write(verifyCheckRecord.B);
            writeStream.Write(verifyCheckRecord.C);
            writeStream.Write((int)verifyCheckRecord.FlagType);
            // Remove is written as 0 or 1 from Include, and other modes write their enum value,
            // which Convert.ToByte rejects with an OverflowException outside 0 to 255. For
            // example, a record read from byte 3 is written back as 1. A non-Remove mode whose
            // value is below 4 would read back as Remove.
            var mode = verifyCheckRecord.Mode == VerifyAcceptMode.Remove ? Convert.ToByte(verifyCheckRecord.Include) : Convert.ToByte((int)verifyCheckRecord.Mode);
            writeStream.Write(mode);
            writeStream.Write(verifyCheckRecord.NodeIndex);
        }
    }
}
