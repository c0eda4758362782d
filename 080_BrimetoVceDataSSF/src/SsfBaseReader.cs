/*
 * Reads a binary record stream from an SSF/DDF file and turns each record into calls on protected
 * virtual hooks that a derived reader overrides. Read walks the file one record at a time: each
 * record is a type word, a length word, a payload and a trailing word. BeforeRecord and
 * AfterRecord bracket every record, and ProcessRecord hands each non-user payload to a private
 * parser chosen by its type. Each parser decodes its payload from a MemoryStream into a struct or
 * an argument list and then calls the matching virtual hook, most of which do nothing here. Header
 * and data-dictionary records also fill shared state: the two versions, the reference position and
 * time, and a list of records captured up to the end of the data dictionary. Blob records are the
 * one case where a single step can consume several records, because they pull continuation records
 * straight from the file reader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Brimeto.MGISSDK.Positions;
using Brimeto.Sdk;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Import;

namespace Brimeto.Vce.Data.SSF
{
    /// <summary>
    /// Base for SSF/DDF readers, usable only through a derived class because its only constructor
    /// is protected. It owns one BinaryReader over the file for its whole life. A derived class
    /// overrides the hooks it needs and then calls Read with an import-information sink.
    /// </summary>
    internal class SsfBaseReader : IDisposable
    {
        /// <summary>
        /// Path passed to the constructor, stored as given after the existence check.
        /// </summary>
        protected string _fileName;
        /// <summary>
        /// Reader over the whole file. Read advances it record by record, and the blob parser also
        /// reads continuation records from it directly. Close sets it to null.
        /// </summary>
        protected BinaryReader _reader;

        /// <summary>
        /// Checked before each record in Read and cleared at the start of every Read. It therefore
        /// only takes effect when it is set while reading is under way, for example from a hook.
        /// </summary>
        private bool _stopReading;
        /// <summary>
        /// One-based index of the record about to be read. It starts at 1 in the constructor, grows
        /// by one only after a record has been fully processed, and is not reset between Read
        /// calls.
        /// </summary>
        protected int _recordCount;
        /// <summary>
        /// The reference longitude, latitude, height and time are filled only by the base
        /// ProcessHeader(SsfHeader). They stay 0 until a header record is processed, or for good if
        /// an override does not call the base.
        /// </summary>
        protected double _referenceLongitude;
        protected double _referenceLatitude;
        protected double _referenceHeight;
        protected double _referenceGpsTime;

        /// <summary>
        /// Import sink from the latest Read call, and null before the first one. It is used only to
        /// report an invalid glyph table.
        /// </summary>
        private IImportInformation _information;
        /// <summary>
        /// True until the first EndDD record. While it is true, every dispatched record is copied
        /// into _recordsCaptured.
        /// </summary>
        private bool _isCapturingRecords;
        /// <summary>
        /// Type code and payload of every non-user record dispatched from the start of the file up
        /// to and including the first EndDD record, in file order. A record of an unhandled type is
        /// also added, before the exception for it is raised.
        /// </summary>
        protected List<DDRecordInfo> _recordsCaptured;

        /// <summary>
        /// Station Number
        /// </summary>
        protected int _stationNumber;

        /// <summary>
        /// Version from the header record; it stays null until a header is read.
        /// </summary>
        public int? SSFVersion { get; private set; }

        /// <summary>
        /// The DDF File Version
        /// </summary>
        public int? DDFVersion { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName"></param>
        protected SsfBaseReader(string fileName)
        {
            // Records are numbered from 1, so the hooks for the first record get index 1.
            _recordCount = 1;
            // Capture is on from the start; ProcessRecord turns it off at the first EndDD record.
            _isCapturingRecords = true;

            _recordsCaptured = new List<DDRecordInfo>();
            // A missing file raises a plain Exception, not an ImportException, and this happens
            // before any stream is opened.
            if (!File.Exists(fileName))
            {
                throw new Exception(string.Format("File {0} not found", fileName));
            }

            _fileName = fileName;
            // Both versions stay null until the header and BeginDD records set them during Read.
            this.DDFVersion = this.SSFVersion = null;
            // The file stays open until Close or Dispose. The reader owns the file stream, so
            // closing the reader closes the file.
            _reader = new BinaryReader(File.OpenRead(fileName));
        }

        /// <summary>
        /// Closes the file and drops the reader. It expects the reader to be open, and Dispose does
        /// nothing after it.
        /// </summary>
        public void Close()
        {
            _reader.Close();
            _reader = null;
        }

        /// <summary>
        /// Closes the reader unless Close has already set it to null.
        /// </summary>
        public void Dispose()
        {
            if (_reader != null)
            {
                _reader.Close();
            }
        }

        /// <summary>
        /// Error which may have occured on last reading.
        /// </summary>
        public string ReadError { get; private set; }

        /// <summary>
        /// Reads the bytes from SSF/DDF file. Iterates through each bytes & invokes the respectve events for the corresponding records found.
        /// </summary>
        /// <param name="information">The ssf reader</param>
        public bool Read(IImportInformation information)
        {
            // Kept so that the glyph table parser can report errors to the caller's sink.
            _information = information;
            ushort recordLen = 0;
            byte[] recordData = null;
            _stopReading = false;
            // Cleared on every run; only the catch block below sets it.
            ReadError = string.Empty;

            // Loops until the file reader reaches the end or a hook sets StopReading. The stop
            // flag is tested only between records, so the record in progress always finishes. The
            // blob parser can move the position forward by several whole records within one step.
            while (_reader.BaseStream.Position < _reader.BaseStream.Length && !_stopReading)
            {
                SsfRecordTypes recordType = SsfRecordTypes.Unknown;
                try
                {
                    // The first word packs a user flag into the top bit and the record type into
                    // the low 15 bits. For example, 0x8005 is a user record of type 5, while
                    // 0x0005 is the same type and does get parsed.
                    var fieldSize = _reader.ReadUInt16();
                    bool isUserType = (fieldSize & 0x8000) > 0;
                    recordType = (SsfRecordTypes)(fieldSize & 0x7FFF);
                    // The length counts the payload plus two bytes. A length of 10 therefore gives
                    // 8 payload bytes, and the record takes 2 + 2 + 8 + 2 = 14 bytes on disk. A
                    // length below 2 passes a negative count to ReadBytes, which throws, and the
                    // catch block turns that into an ImportException.
                    recordLen = _reader.ReadUInt16();
                    // At the end of the file ReadBytes returns fewer bytes without throwing, but
                    // the following ReadUInt16 throws EndOfStreamException. A record cut off
                    // before its trailing word therefore fails the whole read.
                    recordData = _reader.ReadBytes(recordLen - 2);
                    // Trailing word of each record, skipped without being checked.
                    _reader.ReadUInt16();

                    // BeforeRecord and AfterRecord also run for user records. Only the payload
                    // dispatch is skipped for them, so user records are neither parsed nor
                    // captured.
                    BeforeRecord(_recordCount, recordType);
                    if (!isUserType)
                    {
                        ProcessRecord(recordType, recordData);
                    }
                    // The index is saved before the increment, so AfterRecord sees the same number
                    // BeforeRecord did. Any code reached from that hook that reads _recordCount
                    // already sees the next index.
                    var index = _recordCount;
                    _recordCount += 1;
                    AfterRecord(index, recordType);
                }
                catch (Exception exc)
                {
                    /* Record the index + type along with the error that occurred. */
                    string recordingReadError = Resources.SsfBaseReader_ReadError;
                    // Any exception, whether from parsing or from an override, is reported with
                    // the current one-based index and the record type. The counter grows only on
                    // success, so the index names the failing record. The type is Unknown if the
                    // first word itself could not be read.
                    ReadError = string.Format(recordingReadError, _recordCount, recordType, exc.Message);

                    // The original exception is kept as the inner exception and reading ends.
                    // AfterReading is not called when a record fails.
                    throw new ImportException(ReadError, exc);
                }
            }

            // Passes _recordCount - 1, the number of records finished since construction, so a
            // first run over a file of 12 records passes 12. Records consumed as blob
            // continuations are not included in this count.
            AfterReading(_recordCount - 1);

            // Returns true on every path that does not throw, including a stop requested by a
            // hook.
            return true;
        }

        /// <summary>
        /// Setting this to true during Read ends the loop after the current record, and
        /// AfterReading still runs.
        /// </summary>
        public bool StopReading
        {
            get { return _stopReading; }
            set { _stopReading = value; }
        }

        #region ProcessRecord

        /// <summary>
        /// Dispatches one non-user payload by its type. Capture comes first, so the EndDD record
        /// itself and any record of an unhandled type are both stored in _recordsCaptured.
        /// </summary>
        private void ProcessRecord(SsfRecordTypes recordType, byte[] data)
        {
            if (_isCapturingRecords)
            {
                _recordsCaptured.Add(new DDRecordInfo((ushort)recordType, data));
            }

            switch (recordType)
            {
                case SsfRecordTypes.Header:
                    ProcessHeader(data);
                    break;
                case SsfRecordTypes.BeginDD:
                    ProcessBeginDD(data);
                    break;
                case SsfRecordTypes.CollectorConfig1_09:
                    ProcessCollectorConfig(data);
                    break;
                case SsfRecordTypes.UnicodeCollectorConfig:
                    ProcessUnicodeCollectorConfig(data);
                    break;
                case SsfRecordTypes.UnicodeReceiverConfig:
                    ProcessReceiverConfig(data);
                    break;
                case SsfRecordTypes.UnicodeSurveyStation:
                    ProcessSurveyStation(data);
                    break;
                case SsfRecordTypes.EndDD:
                    ProcessEndDD(data);
                    // Capture stops after the first EndDD, which has already been stored. Later
                    // EndDD records are still dispatched but not captured.
                    _isCapturingRecords = false;
                    break;
                case SsfRecordTypes.DictionaryEntry:
                    ProcessDictionaryEntry(data);
                    break;
                case SsfRecordTypes.DataDescriptionFormat:
                    ProcessDDFormat(data);
                    break;
                case SsfRecordTypes.DataDescriptionCondition:
                    ProcessDDCondition(data);
                    break;
                case SsfRecordTypes.FeatureDefaults:
                    ProcessFeatureDefaults(data);
                    break;
                case SsfRecordTypes.Symbol:
                    ProcessDDSymbol(data);
                    break;
                // Parsing a blob may read further records directly from the file reader.
                case SsfRecordTypes.Blob:
                    ProcessBlob(data);
                    break;
                case SsfRecordTypes.BeginFeature:
                    ProcessBeginFeature(data);
                    break;
                case SsfRecordTypes.EndFeature:
                    ProcessEndFeature(data);
                    break;
                case SsfRecordTypes.Attribute:
                    ProcessAttribute(data);
                    break;
                case SsfRecordTypes.StringW:
                    ProcessStringWData(data);
                    break;
                case SsfRecordTypes.BeginVertex:
                    ProcessBeginVertex(data);
                    break;
                case SsfRecordTypes.EndVertex:
                    ProcessEndVertex(data);
                    break;
                case SsfRecordTypes.BeginMeasurementPoint:
                    ProcessBeginMeasurementPoint(data);
                    break;
                case SsfRecordTypes.EndMeasurementPoint:
                    ProcessEndMeasurementPoint(data);
                    break;
                case SsfRecordTypes.Offset:
                    ProcessOffsetData(data);
                    break;
                case SsfRecordTypes.LongOffset:
                    ProcessLongOffsetData(data);
                    break;
                case SsfRecordTypes.StringEvent:
                    ProcessStringData(data);
                    break;
                case SsfRecordTypes.Numeric:
                    ProcessNumericData(data);
                    break;
                case SsfRecordTypes.TimeTag:
                    ProcessTimeTag(data);
                    break;
                case SsfRecordTypes.ODTime:
                    ProcessODTime(data);
                    break;
                case SsfRecordTypes.ODPrn:
                    ProcessODPrn(data);
                    break;
                case SsfRecordTypes.DopData:
                    ProcessDopData(data);
                    break;
                case SsfRecordTypes.PseudcodeRangeHeader:
                    ProcessPseudorangeHeader(data);
                    break;
                case SsfRecordTypes.PseudorangeDataOct:
                    ProcessPseudorangeData(data);
                    break;
                case SsfRecordTypes.PositionSigmaInfo:
                    ProcessPositionSigmaInfo(data);
                    break;
                case SsfRecordTypes.PositionDeltaF:
                    ProcessPositionDeltaF(data);
                    break;
                case SsfRecordTypes.IonoData:
                    ProcessIonoData(data);
                    break;
                case SsfRecordTypes.Iode:
                    ProcessIode(data);
                    break;
                case SsfRecordTypes.Nav:
                    ProcessNav(data);
                    break;
                case SsfRecordTypes.LongStatistics:
                    ProcessLongStatistics(data);
                    break;
                case SsfRecordTypes.DAT34:
                    ProcessDAT34Data(data);
                    break;
                case SsfRecordTypes.DAT21:
                    ProcessDAT21Data(data);
                    break;
                case SsfRecordTypes.DAT28:
                // Both DAT28 codes share one parser and one hook.
                case SsfRecordTypes.DAT28Legacy:
                    ProcessDAT28Data(data);
                    break;
                case SsfRecordTypes.DAT27:
                    ProcessDAT27Data(data);
                    break;
                case SsfRecordTypes.PhaseDataHeader:
                    ProcessCarrierPhaseHeaderData(data);
                    break;
                case SsfRecordTypes.PhaseData:
                    ProcessCarrierPhaseDataRecord(data);
                    break;
                case SsfRecordTypes.PhaseDataL2:
                    ProcessCarrierL2PhaseData(data);
                    break;
                case SsfRecordTypes.BeginGroup:
                case SsfRecordTypes.EndGroup:
                // These markers are captured like other records, but their payloads reach no hook.
                case SsfRecordTypes.Checkpoint:
                    //Nothing to process here.
                    break;
                default:
                    // Any type without a case fails the whole import through the catch in Read,
                    // after the record has been captured.
                    throw new Exception(string.Format("Note: Record type: {0} is not handled/unknown record type", recordType));
            }
        }

        /// <summary>
        /// Decodes the fixed-layout header in this order: version, source, a 21-byte label, start
        /// and end times, week and time of week, reference latitude, longitude and ellipsoidal
        /// height, record number, post-processing flags and authorization codes. Unnamed fields
        /// between them are read and dropped. SSFVersion is set before the virtual hook runs, so
        /// overrides can read it.
        /// </summary>
        private void ProcessHeader(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                SsfHeader header = default(SsfHeader);
                short version = binaryReader.ReadInt16();
                header.Version = version;
                SSFVersion = version;
                header.Source = binaryReader.ReadInt16();
                // Fixed-width text field; ConvertToString keeps only the bytes before the first
                // zero.
                header.Label = ConvertToString(binaryReader.ReadBytes(21));
                header.StartTime = binaryReader.ReadInt32();
                header.EndTime = binaryReader.ReadInt32();
                binaryReader.ReadUInt16();
                header.WeekNumber = binaryReader.ReadInt16();
                header.TimeOfWeek = binaryReader.ReadDouble();
                header.ReferenceLatitude = binaryReader.ReadDouble();
                header.ReferenceLongitude = binaryReader.ReadDouble();
                header.ReferenceHeightAboveEllipsoid = binaryReader.ReadDouble();
                binaryReader.ReadInt32();
                header.RecordNumber = binaryReader.ReadInt32();
                binaryReader.ReadUInt32();
                binaryReader.ReadByte();
                // Bit 0 sets AllowHaggisPostprocessing and bit 1 sets
                // AllowCentimeterPostprocessing. Flags 3 set both, and flags 2 set only the
                // centimeter one.
                byte postprocessingFlags = binaryReader.ReadByte();
                header.AllowHaggisPostprocessing = (postprocessingFlags & 1) > 0;
                header.AllowCentimeterPostprocessing = (postprocessingFlags & 2) > 0;
                header.HaggisAuthorizationCode = binaryReader.ReadInt32();
                header.CentimeterAuthorizationCode = binaryReader.ReadInt32();
                binaryReader.ReadBytes(16);

                // Only the SsfHeader overload stores the reference values and the centimeter flag
                // on this reader.
                ProcessHeader(header);
            }
        }

        /// <summary>
        /// Only the version word is kept, as DDFVersion; the remaining fields are read and dropped.
        /// A payload shorter than the fixed layout makes the UInt32 reads throw, after DDFVersion
        /// has already been set.
        /// </summary>
        private void ProcessBeginDD(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                ushort version = binaryReader.ReadUInt16();
                DDFVersion = version;
                ConvertToString(binaryReader.ReadBytes(18));
                binaryReader.ReadUInt32();
                ConvertToString(binaryReader.ReadBytes(26));
                binaryReader.ReadUInt32();
                binaryReader.ReadByte();
                binaryReader.ReadByte();
                binaryReader.ReadByte();
                binaryReader.ReadByte();

                ProcessBeginDD();
            }
        }

        /// <summary>
        /// Reads the collector configuration byte by byte, including a 4-byte I/O options block and
        /// a 4-byte reserved block, then hands the result to the hook. The field order follows the
        /// record layout, so each read must stay in place for the reads after it to land on the
        /// right bytes.
        /// </summary>
        private void ProcessCollectorConfig(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                CollectorConfiguration config = default(CollectorConfiguration);
                config.StructVersion = binaryReader.ReadUInt16();
                config.Version.Major = binaryReader.ReadByte();
                config.Version.Minor = binaryReader.ReadByte();
                config.Version.Month = binaryReader.ReadByte();
                config.Version.Day = binaryReader.ReadByte();
                config.Version.Year = binaryReader.ReadByte();
                config.Version.Id = binaryReader.ReadByte();
                config.UtcOffset = binaryReader.ReadByte();
                config.HeadHeath = binaryReader.ReadByte();
                config.ElevationMask = binaryReader.ReadByte();
                config.SnrMask = binaryReader.ReadByte();
                config.PdopMask = binaryReader.ReadByte();
                config.PdopSwitch = binaryReader.ReadByte();
                config.PositionMode = binaryReader.ReadByte();
                config.Dynamics = binaryReader.ReadByte();
                config.PositionMode = binaryReader.ReadByte();
                config.VelInt = binaryReader.ReadByte();
                config.RawInt = binaryReader.ReadByte();
                config.SyncedInt = binaryReader.ReadByte();
                config.ClkInt = binaryReader.ReadByte();
                config.RtcmInt = binaryReader.ReadByte();
                config.RtcmOut = binaryReader.ReadByte();
                config.TimeUnit = binaryReader.ReadByte();
                config.IoOptions = binaryReader.ReadBytes(4);
                config.PhaseProccessingMode = binaryReader.ReadByte();
                config.Edition = binaryReader.ReadByte();
                config.HdopMask = binaryReader.ReadByte();
                config.Flags = binaryReader.ReadByte();
                config.FutureUse = binaryReader.ReadBytes(4);

                ProcessCollectorConfiguration(config);
            }
        }

        /// <summary>
        /// Reads the receiver configuration: ten version bytes, a six-byte serial field, the config
        /// version word and twelve single-byte settings, 30 bytes in all. After those come as many
        /// 16-bit pseudorange offsets as the rest of the payload holds.
        /// </summary>
        private void ProcessReceiverConfig(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                ReceiverConfiguration config = default(ReceiverConfiguration);
                config.Version.NavProcessorMajorVer = binaryReader.ReadByte();
                config.Version.NavProcessorMinorVer = binaryReader.ReadByte();
                config.Version.NavProcessorMonth = binaryReader.ReadByte();
                config.Version.NavProcessorDay = binaryReader.ReadByte();
                config.Version.NavProcessorYear = binaryReader.ReadByte();
                config.Version.SignalProcessorMajorVer = binaryReader.ReadByte();
                config.Version.SignalProcessorMinorVer = binaryReader.ReadByte();
                config.Version.SignalProcessorMonth = binaryReader.ReadByte();
                config.Version.SignalProcessorDay = binaryReader.ReadByte();
                config.Version.SignalProcessorYear = binaryReader.ReadByte();
                // All six serial bytes are read to keep the layout aligned, but only the first
                // five are converted, giving ten decimal digits in stored byte order.
                byte[] serialBytes = binaryReader.ReadBytes(6);
                byte[] serialDigits = new byte[5];
                Buffer.BlockCopy(serialBytes, 0, serialDigits, 0, 5);
                // False selects stored byte order, so bytes 0x12 and 0x34 become "1234".
                config.SerialNumber = ConvertToBinaryCodedDecimal(false, serialDigits);
                config.ConfigVersion = binaryReader.ReadUInt16();
                config.MachineId = binaryReader.ReadByte();
                config.ConfigLength = binaryReader.ReadByte();
                config.UserChannels = binaryReader.ReadByte();
                config.RtcmIn = binaryReader.ReadByte();
                config.RtcmOut = binaryReader.ReadByte();
                config.FastRam = binaryReader.ReadByte();
                config.SyncedOut = binaryReader.ReadByte();
                config.SmoothMode = binaryReader.ReadByte();
                config.NmeaOut = binaryReader.ReadByte();
                config.PpsOut = binaryReader.ReadByte();
                config.BaseStation = binaryReader.ReadByte();
                config.PrOScale = binaryReader.ReadByte();

                // Offsets fill the payload after the 30 fixed bytes. A 40-byte payload gives (40 -
                // 30) / 2 = 5 offsets, and an odd trailing byte is ignored.
                int offsetCount = (data.GetLength(0) - 30) / 2;
                config.PrOffset = new ushort[offsetCount];
                for (int index = 0; index < offsetCount; index += 1)
                {
                    config.PrOffset[index] = binaryReader.ReadUInt16();
                }

                ProcessReceiverConfig(config);
            }
        }

        /// <summary>
        /// Unicode collector configuration records are accepted and captured, but their payload is
        /// ignored and no hook is called.
        /// </summary>
        private void ProcessUnicodeCollectorConfig(byte[] data)
        {
        }

        /// <summary>
        /// Reads an 8-byte antenna height as text, a 2-byte antenna type as text, a height code
        /// byte and a reserved byte. The height stays text; no number is parsed from it.
        /// </summary>
        private void ProcessSurveyStation(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                SurveyStation station = default(SurveyStation);
                station.AntennaHeight = ConvertToString(binaryReader.ReadBytes(8));
                station.AntennaType = ConvertToString(binaryReader.ReadBytes(2));
                byte[] heightCode = binaryReader.ReadBytes(1);
                station.HeightCode = heightCode[0];
                station.Reserved = binaryReader.ReadByte();

                ProcessSurveyStation(station);
            }
        }

        /// <summary>
        /// The EndDD payload is ignored; capture is switched off in ProcessRecord, not here.
        /// </summary>
        private void ProcessEndDD(byte[] data)
        {
            ProcessEndDD();
        }

        /// <summary>
        /// Decodes a data dictionary entry. The fields are a 4-byte id, a 60-byte name block, a
        /// use-for byte, flags, an owner id, a format record count and the first format record id.
        /// The name block is read as raw bytes first and parsed only once the flags and type are
        /// known, because its layout depends on them.
        /// </summary>
        private void ProcessDictionaryEntry(byte[] data)
        {
            var binaryReader = new BinaryReader(new MemoryStream(data));

            DictionaryItem item = default(DictionaryItem);
            item.IdCode = ConvertToString(binaryReader.ReadBytes(4));
            byte[] names = binaryReader.ReadBytes(60);
            byte useFor = binaryReader.ReadByte();
            // Use-for bits are tested in priority order: 32 for feature, then 64 for attribute,
            // then 128 for value. If none of them is set, the entry fails the import.
            if ((useFor & 32) > 0)
            {
                item.UseFor = DictionaryItemType.Feature;
                // The geometry bits are tested in turn, so a later set bit overrides an earlier
                // one. For example, 0x23 (feature, with bits 1 and 2 set) ends up as Line. With no
                // geometry bit set, the field keeps its default.
                if ((useFor & 1) > 0)
                {
                    item.GeometryType = SsfGeometryType.Point;
                }
                if ((useFor & 2) > 0)
                {
                    item.GeometryType = SsfGeometryType.Line;
                }
                if ((useFor & 4) > 0)
                {
                    item.GeometryType = SsfGeometryType.Area;
                }
            }
            else if ((useFor & 64) > 0)
            {
                item.UseFor = DictionaryItemType.Attribute;
            }
            else if ((useFor & 128) > 0)
            {
                item.UseFor = DictionaryItemType.Value;
            }
            else
            {
                throw new Exception("Unknown dictionary entry type");
            }

            byte flags = binaryReader.ReadByte();
            item.OwnerId = ConvertToString(binaryReader.ReadBytes(4));
            binaryReader.ReadByte();
            item.NumberOfFormatRecords = binaryReader.ReadByte();
            item.FormatRecordId = binaryReader.ReadUInt16();

            // The 60-byte name block gets its own reader now that the type and flags are known.
            binaryReader = new BinaryReader(new MemoryStream(names));
            // Flag bit 0 on a value entry selects the long layout of 40 + 10 + 10 bytes. Every
            // other entry uses 18 + 8 + 8 bytes plus a 26-byte alias slot, so both layouts fill
            // the same 60 bytes.
            if ((flags & 1) > 0 && item.UseFor == DictionaryItemType.Value)
            {
                item.Name = ConvertToString(binaryReader.ReadBytes(40));
                item.UserCode_1 = ConvertToString(binaryReader.ReadBytes(10));
                item.UserCode_2 = ConvertToString(binaryReader.ReadBytes(10));
            }
            else
            {
                item.Name = ConvertToString(binaryReader.ReadBytes(18));
                item.UserCode_1 = ConvertToString(binaryReader.ReadBytes(8));
                item.UserCode_2 = ConvertToString(binaryReader.ReadBytes(8));
                // On non-value entries the same flag bit marks an alias. The alias bytes are
                // always read so the layout stays fixed, but the alias is stored only when the
                // flag is set.
                item.HasAlias = (flags & 1) > 0 && item.UseFor != DictionaryItemType.Value;
                string alias = ConvertToString(binaryReader.ReadBytes(26));
                if (item.HasAlias)
                {
                    item.Alias = alias;
                }
            }

            ProcessDDData(item);
        }

        /// <summary>
        /// Decodes an attribute format: a skipped word, a flag byte, the attribute type, an update
        /// flag word, then a tail whose layout depends on the type. For types without a case, the
        /// remaining fields keep their defaults.
        /// </summary>
        private void ProcessDDFormat(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                binaryReader.ReadUInt16();
                byte flags = binaryReader.ReadByte();
                DDFormat format = default(DDFormat);
                format.IsVisibleOnCreate = (flags & 1) > 0;
                format.IsEditableOnCreate = (flags & 2) > 0;
                format.IsNullableOnCreate = (flags & 8) > 0;
                format.AutoIncrement = (flags & 16) > 0;
                format.Filename = (flags & 32) > 0;
                format.IsEditableOnUpdate = (flags & 64) > 0;
                format.IsNullableOnUpdate = (flags & 128) > 0;
                byte type = binaryReader.ReadByte();
                format.Type = (SsfAttributeTypes)type;
                ushort updateFlags = binaryReader.ReadUInt16();
                format.IsVisibleOnUpdate = (updateFlags & 1) > 0;

                switch (format.Type)
                {
                    case SsfAttributeTypes.Numeric:
                        format.MaximumNumericValue = binaryReader.ReadDouble();
                        format.MinimumNumericValue = binaryReader.ReadDouble();
                        format.DefaultNumericValue = binaryReader.ReadDouble();
                        format.DecimalPlaces = binaryReader.ReadUInt16();
                        format.Units = binaryReader.ReadUInt16();
                        format.OutputLength = binaryReader.ReadUInt16();
                        format.Increment = 0.0;
                        // The fixed part of a numeric format is 2 + 1 + 1 + 2 + 3 × 8 + 3 × 2 = 36
                        // bytes. The optional increment double is therefore read only when the
                        // payload is longer than that: a 44-byte payload carries it, while a
                        // 36-byte one gives 0.0.
                        if (data.GetLength(0) > 36)
                        {
                            format.Increment = binaryReader.ReadDouble();
                        }
                        break;
                    case SsfAttributeTypes.Text:
                        format.MaximumStringLength = binaryReader.ReadUInt16();
                        // Text formats store the increment as a signed 16-bit value, which is
                        // widened into the double field.
                        format.Increment = binaryReader.ReadInt16();
                        // The text default sits in a 33-byte zero-terminated field.
                        format.StringDefaultValue = ConvertToString(binaryReader.ReadBytes(33));
                        break;
                    case SsfAttributeTypes.Menu:
                        format.MenuDefaultValue = binaryReader.ReadUInt16();
                        break;
                    case SsfAttributeTypes.Time:
                        ushort timeFlags = binaryReader.ReadUInt16();
                        // Time flags use bit 1 for auto-create, bit 2 for 24-hour display and bit
                        // 4 for auto-update. Dates use the same bits 1 and 4 and are followed by a
                        // format code word.
                        format.AutoGenerateOnCreation = (timeFlags & 1) > 0;
                        format.Time24HourFormat = (timeFlags & 2) > 0;
                        format.AutoGenerateOnUpdate = (timeFlags & 4) > 0;
                        break;
                    case SsfAttributeTypes.Date:
                        ushort dateFlags = binaryReader.ReadUInt16();
                        format.AutoGenerateOnCreation = (dateFlags & 1) > 0;
                        format.AutoGenerateOnUpdate = (dateFlags & 4) > 0;
                        format.DateFormat = (DateFormatType)binaryReader.ReadUInt16();
                        break;
                    case SsfAttributeTypes.Feature:
                        format.SubFeatureId = ConvertToString(binaryReader.ReadBytes(4));
                        break;
                }

                ProcessDDFormat(format);
            }
        }

        /// <summary>
        /// The raw-reader override gets the payload first and can return true to skip the built-in
        /// parse. If it returns false after reading, parsing continues from wherever it left the
        /// reader, so an override that only inspects the payload must leave the position at 0.
        /// </summary>
        private void ProcessDDCondition(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                if (ProcessDDCondition(binaryReader))
                {
                    return;
                }

                DDCondition condition = new DDCondition();
                condition.OwnerID = ConvertToString(binaryReader.ReadBytes(4));
                ushort flags = binaryReader.ReadUInt16();
                // Nine flag bits, 1 through 256, each map to one boolean; higher bits are ignored.
                condition.IsVisibleOnCreate = (flags & 1) > 0;
                condition.IsEditableOnCreate = (flags & 2) > 0;
                condition.IsNullableOnCreate = (flags & 4) > 0;
                condition.IsVisibleOnUpdate = (flags & 8) > 0;
                condition.IsEditableOnUpdate = (flags & 16) > 0;
                condition.IsNullableOnUpdate = (flags & 32) > 0;
                condition.IsAssignableOnCreate = (flags & 64) > 0;
                condition.IsConditionEnabled = (flags & 128) > 0;
                condition.IsAssignableOnUpdate = (flags & 256) > 0;
                // The operator byte is cast straight to ConditionOperator, so a value with no enum
                // member passes through unchanged.
                condition.Operator = (ConditionOperator)binaryReader.ReadByte();
                condition.TestAttributeID = ConvertToString(binaryReader.ReadBytes(4));
                // The test value and the result value each come as a number, a 31-byte text and a
                // 4-byte menu id. All of them are read whatever the operator is.
                condition.TestNumber = binaryReader.ReadDouble();
                condition.TestString = ConvertToString(binaryReader.ReadBytes(31));
                condition.TestMenuID = ConvertToString(binaryReader.ReadBytes(4));
                condition.ValueNumber = binaryReader.ReadDouble();
                condition.ValueString = ConvertToString(binaryReader.ReadBytes(31));
                condition.ValueMenuID = ConvertToString(binaryReader.ReadBytes(4));

                ProcessDDCondition(condition);
            }
        }

        /// <summary>
        /// As with conditions, the raw-reader override runs first and can take over the whole
        /// record by returning true.
        /// </summary>
        private void ProcessFeatureDefaults(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                if (ProcessFeatureDefaults(binaryReader))
                {
                    return;
                }

                FeatureDefaults defaults = default(FeatureDefaults);
                defaults.StructureVersion = binaryReader.ReadUInt16();
                defaults.OwnerID = ConvertToString(binaryReader.ReadBytes(4));
                defaults.HorizontalOffset = binaryReader.ReadDouble();
                defaults.VerticalOffset = binaryReader.ReadDouble();
                defaults.LoggingInterval = binaryReader.ReadDouble();
                defaults.IntervalDisplayUnits = binaryReader.ReadByte();
                defaults.Accuracy = binaryReader.ReadByte();
                defaults.OffsetAzimuthType = binaryReader.ReadInt16();
                defaults.PointOffsetBearing = binaryReader.ReadDouble();
                defaults.PointMinimumPositions = binaryReader.ReadUInt16();
                defaults.QuickmarkHorizontalOffset = binaryReader.ReadDouble();
                defaults.QuickmarkVerticalOffset = binaryReader.ReadDouble();
                // Version 2 and later carry two 4-byte labels and 24 reserved bytes, while older
                // versions have 32 reserved bytes. The record length is therefore the same either
                // way.
                if (defaults.StructureVersion >= 2)
                {
                    defaults.FirstLabel = ConvertToString(binaryReader.ReadBytes(4));
                    defaults.SecondLabel = ConvertToString(binaryReader.ReadBytes(4));
                    binaryReader.ReadBytes(24);
                }
                else
                {
                    binaryReader.ReadBytes(32);
                }

                ProcessFeatureDefaults(defaults);
            }
        }

        /// <summary>
        /// Reads the symbol header: a flag byte, a color byte, a 4-byte symbol name and a point
        /// count, with unnamed fields skipped between them. Size, style and glyph name are present
        /// only when the point count is above 0.
        /// </summary>
        private void ProcessDDSymbol(byte[] data)
        {
            using (var memoryStream = new MemoryStream(data))
            {
                var reader = new BinaryReader(memoryStream);

                if (ProcessDDSymbol(reader))
                {
                    return;
                }

                byte symbolFlags = reader.ReadByte();
                reader.ReadByte();
                reader.ReadBytes(4);
                reader.ReadByte();
                byte symbolColor = reader.ReadByte();
                byte[] symbolName = reader.ReadBytes(4);
                reader.ReadByte();
                reader.ReadByte();
                reader.ReadBytes(4);
                reader.ReadByte();
                reader.ReadByte();
                reader.ReadBytes(4);
                ushort numPts = reader.ReadUInt16();
                reader.ReadUInt32();
                ushort symbolSize = 0;
                byte symbolStyle = 0;
                byte[] glyphName = null;
                if (numPts > 0)
                {
                    symbolSize = reader.ReadUInt16();
                    reader.ReadByte();
                    symbolStyle = reader.ReadByte();
                    reader.ReadByte();
                    reader.ReadByte();
                    glyphName = reader.ReadBytes(4);
                }
                // Flag bit 0 selects the glyph name instead of the symbol name. With that bit set
                // and a point count of 0, the hook receives null for the name. Size and style are
                // 0 whenever there are no points.
                ProcessDDSymbol((symbolFlags & 1) != 0 ? glyphName : symbolName, symbolColor, symbolSize, symbolStyle);
            }
        }

        /// <summary>
        /// A blob can span several file records. This payload starts with four 32-bit values, the
        /// last two being the blob type and the number of records the blob uses; the rest of the
        /// records are read straight from the file reader.
        /// </summary>
        private void ProcessBlob(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                if (ProcessBlobData(binaryReader))
                {
                    return;
                }

                binaryReader.ReadUInt32();
                binaryReader.ReadUInt32();
                uint blobType = binaryReader.ReadUInt32();
                uint recordCount = binaryReader.ReadUInt32();
                // Everything after the 16 header bytes is the first part of the blob.
                byte[] firstPart = binaryReader.ReadBytes(data.Length - 16);
                var buffer = new ArrayList();
                buffer.AddRange(firstPart);

                // Continuation records are consumed here rather than by Read, so they get no
                // BeforeRecord or AfterRecord calls, are not counted in _recordCount and are not
                // captured. A record count of 0 or 1 reads none. If the raw-reader override
                // returned true above, this loop never runs and Read meets those records as
                // ordinary ones.
                for (int index = 1; index < recordCount; index += 1)
                {
                    _reader.ReadUInt16();
                    ushort length = _reader.ReadUInt16();
                    _reader.ReadUInt32();
                    // Each continuation record has a type word, a length, a 32-bit value and a
                    // trailing word around its part. The part is length - 6 bytes, so a length of
                    // 106 gives 100 bytes.
                    byte[] part = _reader.ReadBytes(length - 4 - 2);
                    _reader.ReadUInt16();
                    buffer.AddRange(part);
                }

                // Only one blob type is decoded, as a glyph table; blobs of other types are read
                // and dropped.
                if (blobType == 101)
                {
                    ProcessGlyphData((byte[])buffer.ToArray(typeof(byte)));
                }
            }
        }

        /// <summary>
        /// Reads a length-prefixed string, using ReadCStringLength for the prefix. A first prefix
        /// of uint.MaxValue marks a wide string and is followed by the real prefix, so FF FE FF 03
        /// announces three 16-bit characters, six bytes in all. A second marker yields an empty
        /// string, and so does a length of 0.
        /// </summary>
        private static string ReadCString(BinaryReader reader)
        {
            string result = "";
            int isAnsi = 1;
            uint length = ReadCStringLength(reader);
            if (length == uint.MaxValue)
            {
                isAnsi = 1 - isAnsi;
                length = ReadCStringLength(reader);
                if (length == uint.MaxValue)
                {
                    return result;
                }
            }

            long byteCount = length;
            // For wide strings the byte count doubles; for narrow strings it equals the length.
            byteCount += byteCount * (1 - isAnsi);
            if (length != 0)
            {
                byte[] bytes = ReadAvailableBytes(reader, byteCount);
                var text = new StringBuilder();
                if (isAnsi != 0)
                {
                    for (int index = 0; index < length; index += 1)
                    {
                        // Narrow bytes map one to one onto chars 0 to 255, with no code page
                        // applied.
                        text.Append((char)bytes[index]);
                    }
                }
                else
                {
                    for (int index = 0; index < length; index += 1)
                    {
                        // Wide characters are little-endian, so bytes 0x41, 0x00 give 'A'.
                        text.Append((char)(bytes[index * 2] + bytes[index * 2 + 1] * 256));
                    }
                }
                result = text.ToString();
            }
            return result;
        }

        /// <summary>
        /// Clamps the request to what remains in the stream, and to at least 0. A size that runs
        /// past the end returns only the bytes left.
        /// </summary>
        private static byte[] ReadAvailableBytes(BinaryReader reader, long count)
        {
            long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            return reader.ReadBytes((int)Math.Max(0, Math.Min(count, remaining)));
        }

        /// <summary>
        /// A byte below 0xFF is the length itself. A 0xFF byte is followed by a 16-bit length,
        /// where 0xFFFE is the wide-string marker (returned as uint.MaxValue) and 0xFFFF means a
        /// 32-bit length follows. So 05 gives 5, and FF 2C 01 gives 300.
        /// </summary>
        private static uint ReadCStringLength(BinaryReader reader)
        {
            byte shortLength = reader.ReadByte();
            if (shortLength < 0xFF)
            {
                return shortLength;
            }
            ushort length = reader.ReadUInt16();
            if (length == 0xFFFE)
            {
                return uint.MaxValue;
            }
            if (length == 0xFFFF)
            {
                return reader.ReadUInt32();
            }
            return length;
        }

        /// <summary>
        /// Decodes the start of a feature: geometry, correction RMS, a status byte reduced to a
        /// quality value, and a flagged byte.
        /// </summary>
        private void ProcessBeginFeature(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                binaryReader.ReadUInt16();
                byte geometry = binaryReader.ReadByte();
                SsfGeometryType geometryType = SsfGeometryType.Point;
                // Geometry codes 0 to 3 map directly. Code 4 marks a collection and leaves the
                // type as Point, and any higher code also gives Point but without the collection
                // flag.
                if (geometry < 4)
                {
                    geometryType = (SsfGeometryType)geometry;
                }
                bool isCollection = geometry == 4;
                binaryReader.ReadByte();
                float corrRMS = binaryReader.ReadSingle();
                SsfFeatureStatus quality = SsfFeatureStatus.Unknown;
                byte statusFlags = binaryReader.ReadByte();
                // The 8 bit takes priority. Otherwise the status is masked with 14 and compared: 6
                // gives Login, 2 gives SmallLength, and 0 or 4 stay Unknown. For example, status
                // 0x0A has the 8 bit set, so the first branch wins even though 0x0A & 14 is 10.
                if ((statusFlags & 8) == 8)
                {
                    quality = SsfFeatureStatus.Brimeto;
                }
                else
                {
                    if ((statusFlags & 14) == 6)
                    {
                        quality = SsfFeatureStatus.Login;
                    }
                    else
                    {
                        if ((statusFlags & 14) == 2)
                        {
                            quality = SsfFeatureStatus.SmallLength;
                        }
                        else
                        {
                            if ((statusFlags & 14) == 0)
                            {
                                quality = SsfFeatureStatus.Unknown;
                            }
                        }
                    }
                }
                binaryReader.ReadByte();
                byte flaggedValue = binaryReader.ReadByte();
                binaryReader.ReadByte();

                // _stationNumber starts at 0, so the first BeginFeature makes it 1 before the hook
                // runs. It is never reset in this code.
                _stationNumber += 1;
                ProcessBeginFeature(quality, geometryType, isCollection, (flaggedValue > 0), corrRMS);
            }
        }

        private void ProcessEndFeature(byte[] data)
        {
            ProcessEndFeature();
        }

        /// <summary>
        /// Only the 4-byte attribute id is passed on; the float and the two bytes after it are read
        /// and dropped.
        /// </summary>
        private void ProcessAttribute(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                string attribute = ConvertToString(binaryReader.ReadBytes(4));
                binaryReader.ReadSingle();
                binaryReader.ReadByte();
                binaryReader.ReadByte();
                ProcessAttribute(attribute);
            }
        }

        private void ProcessStringWData(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                string attribute = ConvertToString(binaryReader.ReadBytes(4));
                float corrRMS = binaryReader.ReadSingle();
                ushort num = binaryReader.ReadUInt16();
                // The stored length excludes the terminator, so num + 1 bytes are read.
                // ConvertToString stops at the first zero in any case, and the hook also receives
                // num.
                string text = ConvertToString(binaryReader.ReadBytes((int)num + 1));
                ProcessStringData(attribute, corrRMS, text, num);
            }
        }

        private void ProcessBeginVertex(byte[] data)
        {
            ProcessBeginVertex();
        }

        private void ProcessEndVertex(byte[] data)
        {
            ProcessEndVertex();
        }

        private void ProcessBeginMeasurementPoint(byte[] data)
        {
            ProcessBeginMeasurementPoint();
        }

        private void ProcessEndMeasurementPoint(byte[] data)
        {
            ProcessEndMeasurementPoint();
        }

        /// <summary>
        /// Reads the offset record as a fixed sequence of shorts, floats and words, skipping one
        /// short and one double, and passes the values on in read order.
        /// </summary>
        private void ProcessOffsetData(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                short azimuth = binaryReader.ReadInt16();
                short pdop = binaryReader.ReadInt16();
                float horizontalOffset = binaryReader.ReadSingle();
                float verticalOffset = binaryReader.ReadSingle();
                float azimuthOffset = binaryReader.ReadSingle();
                float attributeValue = binaryReader.ReadSingle();
                ushort intervalDisplayUnits = binaryReader.ReadUInt16();
                binaryReader.ReadInt16();
                binaryReader.ReadDouble();
                ushort timeAtPoint = binaryReader.ReadUInt16();
                float geoidSep = binaryReader.ReadSingle();
                float geoidElev = binaryReader.ReadSingle();
                float positionLevel = binaryReader.ReadSingle();

                // Only an interval display unit of exactly 1 becomes true; every other value gives
                // false.
                ProcessOffsetData(azimuth, pdop, horizontalOffset, verticalOffset, azimuthOffset, attributeValue, intervalDisplayUnits == 1, timeAtPoint, geoidSep, geoidElev, positionLevel);
            }
        }

        /// <summary>
        /// The long offset carries three X floats, three Y floats, three tag types and a flag word,
        /// and the hook receives those four groups.
        /// </summary>
        private void ProcessLongOffsetData(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                float[] azimuthOffsetX = new float[3];
                float[] attributeValue2Y = new float[3];
                ushort[] tagType = new ushort[3];
                uint[] numArray3 = new uint[3];
                azimuthOffsetX[0] = binaryReader.ReadSingle();
                azimuthOffsetX[1] = binaryReader.ReadSingle();
                azimuthOffsetX[2] = binaryReader.ReadSingle();
                attributeValue2Y[0] = binaryReader.ReadSingle();
                attributeValue2Y[1] = binaryReader.ReadSingle();
                attributeValue2Y[2] = binaryReader.ReadSingle();
                tagType[0] = binaryReader.ReadUInt16();
                tagType[1] = binaryReader.ReadUInt16();
                tagType[2] = binaryReader.ReadUInt16();
                ushort flags = binaryReader.ReadUInt16();
                numArray3[0] = binaryReader.ReadUInt32();
                numArray3[1] = binaryReader.ReadUInt32();
                numArray3[2] = binaryReader.ReadUInt32();
                ProcessComplexOffset(flags, tagType, azimuthOffsetX, attributeValue2Y);
            }
        }

        private void ProcessStringData(byte[] data)
        {
            // The whole payload is treated as one zero-terminated string.
            var azimuthRef = ConvertToString(data);
            ProcessTextData(azimuthRef);
        }

        private void ProcessNumericData(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                string name = ConvertToString(binaryReader.ReadBytes(4));
                float corrRMS = binaryReader.ReadSingle();
                byte num = binaryReader.ReadByte();
                binaryReader.ReadByte();
                double value = 0.0;
                // The type byte picks the stored width and sign: 1 byte, 2 sbyte, 3 ushort, 4
                // short, 5 uint, 6 int, 7 float, 8 double. Any other code reads nothing and passes
                // 0.0.
                switch (num)
                {
                    case 1:
                        value = Convert.ToDouble(binaryReader.ReadByte());
                        break;
                    case 2:
                        value = Convert.ToDouble(binaryReader.ReadSByte());
                        break;
                    case 3:
                        value = Convert.ToDouble(binaryReader.ReadUInt16());
                        break;
                    case 4:
                        value = Convert.ToDouble(binaryReader.ReadInt16());
                        break;
                    case 5:
                        value = Convert.ToDouble(binaryReader.ReadUInt32());
                        break;
                    case 6:
                        value = Convert.ToDouble(binaryReader.ReadInt32());
                        break;
                    case 7:
                        value = Convert.ToDouble(binaryReader.ReadSingle());
                        break;
                    case 8:
                        value = Convert.ToDouble(binaryReader.ReadDouble());
                        break;
                }
                ProcessNumericData(name, corrRMS, value);
            }
        }

        /// <summary>
        /// The ten payload bytes are read and dropped; the hook only learns that a time tag
        /// occurred.
        /// </summary>
        private void ProcessTimeTag(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var _binaryReader = new BinaryReader(memory);

                _binaryReader.ReadSingle();
                _binaryReader.ReadInt16();
                _binaryReader.ReadSingle();
                ProcessTimeTag();
            }
        }

        /// <summary>
        /// ODTime records are accepted and captured, but no hook is called for them.
        /// </summary>
        private void ProcessODTime(byte[] data)
        {
        }

        private void ProcessODPrn(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                binaryReader.ReadByte();
                binaryReader.ReadByte();
                // After two skipped bytes, the rest of the payload is PRN/system pairs. A 12-byte
                // payload gives 5 satellites, and an odd last byte is ignored.
                int count = (data.GetLength(0) - 2) / 2;
                SatelliteInfo[] satelliteInfos = new SatelliteInfo[count];
                for (int num = 0; num < count; num += 1)
                {
                    satelliteInfos[num].PRN = binaryReader.ReadByte();
                    // The system byte is cast straight to GnssSystem.
                    satelliteInfos[num].System = (GnssSystem)binaryReader.ReadByte();
                }
                ProcessODPrn(satelliteInfos);
            }
        }

        private void ProcessDopData(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                // Six floats in fixed order, passed on in the same order.
                float PDOP = binaryReader.ReadSingle();
                float HDOP = binaryReader.ReadSingle();
                float VDOP = binaryReader.ReadSingle();
                float TDOP = binaryReader.ReadSingle();
                float RMS = binaryReader.ReadSingle();
                float residual_RMS = binaryReader.ReadSingle();
                ProcessDopData(PDOP, HDOP, VDOP, TDOP, RMS, residual_RMS);
            }
        }

        private void ProcessPseudorangeHeader(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                // The hook receives the PRN mask, the correction and the satellite group.
                uint prnsMask = binaryReader.ReadUInt32();
                float correction = binaryReader.ReadSingle();
                byte satelliteGroup = binaryReader.ReadByte();
                byte numberOfSatellites = binaryReader.ReadByte();

                ProcessPseudorangeHeader(prnsMask, correction, satelliteGroup);
            }
        }

        private void ProcessPseudorangeData(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                var valueInMm = binaryReader.ReadInt32();
                var qi = binaryReader.ReadSingle();
                var sysAndSV = binaryReader.ReadByte();
                var range1Freq = binaryReader.ReadByte();

                // The frequency byte goes to the hook's first parameter and the system/satellite
                // byte to its second.
                ProcessPseudorangeData(range1Freq, sysAndSV, valueInMm, qi);
            }
        }

        private void ProcessPositionSigmaInfo(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                // Ten floats, two shorts and a flag word, 46 bytes in all, copied field by field.
                PositionSigmaInfo pInfo = new PositionSigmaInfo();
                pInfo.Time = binaryReader.ReadSingle();
                pInfo.ResidualRMS = binaryReader.ReadSingle();
                pInfo.SigmaEast = binaryReader.ReadSingle();
                pInfo.SigmaNorth = binaryReader.ReadSingle();
                pInfo.CovarianceEastNorth = binaryReader.ReadSingle();
                pInfo.SigmaUp = binaryReader.ReadSingle();
                pInfo.SemiMajorAxis = binaryReader.ReadSingle();
                pInfo.SemiMinorAxis = binaryReader.ReadSingle();
                pInfo.Orientation = binaryReader.ReadSingle();
                pInfo.UnitVariance = binaryReader.ReadSingle();
                pInfo.NumberOfEpochs = binaryReader.ReadInt16();
                pInfo.DegreesOfFreedom = binaryReader.ReadInt16();
                pInfo.Flags = binaryReader.ReadUInt16();

                ProcessPositionSigmaInfo(pInfo);
            }
        }

        private void ProcessPositionDeltaF(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                float azimuthDeltaX = binaryReader.ReadSingle();
                float attributeDeltaY = binaryReader.ReadSingle();
                float deltaZ = binaryReader.ReadSingle();
                float deltaRkk2 = binaryReader.ReadSingle();
                ushort epoch = binaryReader.ReadUInt16();

                ProcessPositionDeltaF(azimuthDeltaX, attributeDeltaY, deltaZ, deltaRkk2, epoch);
            }
        }

        private void ProcessIonoData(byte[] data)
        {
            using (var memory = new MemoryStream(data))
            {
                var binaryReader = new BinaryReader(memory);

                // Four alpha and four beta coefficients, with both arrays allocated fresh for each
                // record.
                IonoData ionoData = new IonoData();
                ionoData.Alpha = new float[4];
                ionoData.Alpha[0] = binaryReader.ReadSingle();
                ionoData.Alpha[1] = binaryReader.ReadSingle();
                ionoData.Alpha[2] = binaryReader.ReadSingle();
                ionoData.Alpha[3] = binaryReader.ReadSingle();
                ionoData.Beta = new float[4];
                ionoData.Beta[0] = binaryReader.ReadSingle();
                ionoData.Beta[1] = binaryReader.ReadSingle();
                ionoData.Beta[2] = binaryReader.ReadSingle();
                ionoData.Beta[3] = binaryReader.ReadSingle();

                ProcessIono(ionoData);
            }
        }

        /// <summary>
        /// IODE, navigation and long statistics payloads are not decoded; their hooks receive no
        /// data.
        /// </summary>
        private void ProcessIode(byte[] data)
        {
            ProcessIode();
        }

        private void ProcessNav(byte[] data)
        {
            ProcessNav();
        }

        private void ProcessLongStatistics(byte[] data)
        {
            ProcessLongStatistics();
        }

        /// <summary>
        /// The DAT and carrier-phase records are passed on as raw payloads for the override to
        /// decode.
        /// </summary>
        private void ProcessDAT34Data(byte[] arg)
        {
            ProcessDAT34Record(arg);
        }

        private void ProcessDAT21Data(byte[] arg)
        {
            ProcessDAT21Record(arg);
        }

        private void ProcessDAT28Data(byte[] arg)
        {
            ProcessDAT28Record(arg);
        }

        private void ProcessDAT27Data(byte[] arg)
        {
            ProcessDAT27Record(arg);
        }

        private void ProcessCarrierPhaseHeaderData(byte[] arg)
        {
            ProcessCarrierPhaseHeader(arg);
        }

        private void ProcessCarrierPhaseDataRecord(byte[] arg)
        {
            ProcesscarrierPhaseData(arg);
        }

        /// <summary>
        /// The L2 phase payload is not passed on; its hook takes no arguments.
        /// </summary>
        private void ProcessCarrierL2PhaseData(byte[] arg)
        {
            ProcesscarrierL2PhaseData();
        }

        #endregion ProcessRecord

        #region ProcessSsfData - Virtual Methods which must be overriden during implementation.

        /// <summary>
        /// Invoked before processing a given record.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="recordType"></param>
        protected virtual void BeforeRecord(int index, SsfRecordTypes recordType) { }

        /// <summary>
        /// Invoked after processing a given record.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="recordType"></param>
        protected virtual void AfterRecord(int index, SsfRecordTypes recordType) { }

        /// <summary>
        /// Invoked after finishing reading.
        /// </summary>
        protected virtual void AfterReading(int count) { }

        #region ProcessData

        /// <summary>
        /// SSF Header
        /// </summary>
        protected virtual void ProcessHeader(SsfHeader header)
        {
            // Stores the reference position and time for derived readers. An override that
            // replaces this without calling the base leaves them at 0 and leaves
            // AllowCentimeterPostprocessing unchanged.
            _referenceLongitude = header.ReferenceLongitude;
            _referenceLatitude = header.ReferenceLatitude;
            // The reference time is the start time minus 3, so a start time of 1000 gives 997.
            _referenceGpsTime = header.StartTime - 3;
            AllowCentimeterPostprocessing = header.AllowCentimeterPostprocessing;
            _referenceHeight = header.ReferenceHeightAboveEllipsoid;
        }

        /// <summary>
        /// Set from the header by the base ProcessHeader, and also settable from outside.
        /// </summary>
        public bool AllowCentimeterPostprocessing { get; set; }

        /// <summary>
        /// DD Begin
        /// </summary>
        protected virtual void ProcessBeginDD() { }

        /// <summary>
        /// Collector Config
        /// </summary>
        protected virtual void ProcessCollectorConfiguration(CollectorConfiguration config) { }

        /// <summary>
        /// Receiver Config
        /// </summary>
        protected virtual void ProcessReceiverConfig(ReceiverConfiguration config) { }

        /// <summary>
        /// Survey Station
        /// </summary>
        protected virtual void ProcessSurveyStation(SurveyStation station) { }

        /// <summary>
        /// DD END
        /// </summary>
        protected virtual void ProcessEndDD() { }

        /// <summary>
        /// Dictionnary Entry
        /// </summary>
        protected virtual void ProcessDDData(DictionaryItem item) { }

        /// <summary>
        /// Data Definition Format
        /// </summary>
        protected virtual void ProcessDDFormat(DDFormat format) { }

        /// <summary>
        /// Data Definition conditn expressed in unit structure
        /// </summary>
        protected virtual void ProcessDDCondition(DDCondition condition) { }

        /// <summary>
        /// Returns true when the condition record has been handled from the raw reader.
        /// </summary>
        protected virtual bool ProcessDDCondition(BinaryReader reader)
        {
            // The default returns false so that the built-in condition parse runs.
            return false;
        }

        /// <summary>
        /// DATA Desc feature default settings
        /// </summary>
        /// <param name="features"></param>
        protected virtual void ProcessFeatureDefaults(FeatureDefaults features) { }

        /// <summary>
        /// Returns true when the feature defaults record has been handled from the raw reader.
        /// </summary>
        protected virtual bool ProcessFeatureDefaults(BinaryReader reader)
        {
            // The default returns false so that the built-in feature defaults parse runs.
            return false;
        }

        /// <summary>
        /// Returns true when the blob record has been handled from the raw reader.
        /// </summary>
        protected virtual bool ProcessBlobData(BinaryReader reader)
        {
            // The default returns false. An override that returns true also stops the blob parser
            // from consuming continuation records, so Read then meets them as ordinary records.
            return false;
        }

        /// <summary>
        /// Glyph table stored in a blob
        /// </summary>
        protected virtual void ProcessGlyphData(byte[] data)
        {
            // Parses a glyph table from the joined blob bytes and hands the result to the typed
            // overload. Overriding this method replaces the built-in parse.
            using (var memoryStream = new MemoryStream(data))
            {
                var reader = new BinaryReader(memoryStream);

                GlyphTable vectorSymbolTableItem = new GlyphTable();

                // The table must start with the string "IPW_XY". Otherwise an error is logged to
                // the current import sink, if Read has set one, and nothing is passed on.
                if (ReadCString(reader) != "IPW_XY")
                {
                    if (_information != null)
                    {
                        _information.AddMessage(LogReportMessageType.Error, Resources.SsfBaseReader_Invalid_Glyph_table, 0);
                    }
                    return;
                }
                vectorSymbolTableItem.Version = (int)reader.ReadUInt32();
                vectorSymbolTableItem.Count = (int)reader.ReadUInt32();

                List<GlyphTableItem> numList = new List<GlyphTableItem>();
                // Items are read in sequence. Each is a fixed set of 32-bit fields with a
                // length-prefixed font name near the start and its glyph bytes at the end.
                for (int i = 0; i < vectorSymbolTableItem.Count; i++)
                {
                    GlyphTableItem vectorSymbolTable1Item = new GlyphTableItem();
                    vectorSymbolTable1Item.Index = (int)reader.ReadUInt32();
                    vectorSymbolTable1Item.IsOK = reader.ReadUInt32() > 0;
                    vectorSymbolTable1Item.FontName = ReadCString(reader);
                    vectorSymbolTable1Item.SymbolID = (int)reader.ReadUInt32();
                    vectorSymbolTable1Item.GlyphDataSize = reader.ReadInt32();
                    vectorSymbolTable1Item.SymbolSize = (int)reader.ReadUInt32();
                    vectorSymbolTable1Item.DeviceResolution = (int)reader.ReadUInt32();
                    vectorSymbolTable1Item.BoxWidth = (int)reader.ReadUInt32();
                    vectorSymbolTable1Item.BoxHeight = (int)reader.ReadUInt32();
                    vectorSymbolTable1Item.OriginX = (int)reader.ReadUInt32();
                    vectorSymbolTable1Item.OriginY = (int)reader.ReadUInt32();
                    // Glyph bytes are read only when the size is positive, and the read is clamped
                    // to what remains. Items with a size of 0 or less keep null GlyphData.
                    if (vectorSymbolTable1Item.GlyphDataSize > 0)
                    {
                        vectorSymbolTable1Item.GlyphData = ReadAvailableBytes(reader, vectorSymbolTable1Item.GlyphDataSize);
                    }
                    numList.Add(vectorSymbolTable1Item);
                }
                vectorSymbolTableItem.GlyphItems = numList.ToArray();
                // The typed overload receives the table with every item that was read.
                ProcessGlyphData(vectorSymbolTableItem);
            }
        }

        /// <summary>
        /// Glyph table
        /// </summary>
        protected virtual void ProcessGlyphData(GlyphTable glyphTable) { }

        /// <summary>
        /// Data Def symobol definition.
        /// </summary>
        protected virtual void ProcessDDSymbol(byte[] symbolName, byte symbolColor, ushort symbolSize, byte symbolStyle) { }

        /// <summary>
        /// Returns true when the symbol record has been handled from the raw reader.
        /// </summary>
        protected virtual bool ProcessDDSymbol(BinaryReader reader)
        {
            return false;
        }

        /// <summary>
        /// Called once per BeginFeature record, after _stationNumber has been incremented.
        /// </summary>
        protected virtual void ProcessBeginFeature(SsfFeatureStatus quality, SsfGeometryType geometryType, bool isCollection, bool isFlagged, float corrRMS) { }

        protected virtual void ProcessEndFeature() { }

        protected virtual void ProcessAttribute(string attribute) { }

        /// <summary>
        /// length is the character count stored in the record, which excludes the terminator.
        /// </summary>
        protected virtual void ProcessStringData(string attribute, float corrRMS, string text, ushort length) { }

        /// <summary>
        /// interval is true only when the record's display unit word was 1.
        /// </summary>
        protected virtual void ProcessOffsetData(short azimuth, short pdop, float horizontalOffset, float verticalOffset, float azimuthOffset, float attributeValue, bool interval, ushort timeAtPoint, float geoidSep, float geoidElev, float positionLevel) { }

        protected virtual void ProcessTextData(string text) { }

        /// <summary>
        /// value has already been widened to double, and an unknown type code arrives as 0.0.
        /// </summary>
        protected virtual void ProcessNumericData(string name, float corrRMS, double value) { }

        /// <summary>
        /// Time tag record.
        /// </summary>
        protected virtual void ProcessTimeTag() { }

        /// <summary>
        /// More detailed satellite information
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void ProcessODPrn(SatelliteInfo[] arg) { }

        /// <summary>
        /// DOP data
        /// </summary>
        protected virtual void ProcessDopData(float PDOP, float HDOP, float VDOP, float TDOP, float RMS, float residual_RMS) { }

        /// <summary>
        /// Pseudorange header
        /// </summary>
        protected virtual void ProcessPseudorangeHeader(uint prnsMask, float correction, byte satelliteGroup) { }

        /// <summary>
        /// PSEUDORANGE OCTO data
        /// </summary>
        protected virtual void ProcessPseudorangeData(byte numberOfSatellite, byte range1Freq, int valueInmm, float qi) { }

        /// <summary>
        /// Position sigma info
        /// </summary>
        protected virtual void ProcessPositionSigmaInfo(PositionSigmaInfo positionSigmaInfo) { }

        /// <summary>
        /// Position delta f record
        /// </summary>
        protected virtual void ProcessPositionDeltaF(float azimuthDeltaX, float attributeDeltaY, float deltaZ, float deltaRkk2, ushort epoch) { }

        /// <summary>
        /// Iono data
        /// </summary>
        protected virtual void ProcessIono(IonoData ionoData) { }

        /// <summary>
        /// IODE records
        /// </summary>
        protected virtual void ProcessIode() { }

        /// <summary>
        /// NAV records
        /// </summary>
        protected virtual void ProcessNav() { }

        /// <summary>
        /// Long statistics
        /// </summary>
        protected virtual void ProcessLongStatistics() { }

        /// <summary>
        /// DAT21 Data
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void ProcessDAT21Record(byte[] arg) { }

        /// <summary>
        /// Dat27 record
        /// </summary>
        /// <param name="data"></param>
        protected virtual void ProcessDAT27Record(byte[] data) { }

        /// <summary>
        /// DAT28 data
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void ProcessDAT28Record(byte[] arg) { }

        /// <summary>
        /// DAT34 data
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void ProcessDAT34Record(byte[] arg) { }

        /// <summary>
        /// Carrier phase header
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void ProcessCarrierPhaseHeader(byte[] arg) { }

        /// <summary>
        /// Carrier phase data.
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void ProcesscarrierPhaseData(byte[] arg) { }

        /// <summary>
        /// Carrier L2 data.
        /// </summary>
        protected virtual void ProcesscarrierL2PhaseData() { }

        /// <summary>
        /// Each array holds three entries in record order.
        /// </summary>
        protected virtual void ProcessComplexOffset(ushort flags, ushort[] tagType, float[] aAzimuthOffsetX, float[] aAttributeValue2Y) { }

        protected virtual void ProcessBeginVertex() { }

        protected virtual void ProcessEndVertex() { }

        protected virtual void ProcessBeginMeasurementPoint() { }

        protected virtual void ProcessEndMeasurementPoint() { }

        #endregion

        #endregion

        #region Helpers

        /// <summary>
        /// Decodes the bytes up to the first zero, or the whole array if there is no zero, with the
        /// platform's default encoding. An empty array or a leading zero gives an empty string.
        /// </summary>
        private string ConvertToString(byte[] str)
        {
            int index = 0;
            while (index < str.GetLength(0))
            {
                if (str[index] == 0)
                {
                    break;
                }
                index += 1;
            }
            if (index == 0)
            {
                return string.Empty;
            }
            // The char buffer is sized to the number of bytes before the terminator.
            char[] chr = new char[index];
            Encoding.Default.GetDecoder().Convert(str, 0, index, chr, 0, index, true, out int bytesUsed, out int charUsed, out bool completed);
            return new string(chr);
        }

        /// <summary>
        /// Converts to Binary Coded Decimals to string.
        /// </summary>
        /// <param name="value">Value to be converted</param>
        /// <param name="littleEndian">Is it little endian</param>
        /// <returns></returns>
        public static string ConvertToBinaryCodedDecimal(bool littleEndian, params byte[] value)
        {
            // Each byte yields two digits, high nibble first; littleEndian only reverses the byte
            // order. So 0x12, 0x34 give "1234" in stored order and "3412" in little-endian order.
            // A nibble above 9 adds no digit and writes a trace line, so the result can have fewer
            // than two digits per byte.
            var text = new StringBuilder(value.Length * 2);
            if (littleEndian)
            {
                for (var i = value.Length - 1; i >= 0; i -= 1)
                {
                    var data = value[i];
                    int valueFrom;
                    int valueTo;
                    valueFrom = data >> 4;
                    valueTo = data & 15;
                    if (valueFrom <= 9)
                    {
                        text.Append(valueFrom.ToString());
                    }
                    else
                    {
                        text.Append("");
                    }
                    if (valueTo <= 9)
                    {
                        text.Append(valueTo.ToString());
                    }
                    else
                    {
                        text.Append("");
                    }
                    if (valueFrom > 9 || valueTo > 9)
                    {
                        Trace.WriteLine(string.Format($"At {i} found invalid number {data}"));
                    }
                }
            }

            else
            {
                for (var index = 0; index < value.Length; index += 1)
                {
                    var data = value[index];
                    var valueFrom = data >> 4;
                    var valueTo = data & 15;


                    if (valueFrom <= 9)
                    {
                        text.Append(valueFrom.ToString());
                    }
                    else
                    {
                        text.Append("");
                    }
                    if (valueTo <= 9)
                    {
                        text.Append(valueTo.ToString());
                    }
                    else
                    {
                        text.Append("");
                    }
                    if (valueFrom > 9 || valueTo > 9)
                    {
                        Trace.WriteLine(string.Format($"At {index} found invalid number {data}"));
                    }
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Converts a raw position status into a correction status.
        /// </summary>
        /// <param name="rawStatus"></param>
        /// <returns></returns>
        public CorrectionStatus GetPositionStatus(ushort rawStatus)
        {
            // A status without the fixed bit but with the adjusted bit returns the default status
            // at once, before any other decoding.
            if (!IsSet(rawStatus, PositionStatus.GPSFIXED))
            {
                if (IsSet(rawStatus, PositionStatus.ADJUSTED))
                {
                    return default(CorrectionStatus);
                }
            }

            var time = CorrectionStatus.Time.None;
            var correctionType = default(CorrectionStatus.Type);
            var occupation = CorrectionStatus.Occupation.LogAndEnd;
            var source = CorrectionStatus.Source.Unknown;
            // The future bit picks the forward variant of each directional correction type.
            var forward = IsSet(rawStatus, PositionStatus.FUTURE);

            // Any other status without the fixed bit gives a status carrying only Time.None.
            if (!IsSet(rawStatus, PositionStatus.GPSFIXED))
            {
                return new CorrectionStatus(CorrectionStatus.Time.None);
            }

            // Fixed positions start with current timing and switch to age timing when real-time
            // phase is lost.
            time = CorrectionStatus.Time.Current;
            if (IsSet(rawStatus, PositionStatus.RT_PHASE_LOST))
            {
                time = CorrectionStatus.Time.Age;
            }

            // Correction kinds are tested in a fixed priority: L-band only, external, cross-fill,
            // WAAS range, L-band range, then the fallback. The first matching branch wins even if
            // later bits are also set. Only L-band only changes the occupation to StartAndEnd;
            // every other branch keeps LogAndEnd.
            if (IsSet(rawStatus, PositionStatus.RT_LBAND_ONLY))
            {
                correctionType = forward ? CorrectionStatus.Type.LBand_RangeAndValidity_Forward : CorrectionStatus.Type.LBand_RangeAndValidity_Backward;
                occupation = CorrectionStatus.Occupation.StartAndEnd;
            }
            else if (IsSet(rawStatus, PositionStatus.RT_EXTERNAL))
            {
                correctionType = forward ? CorrectionStatus.Type.LBand_RangeAndValidity_Forward : CorrectionStatus.Type.LBand_RangeAndValidity_Backward;
                occupation = CorrectionStatus.Occupation.LogAndEnd;
            }
            else if (IsSet(rawStatus, PositionStatus.RT_XFILL))
            {
                correctionType = forward ? CorrectionStatus.Type.XFillValiditity_Forward : CorrectionStatus.Type.XFillValiditity_Backward;
                // Cross-fill and the fallback are the only branches that take the source from
                // status bits 12 to 14.
                source = GetSource(rawStatus);
            }
            else if (IsSet(rawStatus, PositionStatus.RT_WAAS_RANGE))
            {
                correctionType = CorrectionStatus.Type.Age;
                // WAAS range forces age timing, overriding the current timing set above.
                time = CorrectionStatus.Time.Age;
                source = CorrectionStatus.Source.WAAS;
            }
            else if (IsSet(rawStatus, PositionStatus.RT_LBAND_RANGE))
            {
                correctionType = CorrectionStatus.Type.Age;
            }
            else
            {
                correctionType = CorrectionStatus.Type.Age;
                source = GetSource(rawStatus);
                // In the fallback, a current correction whose source bits give Unknown is reported
                // as External, while age-based ones keep Unknown.
                if (time == CorrectionStatus.Time.Current && source == CorrectionStatus.Source.Unknown)
                {
                    source = CorrectionStatus.Source.External;
                }
            }

            return new CorrectionStatus(time, correctionType, source, occupation);
        }

        private bool IsSet(ushort value, PositionStatus bit)
        {
            // All bits of the flag must be set, so a multi-bit flag matches only when every one of
            // its bits is present.
            return (value & (ushort)bit) == (ushort)bit;
        }

        private CorrectionStatus.Source GetSource(ushort data)
        {
            // Beacon and external sources both map to External, three further source codes map to
            // WAAS, and the virtual source maps to VSS. Every other code, including values with no
            // enum member, gives Unknown.
            switch (GET_RT_SOURCE(data))
            {
                case RealTimeSource.RT_SOURCE_UNKNOWN:
                    return CorrectionStatus.Source.Unknown;
                case RealTimeSource.RT_SOURCE_BEACON:
                    return CorrectionStatus.Source.External;
                case RealTimeSource.RT_SOURCE_EXTERNAL:
                    return CorrectionStatus.Source.External;
                case RealTimeSource.RT_SOURCE_RACAL_LANDSTAR:
                    return CorrectionStatus.Source.WAAS;
                case RealTimeSource.RT_SOURCE_OMNISTAR:
                    return CorrectionStatus.Source.WAAS;
                case RealTimeSource.RT_SOURCE_WAAS:
                    return CorrectionStatus.Source.WAAS;
                case RealTimeSource.RT_SOURCE_VIRTUAL:
                    return CorrectionStatus.Source.VSS;
                default:
                    return CorrectionStatus.Source.Unknown;
            }
        }

        internal RealTimeSource GET_RT_SOURCE(ushort status)
        {
            // The real-time source sits in bits 12 to 14. Status 0x3000 gives 3, and 0xF000 gives
            // 7 because bit 15 is masked off.
            return (RealTimeSource)((status >> 12) & 0x7);
        }

        internal PostProcessingSource GET_PP_SOURCE(ushort status)
        {
            // Reads the same three bits as GET_RT_SOURCE, but as a post-processing source.
            return (PostProcessingSource)((status >> 12) & 0x7);
        }
        #endregion
    }
}
