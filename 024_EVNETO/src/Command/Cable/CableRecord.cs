/*
 * Holds one cable's data on a drawing page and moves it to and from the DWG_Cable table of a
 * SQLite project database. A record is keyed by page node id plus handle, kept in an EVNETOObjId,
 * and its named properties all read and write one case-insensitive attribute dictionary. The table
 * stores attributes, terminal handles and segment handles as JSON text columns, which the private
 * DataRow constructor parses back. GetRecords and GetRecord build records through that
 * constructor, UpdateDatabase inserts them, and DeleteFromDatabase clears a page. CreateCableTable
 * must have run before any of these touch the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Attribute;
using EVNETO.PageObject;
using Newtonsoft.Json;
using System.Data.SQLite;

namespace EVNETO.Command.Cable
{
    public class CableRecord
    {
        /// <summary>
        /// Holds the page node id and handle that PageNodeId and Handle forward to, so both
        /// properties share one identity object, which EVNETOId exposes.
        /// </summary>
        private EVNETOObjId _evnetoId = new EVNETOObjId();
        public EVNETOObjId EVNETOId => this._evnetoId;

        public long PageNodeId
        {
            get => _evnetoId.PageNodeId;
            set => _evnetoId.PageNodeId = value;
        }

        public string Handle
        {
            get => _evnetoId.Handle;
            set => _evnetoId.Handle = value;
        }

        /// <summary>
        /// Keys compare case-insensitively, so "TAG", "Tag" and "tag" address the same entry; the
        /// DataRow constructor rebuilds the dictionary to keep this comparer after JSON parsing.
        /// </summary>
        public Dictionary<string, string> Attributes { get; private set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Handles only; the page comes from PageNodeId, which HasTerminal and GetSegmentIds pair
        /// with each handle.
        /// </summary>
        public List<string> TerminalHandles { get; private set; } = new List<string>();
        public List<string> SegmentHandles { get; private set; } = new List<string>();

        /// <summary>
        /// Returns null only when Attributes is null and an empty string for an absent key, so a
        /// missing attribute and one set to "" read the same, and IsSameValues treats them as
        /// equal.
        /// </summary>
        public string GetAttribute(string attrTag)
        {
            if (this.Attributes == null) return null;
            return this.Attributes.ContainsKey(attrTag) ?
                this.Attributes[attrTag] :
                string.Empty;
        }
        /// <summary>
        /// Adds or overwrites the entry; returns false only when there is no dictionary to write
        /// to.
        /// </summary>
        public bool SetAttribute(string attrTag, string val)
        {
            if (this.Attributes == null) return false;
            this.Attributes[attrTag] = val;
            return true;
        }

        /// <summary>
        /// Parses the stored OPTIONS text; for an empty or unparsable string the result is whatever
        /// CatalogItemAttribute.FromString returns.
        /// </summary>
        public EVNETO.Common.Attribute.CatalogItemAttribute GetOptions()
        {
            return EVNETO.Common.Attribute.CatalogItemAttribute.FromString(GetAttribute("OPTIONS"));
        }

        /// <summary>
        /// A null option object or one with an empty Group is stored as an empty OPTIONS value
        /// instead of its text form.
        /// </summary>
        public bool UpdateOptions(EVNETO.Common.Attribute.CatalogItemAttribute optAttr)
        {
            var optStr = string.Empty;
            if (optAttr is not null && string.IsNullOrEmpty(optAttr.Group) == false)
            {
                optStr = optAttr.ToString();
            }

            return UpdateOptions(optStr);
        }

        /// <summary>
        /// Stores optStr only when CatalogItemAttribute.FromString gives a non-null result for it;
        /// otherwise OPTIONS is set to an empty string. Returns SetAttribute's success flag.
        /// </summary>
        public bool UpdateOptions(string optStr)
        {
            return SetAttribute("OPTIONS",
                CatalogItemAttribute.FromString(optStr) == null ? string.Empty : optStr
                );
        }

        /// <summary>
        /// Starts as Primary; the DataRow constructor overwrites it from the stored integer and
        /// UpdateDatabase writes it back as an int.
        /// </summary>
        private SymbolGroupType _symbolGroupType = SymbolGroupType.Primary;
        /// <summary>
        /// Reads true only for Primary, so any other enum value reads false; setting false always
        /// stores Secondary.
        /// </summary>
        public bool IsPrimary
        {
            get => _symbolGroupType == SymbolGroupType.Primary;
            set => _symbolGroupType = value ? SymbolGroupType.Primary : SymbolGroupType.Secondary;
        }

        public string Tag
        {
            get => GetAttribute("TAG");
            set => SetAttribute("TAG", value);
        }

        public string Location
        {
            get => GetAttribute("LOCATION");
            set => SetAttribute("LOCATION", value);
        }
        public string Maker
        {
            get => GetAttribute("MAKER");
            set => SetAttribute("MAKER", value);
        }

        public string CatalogNo
        {
            get => GetAttribute("CATALOGNO");
            set => SetAttribute("CATALOGNO", value);
        }

        public string WireNumber
        {
            get => GetAttribute("WIRENUMBER");
            set => SetAttribute("WIRENUMBER", value);
        }

        public string CableColor
        {
            get => GetAttribute("CABLECOLOR");
            set => SetAttribute("CABLECOLOR", value);
        }
        public string CableLength
        {
            get => GetAttribute("CABLELENGTH");
            set => SetAttribute("CABLELENGTH", value);
        }
        public string SignalName
        {
            get => GetAttribute("SIGNALNAME");
            set => SetAttribute("SIGNALNAME", value);
        }

        public string TerminalBlockNo
        {
            get => GetAttribute("TERMINALBLOCKNO");
            set => SetAttribute("TERMINALBLOCKNO", value);
        }
        /// <summary>
        /// Round-trips through CatalogItemAttribute, so the getter returns the parsed object's
        /// ToString rather than the raw stored text, and null when parsing gives null.
        /// </summary>
        public string Options
        {
            get => GetOptions()?.ToString();
            set => UpdateOptions(value);
        }

        /// <summary>
        /// The lower-case key still matches a stored "USERDEF01" because of the dictionary's
        /// case-insensitive comparer.
        /// </summary>
        public string UserDef01
        {
            get => GetAttribute("userDef01");
            set => SetAttribute("userDef01", value);
        }
        public string UserDef02
        {
            get => GetAttribute("userDef02");
            set => SetAttribute("userDef02", value);
        }
        public string UserDef03
        {
            get => GetAttribute("userDef03");
            set => SetAttribute("userDef03", value);
        }
        public string UserDef04
        {
            get => GetAttribute("userDef04");
            set => SetAttribute("userDef04", value);
        }
        public string UserDef05
        {
            get => GetAttribute("userDef05");
            set => SetAttribute("userDef05", value);
        }

        /// <summary>
        /// Gives an empty record: Primary group type, no attributes and no handles.
        /// </summary>
        public CableRecord()
        {
        }

        private CableRecord(DataRow r)
        {
            this.Handle = r.Field<string>(EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Handle.ToString());
            this.PageNodeId = r.Field<long>(EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.PageNodeId.ToString());
            // The stored integer is matched against each SymbolGroupType value; if none matches,
            // the field keeps its Primary default. Example: a stored 1 selects the member whose
            // integer value is 1.
            var intVal = r.Field<long>(EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.SymbolGroupType.ToString());
            foreach (SymbolGroupType groupType in Enum.GetValues(typeof(SymbolGroupType)))
            {
                if (intVal == (int)groupType)
                {
                    _symbolGroupType = groupType;
                    break;
                }
            }

            var atrrObj = r.Field<string>(EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Attribute.ToString());
            var termObj = r.Field<string>(EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Terminal.ToString());
            var segObj = r.Field<string>(EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Segment.ToString());

            // These three columns hold the JSON written by UpdateDatabase: an object of string
            // pairs and two string arrays.
            this.Attributes = JsonConvert.DeserializeObject<Dictionary<string, string>>(atrrObj);
            this.TerminalHandles = JsonConvert.DeserializeObject<List<string>>(termObj);
            this.SegmentHandles = JsonConvert.DeserializeObject<List<string>>(segObj);

            // Json.NET builds the dictionary with the default case-sensitive comparer, so it is
            // copied into a case-insensitive one; a JSON null becomes an empty dictionary and null
            // lists become empty lists, so later code need not check for null.
            this.Attributes = this.Attributes == null
                ? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, string>(this.Attributes, StringComparer.OrdinalIgnoreCase);
            if (this.TerminalHandles == null) this.TerminalHandles = new List<string>();
            if (this.SegmentHandles == null) this.SegmentHandles = new List<string>();

        }

        /// <summary>
        /// Removes every cable row of one page; the id is a long, so it enters the SQL text as
        /// digits only.
        /// </summary>
        public static void DeleteFromDatabase(DBConnection conn, long pageNodeId)
        {
            string query = $"DELETE FROM {EVNETO.Common.EVNETOApp.ProjectDBDef.TableNames.DWG_Cable} WHERE {EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.PageNodeId} = {pageNodeId}";
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", query);
            SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルの削除開始");
            conn.Execute(query);
            SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルの削除完了");
        }

        /// <summary>
        /// Inserts the records whose PageNodeId equals pageNodeId, one INSERT per record through
        /// one reused command, and returns how many were inserted. Example: three records of which
        /// two belong to the page give 2. Because (PageNodeId, Handle) is the primary key, a page's
        /// existing rows must be deleted first or a repeated handle makes the insert fail.
        /// </summary>
        public static int UpdateDatabase(DBConnection conn, long pageNodeId, IEnumerable<CableRecord> records)
        {
            // An empty input returns 0 before the query is built; a non-empty input with no record
            // on the page also yields 0, after the loop.
            if (records.Any() == false) return 0;
            SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルのレコード作成開始");
            // The column list and the @-parameter list come from the DWG_Cable enum in the same
            // order, so each column is bound by the parameter of the same name added below.
            var cols =
                    Enum.GetValues(typeof(EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable))
                    .Cast<EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable>()
                    .Select(en => en.ToString());

            string fields = string.Join(",", cols);
            string values = string.Join(",", cols.Select(f => "@" + f));

            string query = $"INSERT INTO {EVNETO.Common.EVNETOApp.ProjectDBDef.TableNames.DWG_Cable} ({fields}) VALUES ({values})";

            int result = 0;

            // Deferred filter, evaluated as the loop runs.
            IEnumerable<CableRecord> targetRecords = records.Where(cbl => cbl.PageNodeId == pageNodeId);
            using (var cmd = conn.Connection.CreateCommand())
            {
                cmd.CommandText = query;
                foreach (var rcd in targetRecords)
                {
                    SystemManager.Instance.LOGGER.Info("属性をJSON形式に変換開始");
                    string atrrObj = JsonConvert.SerializeObject(rcd.Attributes, Newtonsoft.Json.Formatting.None);
                    string termObj = JsonConvert.SerializeObject(rcd.TerminalHandles, Newtonsoft.Json.Formatting.None);
                    string segObj = JsonConvert.SerializeObject(rcd.SegmentHandles, Newtonsoft.Json.Formatting.None);
                    SystemManager.Instance.LOGGER.Info("属性をJSON形式に変換完了");

                    // Drops the previous record's parameters so each execution binds only this
                    // record's values.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue($"@{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Handle}", rcd.Handle);
                    // pageNodeId equals rcd.PageNodeId here because of the filter above.
                    cmd.Parameters.AddWithValue($"@{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.PageNodeId}", pageNodeId);
                    cmd.Parameters.AddWithValue($"@{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.SymbolGroupType}", (int)rcd._symbolGroupType);
                    cmd.Parameters.AddWithValue($"@{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Attribute}", atrrObj);
                    cmd.Parameters.AddWithValue($"@{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Terminal}", termObj);
                    cmd.Parameters.AddWithValue($"@{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Segment}", segObj);


                    SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルの挿入開始");
                    cmd.ExecuteNonQuery();
                    SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルの挿入完了");
                    result++;
                }
            }
            SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルのレコード作成完了");
            return result;
        }

        /// <summary>
        /// Any negative pageNodeId, including the default -1, reads rows of all pages; zero or more
        /// restricts the query to that page.
        /// </summary>
        public static List<CableRecord> GetRecords(DBConnection conn, long pageNodeId = -1)
        {
            string query = $"SELECT * FROM {EVNETO.Common.EVNETOApp.ProjectDBDef.TableNames.DWG_Cable}";
            if (pageNodeId >= 0)
            {
                query += $" WHERE {EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.PageNodeId} = {pageNodeId}";
            }

            SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルの値の取得開始");
            var tbl = conn.Execute(query);
            SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルの値の取得完了");
            // Each row is parsed by the private constructor; the list is empty when no row
            // matches.
            return tbl.AsEnumerable().Select(r => new CableRecord(r)).ToList();
        }

        /// <summary>
        /// Returns null for a null row instead of failing inside the constructor.
        /// </summary>
        internal static CableRecord GetRecord(DataRow row)
        {
            if (row == null) return null;
            return new CableRecord(row);
        }

        /// <summary>
        /// The composite primary key allows one handle on several pages, but only once per page.
        /// </summary>
        private static readonly string QueryCreateCableTable =
            $"CREATE TABLE IF NOT EXISTS {EVNETO.Common.EVNETOApp.ProjectDBDef.TableNames.DWG_Cable} ("
            + $"{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.PageNodeId} INTEGER NOT NULL, "
            + $"{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Handle} TEXT NOT NULL, "
            + $"{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.SymbolGroupType} INTEGER, "
            + $"{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Attribute} TEXT, "
            + $"{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Terminal} TEXT, "
            + $"{EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Segment} TEXT, "
            + $"PRIMARY KEY ({EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.PageNodeId}, {EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_Cable.Handle})"
            + ")";
        /// <summary>
        /// IF NOT EXISTS makes repeated calls harmless; a null connection is ignored without error.
        /// </summary>
        public static void CreateCableTable(DBConnection conn)
        {
            if (conn != null)
            {
                SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルの作成開始");
                conn.Execute(QueryCreateCableTable);
                SystemManager.Instance.LOGGER.Info("DWG_Cableテーブルの作成完了");
            }
        }

        /// <summary>
        /// Pairs each segment handle with this record's page, in list order.
        /// </summary>
        public IEnumerable<EVNETOObjId> GetSegmentIds()
        {
            return SegmentHandles.Select(h => new EVNETOObjId(this.PageNodeId, h));
        }

        /// <summary>
        /// A segment on another page never matches, even with the same handle; the handle test is
        /// List.Contains, which is ordinal and case-sensitive.
        /// </summary>
        public bool HasSegment(EVNETOObjId evnetoId)
        {
            if (this.PageNodeId != evnetoId.PageNodeId) return false;
            return SegmentHandles.Contains(evnetoId.Handle);
        }
        public bool HasSegment(long pageNodeId, string handle)
        {
            return HasSegment(new EVNETOObjId(pageNodeId, handle));
        }
        public bool HasTerminal(EVNETOObjId evnetoId)
        {
            if (this.PageNodeId != evnetoId.PageNodeId) return false;
            return TerminalHandles.Contains(evnetoId.Handle);
        }

        /// <summary>
        /// Compares content, not identity: Handle, PageNodeId and OPTIONS are ignored. Terminal and
        /// segment handles are compared as sorted copies, so order does not matter but duplicates
        /// do; e.g. [B, A] equals [A, B], while [A, A] differs from [A]. The fixed attribute values
        /// are compared last, in GetValues order.
        /// </summary>
        public bool IsSameValues(CableRecord other)
        {
            if (this.IsPrimary != other.IsPrimary) return false;

            var thisTerminals = new List<string>();
            var otherTerminals = new List<string>();
            thisTerminals.AddRange(this.TerminalHandles);
            otherTerminals.AddRange(other.TerminalHandles);
            thisTerminals.Sort();
            otherTerminals.Sort();
            if (thisTerminals.SequenceEqual(otherTerminals) == false) return false;

            thisTerminals.Clear();
            otherTerminals.Clear();
            thisTerminals.AddRange(this.SegmentHandles);
            otherTerminals.AddRange(other.SegmentHandles);
            thisTerminals.Sort();
            otherTerminals.Sort();
            if (thisTerminals.SequenceEqual(otherTerminals) == false) return false;

            return this.GetValues().SequenceEqual(other.GetValues());
        }

        /// <summary>
        /// Only these fourteen attributes take part in IsSameValues; any other keys in Attributes
        /// are not compared.
        /// </summary>
        private List<string> GetValues()
        {
            return new List<string>()
            {
                this.Tag,
                this.Location,
                this.Maker,
                this.CatalogNo,

                this.WireNumber,
                this.CableColor,
                this.CableLength,
                this.SignalName,
                this.TerminalBlockNo,

                this.UserDef01,
                this.UserDef02,
                this.UserDef03,
                this.UserDef04,
                this.UserDef05,
            };
        }
    }
}
