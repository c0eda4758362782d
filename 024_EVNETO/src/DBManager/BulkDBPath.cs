/*
 * Holds per-symbol diff records and moves them in and out of the DIFF_Symbol table.
 * ChangedSymbol.ParseRow builds a record from a DataRow, ToItemArray produces the values for a
 * row, and QueryCreateTempTable and QueryTempTable supply the SQL for the table. Report links and
 * terminal from/to lists are stored as text columns. ReportHandle and ReportRowHandle pack a list
 * into one string of bracketed, '|'-separated entries and parse it back with a regex. Whether a
 * symbol counts as changed depends on its own state, its terminals and related symbols, and on the
 * categories of the reports it belongs to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using EVNETO.Common.Page;
using EVNETO.ProjectObject;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;

namespace EVNETO.DBManager
{
    /// <summary>
    /// One diff entry keyed by page node id and handle. It carries the attributes stored in
    /// DIFF_Symbol, plus in-memory lists of related handles and related symbols that ToItemArray
    /// does not write.
    /// </summary>
    internal class ChangedSymbol : EVNETOObjId
    {
        /// <summary>
        /// The item type is encoded in the stored handle as a suffix: Cabinet is "_C" and
        /// InnerBoard is "_B". Symbol and Cable have no suffix, and ParseRow never produces Cable.
        /// </summary>
        public enum eItemType
        {
            Symbol,
            InnerBoard,
            Cabinet,
            Cable,
        }
        public eItemType ItemType
        {
            get;
            set;
        }
        /// <summary>
        /// Column names used by QueryCreateTempTable and ParseRow. This enum's order is not the
        /// table's column order; the row layout is fixed by the CREATE TABLE text and by
        /// ToItemArray.
        /// </summary>
        public enum DiffSymbolColumns
        {
            PageNodeId,
            Handle,
            State,
            Location,
            Tag,
            SymbolGroupType,
            Maker,
            CatalogNo,
            Reports,
            FromTo,
        }

        public const string SymbolDiffTable = "DIFF_Symbol";
        /// <summary>
        /// relatedHandle is added to RelatedHandles only when it is non-empty. The state defaults
        /// to None, which the rest of the class treats as unchanged.
        /// </summary>
        public ChangedSymbol(long pageNodeId, string handle, ObjectDiff.eState state = ObjectDiff.eState.None, string relatedHandle = null)
            : base(pageNodeId, handle)
        {
            this.Status = state;
            if (!string.IsNullOrEmpty(relatedHandle))
            {
                this.RelatedHandles.Add(relatedHandle);
            }
        }
        /// <summary>
        /// Passes null to the other constructor and adds relatedHandle here instead, which gives
        /// the same result as passing it through.
        /// </summary>
        public ChangedSymbol(EVNETOObjId id,ObjectDiff.eState state = ObjectDiff.eState.None, string relatedHandle = null)
            : this(id.PageNodeId, id.Handle, state, null)
        {
            if (!string.IsNullOrEmpty(relatedHandle))
            {
                this.RelatedHandles.Add(relatedHandle);
            }
        }

        public string DBPath { get; set; }

        public string PageName { get; set; }

        public ObjectDiff.eState Status { get; set; }

        public string Location { get; set; }
        public string Tag { get; set; }
        public PageObject.SymbolGroupType SymbolGroup { get; set; }
        public string Maker { get; set; }
        public string CatalogNo { get; set; }

        /// <summary>
        /// Each list is stored as one text column through ReportHandle.ToDBString and
        /// TerminalFromTo.ToDBString. RelatedHandles and RelatedSymbols are not persisted.
        /// </summary>
        public List<ReportHandle> ReportHandles { get; } = new List<ReportHandle>();
        public List<TerminalFromTo> FromToList { get; } = new List<TerminalFromTo>();
        public List<string> RelatedHandles { get; set; } = new List<string>();
        public List<ChangedSymbol> RelatedSymbols { get; set; } = new List<ChangedSymbol>();

        /// <summary>
        /// Matches on both handle and page node id and ignores Category.
        /// </summary>
        public bool HasReportHandle(EVNETOObjId rep)
        {
            return this.ReportHandles.Any(x => x.Handle == rep.Handle && x.PageNodeId == rep.PageNodeId);
        }

        /// <summary>
        /// A symbol with no report handles never counts as changed. Its own non-None status is
        /// enough on its own. Otherwise a changed From or To terminal, or a changed related symbol,
        /// counts only when some report handle is in the NetList or Tanshidai category. Example:
        /// Status None, one To terminal changed, and only reports of other categories gives false.
        /// </summary>
        public bool HasChange
        {
            get
            {
                if (!this.ReportHandles.Any())
                {
                    return false;
                }
                if (this.Status != ObjectDiff.eState.None)
                {
                    return true;
                }
                bool hasTFChange = false;
                foreach(var f in this.FromToList)
                {
                    if (f.From != null && f.From.Status != ObjectDiff.eState.None)
                    {
                        hasTFChange = true;
                        break;
                    }
                    if (f.To != null && f.To.Status != ObjectDiff.eState.None)
                    {
                        hasTFChange = true;
                        break;
                    }
                }

                // Related symbols are checked only when no terminal change was found.
                if (!hasTFChange && this.RelatedSymbols != null)
                {
                    foreach(var r in this.RelatedSymbols)
                    {
                        if (r.Status != ObjectDiff.eState.None)
                        {
                            hasTFChange = true;
                            break;
                        }
                    }
                }

                if (hasTFChange)
                {
                    return this.ReportHandles.Any(x=>x.Category == SheetAttribute.Category.NetList || x.Category == SheetAttribute.Category.Tanshidai);
                }
                return false;
            }
        }

        /// <summary>
        /// Primary always qualifies. Group qualifies only with a non-blank maker or catalog number.
        /// Every other group type is excluded.
        /// </summary>
        public bool IsPartsListTarget
        {
            get
            {
                if (this.SymbolGroup == PageObject.SymbolGroupType.Primary)
                {
                    return true;
                }
                if (this.SymbolGroup == PageObject.SymbolGroupType.Group)
                {
                    return (!string.IsNullOrWhiteSpace(Maker) || !string.IsNullOrWhiteSpace(CatalogNo));
                }
                return false;
            }
        }

        /// <summary>
        /// Returns null for a null row. Exceptions are logged, not thrown. A failure before
        /// construction returns null; a failure while parsing report or from/to text returns a
        /// partly filled object.
        /// </summary>
        public static ChangedSymbol ParseRow(DataRow r)
        {
            if (r == null)
            {
                return null;
            }
            ChangedSymbol cs = null;

            try
            {
                long pageNodeId = Misc.GetLong(r, DiffSymbolColumns.PageNodeId);
                string handle = Misc.GetString(r, DiffSymbolColumns.Handle);
                long number = Misc.GetLong(r, DiffSymbolColumns.State);
                string loc = Misc.GetString(r, DiffSymbolColumns.Location);
                string tag = Misc.GetString(r, DiffSymbolColumns.Tag);
                string maker = Misc.GetString(r, DiffSymbolColumns.Maker);
                string catalogNo = Misc.GetString(r, DiffSymbolColumns.CatalogNo);
                string repHandles = Misc.GetString(r, DiffSymbolColumns.Reports);
                string ft = Misc.GetString(r, DiffSymbolColumns.FromTo);
                long symbolGroup = Misc.GetLong(r, DiffSymbolColumns.SymbolGroupType, -1);

                eItemType itemType = eItemType.Symbol;
                // Strips the type suffix so Handle holds the bare handle. For example, "A1F_C"
                // becomes Cabinet with handle "A1F", and TypedHandle adds the suffix back when
                // writing.
                if (handle.EndsWith("_C"))
                {
                    itemType = eItemType.Cabinet;
                    handle = handle.Substring(0, handle.Length - "_C".Length);
                }
                else if(handle.EndsWith("_B"))
                {
                    itemType = eItemType.InnerBoard;
                    handle = handle.Substring(0, handle.Length - "_B".Length);
                }

                // The State number is cast straight to ObjectDiff.eState, so stored values must
                // match that enum.
                cs = new ChangedSymbol(pageNodeId, handle, (ObjectDiff.eState)number);
                cs.Location = loc;
                cs.ItemType = itemType;
                cs.Tag = tag;
                cs.SymbolGroup = PageObject.SymbolGroupTypeExt.FromNumber((short)symbolGroup);
                cs.Maker = maker;
                cs.CatalogNo = catalogNo;

                cs.ReportHandles.AddRange(ReportHandle.ParseDBString(repHandles));
                cs.FromToList.AddRange(TerminalFromTo.ParseDBString(ft));
            }
            catch(Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }
            return cs;
        }

        /// <summary>
        /// The handle plus its type suffix: the form stored in the Handle column, and the inverse
        /// of the stripping in ParseRow.
        /// </summary>
        public string TypedHandle
        {
            get
            {
                string subHandle = string.Empty;
                switch (this.ItemType)
                {
                    case eItemType.InnerBoard:
                        subHandle = "_B";
                        break;
                    case eItemType.Cabinet:
                        subHandle = "_C";
                        break;
                }
                return this.Handle + subHandle;
            }
        }

        /// <summary>
        /// Values follow the column order of QueryCreateTempTable, so the two must change together.
        /// SymbolGroup is converted back to its number here.
        /// </summary>
        public object[] ToItemArray()
        {
            return new object[] { this.PageNodeId, this.TypedHandle, this.Status, 
                this.Location, 
                this.Tag, 
                this.Maker,
                this.CatalogNo,
                ReportHandle.ToDBString(this.ReportHandles), 
                TerminalFromTo.ToDBString(this.FromToList),
                PageObject.SymbolGroupTypeExt.ToNumber(this.SymbolGroup)
            };
        }

        /// <summary>
        /// The primary key is page node id plus typed handle. A symbol and a cabinet with the same
        /// bare handle on one page are therefore separate rows, while a repeated pair is rejected.
        /// </summary>
        public static string QueryCreateTempTable =
                        $"CREATE TABLE IF NOT EXISTS {SymbolDiffTable}" +
                        $" ({DiffSymbolColumns.PageNodeId} INTEGER NOT NULL" +
                        $", {DiffSymbolColumns.Handle} TEXT NOT NULL" +
                        $", {DiffSymbolColumns.State} INTEGER NOT NULL" +
                        $", {DiffSymbolColumns.Location} TEXT" +
                        $", {DiffSymbolColumns.Tag} TEXT" +
                        $", {DiffSymbolColumns.Maker} TEXT" +
                        $", {DiffSymbolColumns.CatalogNo} TEXT" +
                        $", {DiffSymbolColumns.Reports} TEXT" +
                        $", {DiffSymbolColumns.FromTo} TEXT"+
                        $", {DiffSymbolColumns.SymbolGroupType} INTEGER" +
                        $", PRIMARY KEY ({DiffSymbolColumns.PageNodeId}, {DiffSymbolColumns.Handle})" +
                        ")";

        public static string QueryTempTable = "SELECT * FROM " + SymbolDiffTable;
    }

    /// <summary>
    /// 図面登録帳票
    /// </summary>
    public class ReportHandle : EVNETOObjId
    {
        /// <summary>
        /// Entries are wrapped in these brackets and joined with no separator. For example,
        /// "[1|A|2][3|B|4]" holds two handles.
        /// </summary>
        private const string BracketS = "[";
        private const string BracketE = "]";
        public SheetAttribute.Category Category { get; set; }

        public ReportHandle(EVNETOObjId ijeid, SheetAttribute.Category category)
            : this(ijeid.PageNodeId, ijeid.Handle, category)
        {

        }
        public ReportHandle(long pageNodeId, string handle, SheetAttribute.Category category) : base(pageNodeId, handle)
        {
            this.Category = category;
        }

        /// <summary>
        /// Appends the category's integer value to the base id text, separated by '|'.
        /// </summary>
        private string ToDBString()
        {
            return base.ToString()
                +"|"+((int)Category).ToString();
        }
        /// <summary>
        /// Null input gives an empty string. The result is the form ParseDBString reads back.
        /// </summary>
        public static string ToDBString(IEnumerable<ReportHandle> handles)
        {
            string retStr = string.Empty;
            if (handles != null)
            {
                retStr = string.Join("", handles.Select(x => BracketS + x.ToDBString() + BracketE));
            }
            return retStr;
        }

        /// <summary>
        /// Each match runs from a '[' to the next ']'. Only entries that split into exactly three
        /// '|' fields (page node id, handle, category number) are kept; any others are skipped. The
        /// numeric fields go through Convert, which throws on non-numeric text.
        /// </summary>
        public static IEnumerable<ReportHandle> ParseDBString(string dbStr)
        {
            var retHandles = new List<ReportHandle>();
            if (!string.IsNullOrEmpty(dbStr))
            {
                var matches = System.Text.RegularExpressions.Regex.Matches(dbStr, @"\[.+?\]");
                foreach (System.Text.RegularExpressions.Match match in matches)
                {
                    string matchVal = match.Value;
                    if (!string.IsNullOrEmpty(matchVal))
                    {
                        matchVal = matchVal.TrimStart(BracketS.ToCharArray());
                        matchVal = matchVal.TrimEnd(BracketE.ToCharArray());
                        string[] splits = matchVal.Split("|".ToCharArray());
                        if (splits.Length == 3)
                        {
                            long pnId = Convert.ToInt64(splits[0]);
                            string hand = splits[1];
                            int category = Convert.ToInt32(splits[2]);
                            var rep = new ReportHandle(pnId, hand, (SheetAttribute.Category)category);
                            retHandles.Add(rep);
                        }
                    }
                }
            }
            return retHandles;
        }
    }

    /// <summary>
    /// Pairs an object id with a row index. Unlike ReportHandle, the id text is parsed by
    /// EVNETOObjId.FromString, so its field count is not fixed here.
    /// </summary>
    public class ReportRowHandle
    {
        private const string BracketS = "[";
        private const string BracketE = "]";
        public int RowIndex { get; set; }
        public EVNETOObjId Id { get; private set; }
        /// <summary>
        /// Handle and PageNodeId fall back to an empty string and -1 when Id is null.
        /// </summary>
        public string Handle
        {
            get
            {
                if (Id != null)
                {
                    return Id.Handle;
                }
                return string.Empty;
            }
        }
        public long PageNodeId
        {
            get
            {
                if (Id != null)
                {
                    return Id.PageNodeId;
                }
                return -1;
            }
        }

        public ReportRowHandle(EVNETOObjId ijeid, int index)
        {
            this.Id = ijeid;
            this.RowIndex = index;
        }

        /// <summary>
        /// Same text as ToString: the id text, '|', then the row index, which is the form
        /// FromString splits.
        /// </summary>
        private string ToDBString()
        {
            return Id.ToString()
                + "|" + RowIndex.ToString();
        }
        public static string ToDBString(IEnumerable<ReportRowHandle> handles)
        {
            string retStr = string.Empty;
            if (handles != null)
            {
                retStr = string.Join("", handles.Select(x => BracketS + x.ToDBString() + BracketE));
            }
            return retStr;
        }

        /// <summary>
        /// Uses the same bracket framing as ReportHandle, and each inner text is parsed by
        /// FromString.
        /// </summary>
        public static IEnumerable<ReportRowHandle> ParseDBString(string dbStr)
        {
            var retHandles = new List<ReportRowHandle>();
            if (!string.IsNullOrEmpty(dbStr))
            {
                var matches = System.Text.RegularExpressions.Regex.Matches(dbStr, @"\[.+?\]");
                foreach (System.Text.RegularExpressions.Match match in matches)
                {
                    string matchVal = match.Value;
                    if (!string.IsNullOrEmpty(matchVal))
                    {
                        matchVal = matchVal.TrimStart(BracketS.ToCharArray());
                        matchVal = matchVal.TrimEnd(BracketE.ToCharArray());

                        ReportRowHandle rep = ReportRowHandle.FromString(matchVal);
                        retHandles.Add(rep);
                    }
                }
            }
            return retHandles;
        }

        public static ReportRowHandle FromString(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return null;
            }
            // The last field is the row index, and the rest is rejoined for
            // EVNETOObjId.FromString, so the id text may itself contain '|'. For example,
            // "12|AB|4" gives id from "12|AB" and row 4.
            string[] sp = str.Split("|".ToCharArray());
            // With a single field nothing is left for the id, so the text is rejected.
            if (sp.Length < 2)
            {
                return null;
            }
            var spList = new List<string>(sp);
            spList.RemoveAt(spList.Count - 1);
            var ijeid = EVNETOObjId.FromString(string.Join("|", spList));
            if (ijeid == null)
            {
                return null;
            }
            // A last field that is not an integer also rejects the entry.
            int sp_index = -1;
            if (!int.TryParse(sp.Last(), out sp_index))
            {
                return null;
            }
            return new ReportRowHandle(ijeid, sp_index);
        }

        public override string ToString()
        {
            return Id.ToString()
                + "|" + RowIndex.ToString();
        }
    }
}
