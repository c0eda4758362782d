/*
 * Collects file paths for every device in the POS device group. It sorts closed files by extension
 * into real-time navigation, RMS and processed navigation lists. The constructor only stores the
 * context and creates empty lists, and ReadPosData must be called to fill them. Each call appends
 * again, so a second call repeats every path. NavRecords and RmsRecords stay empty in this code.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using MXDBInterface;
using Newtonsoft.Json;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.EventDatas;
using MXDbSharedCode.SharedCode.Obnofen;
using MXDbSharedCode.SharedCode.Time;
using MXDBInterfaces.Types;
using File = BRAVIBEX.Database.MxDB.Tables.File;

namespace BRAVIBEX.Database.MxDBModelImplementation.POS
{
    public class POSData : INavigationData, ICaptureData
    {
        /// <summary>
        /// Devices whose group id equals this value are treated as POS devices.
        /// </summary>
        private const long PosDeviceGroupId = 4L;

        public POSData(MxDBContext dbContext)
        {

            this.Properties = new List<DeviceConfigurationByRun>();
            this.NavRecords = new List<NavRecord>();
            this.RmsRecords = new List<RmsRecord>();
            this.RealTimeNavigationFiles = new List<string>();
            this.ProcessedNavigationFiles = new List<string>();
            this.RmsFiles = new List<string>();
            m_DbContext = dbContext;


        }

        private MxDBContext m_DbContext;
        public List<string> RealTimeNavigationFiles { get; private set; }
        public List<string> ProcessedNavigationFiles { get; private set; }
        public List<string> RmsFiles { get; set; }

        public void ReadPosData()
        {
            if (m_DbContext?.Devices == null || m_DbContext.Events == null)
                return;

            var posIds = m_DbContext.Devices.Where(device => device.DeviceGroup.Id == PosDeviceGroupId)
                .Select(r => r.Id).ToList();

            // With no POS devices the lists stay empty.
            if (posIds.Count == 0)
                return;

            var events = m_DbContext.Set<MxDB.Tables.Event>()
                .Where(e => posIds.Contains(e.Device.Id)).ToList();

            foreach (var @event in events)
            {
                if (@event == null || @event.Type.Id != (long)ComponentType.File)
                    continue;
                // There is no try/catch, so malformed event data throws out of ReadPosData.
                var fileActionData = JsonConvert.DeserializeObject<FileActionData>(@event.Data);

                if (fileActionData.Action != FileActions.Closed)
                    continue;

                var extension = System.IO.Path.GetExtension(fileActionData.Name);
                // Files without an extension are skipped.
                if (extension == string.Empty)
                    continue;

                var connectionString = new SQLiteConnectionStringBuilder(m_DbContext.Database.Connection.ConnectionString);

                if (string.IsNullOrEmpty(connectionString.DataSource))
                    continue;
                var fullFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(connectionString.DataSource), fileActionData.Path, fileActionData.Name);
                // The match is exact and case-sensitive, e.g. ".NAV" or ".txt" files are ignored.
                switch (extension)
                {
                    case ".nav":
                        this.RealTimeNavigationFiles.Add(fullFilePath);
                        break;
                    case ".rms":
                        this.RmsFiles.Add(fullFilePath);
                        break;
                    case ".sbet":
                        this.ProcessedNavigationFiles.Add(fullFilePath);
                        break;

                }
            }


        }

        public long Id { get; private set; }
        public string Name { get; private set; }
        public List<DeviceConfigurationByRun> Properties { get; set; }
        public TimeStamp TimeStamp { get; private set; }
        public ICaptureDevice CaptureDevice { get; private set; }
        public ICaptureFileSet<ICaptureDevice> CaptureFileSet { get; private set; }
        public IEnumerable<NavRecord> NavRecords { get; private set; }
        public IEnumerable<RmsRecord> RmsRecords { get; private set; }


    }
}
