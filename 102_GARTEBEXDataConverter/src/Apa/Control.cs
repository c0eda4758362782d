/*
 * Reads a text file of records whose fields are separated by '?' and turns each line whose first
 * field is "TAG" into a named point in the project's raw data. GetNext reads the next non-blank
 * line, splits it and fills the shared name and coordinate buffer. Process then uses that buffer,
 * so it must run after each GetNext and before the next one. Names are made unique within the
 * file, then checked against points already in the block. PostProcess runs once at the end, and
 * Close or Dispose releases the reader.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using static GARTEBEX.Data.Converter.Apa.ImportCmd.ImportSettings;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Sdk.UserInterfaces;

namespace GARTEBEX.Data.Converter.Apa
{
    public class Control : IDisposable
    {
        /// <summary>
        /// Source of the project, the report log and the same-name setting; a null reader makes
        /// NewPoint and AddReportMessage do nothing.
        /// </summary>
        private FileReader fileReader;
        internal string m_sFileName;
        private StreamReader streamReader;
        private int totalLinesRead;
        private int totalBytesRead;
        private RawDataBlock rawDataBlock;
        private PointManager _pointManager;
        /// <summary>
        /// Every name handed out so far in this file, including empty ones, used by Process to keep
        /// names unique regardless of case.
        /// </summary>
        private List<string> columnList;
        private ApaRecordType recordType;
        /// <summary>
        /// The get flags record whether the matching value was parsed from the current record;
        /// CreatePoint uses them to pick the point kind.
        /// </summary>
        private bool getX;
        private bool getY;
        private bool getZ;
        private string pointName;
        private double xValue;
        private double yValue;
        private double zValue;

        public Control(FileReader oFileReader, string sFileName)
        {
            fileReader = oFileReader;
            columnList = new List<string>();
            InitializeBuffer();
            _pointManager = RawDataContainer.ProvideRawDataContainer(fileReader.TheProject).PointManager;
            totalBytesRead = 0;
            totalLinesRead = 0;
            m_sFileName = sFileName;
            rawDataBlock = null;
        }
        /// <summary>
        /// Clears the per-record buffer so a record missing a field never inherits a value from the
        /// previous one.
        /// </summary>
        public void InitializeBuffer()
        {
            getX = false;
            getY = false;
            getZ = false;
            xValue = 0;
            yValue = 0;
            zValue = 0;
            pointName = "";
        }
        public bool Open()
        {
            if (m_sFileName.Length <= 0)
                return false;
            streamReader = new StreamReader(m_sFileName, System.Text.Encoding.Default);
            if (streamReader == null)
            {
                fileReader.AddReportMessage(LogReportMessageType.Error,
                    string.Format(AssemblyContext.GetResourceString("ErrorFileNotFound", true), m_sFileName), 0);
            }
            return streamReader != null;
        }
        /// <summary>
        /// Skips empty and whitespace-only lines but still counts them. The byte total adds the
        /// line's character count plus one for a line ending. Returns null at end of file.
        /// </summary>
        public string ReadLine()
        {
            string data;
            while (true)
            {
                data = streamReader.ReadLine();
                if (data == null)
                    break;
                ++totalLinesRead;
                totalBytesRead += data.Length + 1;
                if (data.Trim().Length > 0)
                    break;
            }

            return data;
        }
        public bool Read(ref string sStr)
        {
            sStr = ReadLine();
            return sStr != null;
        }

        /// <summary>
        /// Writes the trimmed pieces into saFields and returns how many were written; an empty line
        /// still yields one empty field.
        /// </summary>
        public int GetFields(string sStr, string[] saFields)
        {
            int i = 0;
            if (sStr != null)
            {
                if (sStr.Length >= 0)
                {
                    char[] a = { '?' };
                    string[] items = sStr.Split(a);
                    int j = items.Length;
                    for (int k = 0; k < j; k++)
                        saFields[i++] = items[k].Trim();
                    for (int k = 0; k < i; k++)
                    {
                        if (saFields[k] == null)
                            saFields[k] = "";
                    }
                }
            }
            return i;
        }
        /// <summary>
        /// An empty string is not an error: it returns true with got left false. A failed parse
        /// logs the current line number and returns false.
        /// </summary>
        public bool GetIntValue(string sOrigin, ref bool got, ref int val)  // 数値部分取り出し
        {
            got = false;
            if (sOrigin.Length > 0)
            {
                try
                {
                    val = int.Parse(sOrigin);
                }
                catch (FormatException)
                {
                    AddReportMessage(LogReportMessageType.Error,
                        string.Format(AssemblyContext.GetResourceString("ErrorInvalidInt", true), LinesRead));
                    return false;
                }
                got = true;
            }
            return true;
        }
        public bool GetRealValue(string sOrigin, ref bool got, ref double val)  // 数値部分取り出し
        {
            got = false;
            if (sOrigin.Length > 0)
            {
                try
                {
                    // Parsing uses the invariant culture, so a point is the decimal separator
                    // whatever the machine's locale.
                    val = double.Parse(sOrigin, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    AddReportMessage(LogReportMessageType.Error,
                        string.Format(AssemblyContext.GetResourceString("ErrorInvalidReal", true), LinesRead));
                    return false;
                }
                got = true;
            }
            return true;
        }

        /// <summary>
        /// Reads the name from field 1, X from field 4, Z from field 9 and Y from field 21. Each
        /// field is read only when the line has enough fields. Returns true only when a number
        /// fails to parse, which stops the remaining fields from being read. Values parsed before
        /// the failure stay set.
        /// </summary>
        public bool SetValuesToFields(int nField, string[] saFields)
        {
            InitializeBuffer();
            if (recordType != ApaRecordType.TAG)     // TAG
                return false;
            if (nField > 1)
                pointName = saFields[1].Trim();
            if (nField > 4)
            {
                if (!GetRealValue(saFields[4].Trim(), ref getX, ref xValue))
                    return true;
            }
            if (nField > 21)
            {
                if (!GetRealValue(saFields[21].Trim(), ref getY, ref yValue))
                    return true;
            }
            if (nField > 9)
            {
                if (!GetRealValue(saFields[9].Trim(), ref getZ, ref zValue))
                    return true;
            }
            return false;
        }

        public void Process()
        {
            if (recordType == ApaRecordType.TAG)     // TAG
            {
                // Example: names "P", "P", "p" become "P", "P1" and "p2", because "p" matches "P"
                // and "p1" matches "P1" when case is ignored.
                string tmpPointName = pointName;
                string name = pointName;
                var n = 1;
                while (columnList.Any(x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase)))
                {
                    name = tmpPointName + n++;
                }
                // The name is recorded even when empty, so a second empty name becomes "1" and is
                // created as a point.
                columnList.Add(name);

                if (name.Length > 0)
                {
                    CreatePoint(name);
                }
            }
        }
        public void PostProcess()
        {
            // Works on the lazily created block, so it creates an empty block if no point was ever
            // made.
            RawDataBlock.Process();
        }
        public bool GetNext()
        {
            // Reset first so that a non-TAG line or the end of file leaves Process with nothing to
            // do.
            recordType = ApaRecordType.NULL;
            string str = "";
            if (!Read(ref str))
                return false;
            // Fields 0 to 21 are the only positions SetValuesToFields reads.
            string[] saFields = new string[22];
            int nFields = GetFields(str, saFields);
            if (nFields > 0 && saFields[0].Trim().ToUpper() == "TAG")
            {
                recordType = ApaRecordType.TAG;
                // The parse-failure result is ignored; the record is still processed with whatever
                // values were set.
                SetValuesToFields(nFields, saFields);
            }
            return true;
        }
        public void AddReportMessage(LogReportMessageType mType, string sMsg)
        {
            if (fileReader == null)
                return; // No object has been set
            fileReader.AddReportMessage(mType, sMsg, 0);
        }
        public void CreatePoint(string name)
        {
            // Without both X and Y the point is created with no position. Z is optional.
            if (getX && getY)
            {
                double y = yValue;
                double x = xValue;
                if (getZ)
                {
                    var z = zValue;
                    NewPoint(name, new Point3D(y, x, z));
                }
                else
                {
                    NewPoint(name, new Point3D(y, x));
                }
            }
            else
            {
                NewPoint(name, Point3D.Undefined);
            }
        }

        public void NewPoint(string name, Point3D pos)
        {
            if (fileReader == null)
                return; // No object has been set
            // Looks for an existing point with this name, relative to this file's block, before
            // choosing how to handle a clash.
            Brimeto.Vce.Coordinates.Point oPoint = _pointManager.FindFirstPoint(name, RawDataBlock);
            if (pos.IsUndefined)
            {
                if (oPoint != null)
                {
                    // With SameName._0, a record whose name already exists is dropped. Otherwise
                    // the suffixes 1 to 79 are tried in order, and the point is dropped if every
                    // one is taken.
                    if (Settings.PointSameName == SameName._0)
                        return;
                    string tmpName = name;
                    for (int i = 1; i <= 80; i++)
                    {
                        if (i == 80)
                            return;
                        name = tmpName + i;
                        oPoint = _pointManager.FindFirstPoint(name, RawDataBlock);
                        if (oPoint == null)
                            break;
                    }
                }
                // A point with no position is created directly, put on layer 1 and listed among
                // the block's related objects.
                oPoint = _pointManager.CreatePoint(name);
                oPoint.Layer = 1;
                RawDataBlock.RelatedObjects.Add(oPoint.SerialNumber);
            }
            else
            {
                if (oPoint != null)
                {
                    if (Settings.PointSameName == SameName._0)
                        return;
                    string tmpName = name;
                    for (int i = 1; i <= 80; i++)
                    {
                        if (i == 80)
                            return;
                        name = tmpName + i;
                        oPoint = _pointManager.FindFirstPoint(name, RawDataBlock);
                        if (oPoint == null)
                            break;
                    }
                }
                CoordSystem coordSystem = CoordSystem.Local;
                // Positioned points become raw coordinate records in the local system, entered as
                // north, east and elevation with both qualities marked invalid.
                Imported coordinate = new Imported(coordSystem, pos.Y, pos.X, CoordQuality.Invalid, pos.Z, CoordQuality.Invalid, CoordComponentType.North_East_Elevation, EnabledStatus.Enabled);
                RDCoordinate obj = RawDataBlock.CreateRawDataCoordinate(name, typeof(RDCoordinate).GUID) as RDCoordinate;
                obj.Coordinate = coordinate;
            }
        }

        public void Close()
        {
            streamReader.Close();
            streamReader = null;
        }
        public long Bytes => totalBytesRead;

        public int LinesRead => totalLinesRead;

        /// <summary>
        /// The block is created on first use, with the source file name attached, so every point
        /// from one file lands in the same block.
        /// </summary>
        public RawDataBlock RawDataBlock
        {
            get
            {
                if (rawDataBlock == null)
                {
                    RawDataContainer rawDataContainer = RawDataContainer.ProvideRawDataContainer(fileReader.TheProject);
                    rawDataBlock = (RawDataBlock)rawDataContainer.Add(typeof(GenIODataBlock));
                    rawDataBlock.FileProperties.FullName = m_sFileName;
                }
                return rawDataBlock;
            }
        }
        public Brimeto.Vce.Core.Components.Project TheProject => fileReader.TheProject;

        public void Dispose()
        {
            Close();
        }
    }
}
