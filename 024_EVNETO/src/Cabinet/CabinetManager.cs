/*
 * Keeps one cached CabinetManager per project database path, holding that project's cabinet shapes
 * with their inner boards attached. Load reads cabinet and board rows from the project database,
 * first adding or repairing columns, and then swaps in live objects for every page open in the
 * editor. It reads block positions from closed drawings when columns were added, then links boards
 * to cabinets and collects unlinked boards in a dummy cabinet. UpdateItems writes the in-memory
 * list back, one page at a time, inside a single transaction. The other methods pick cabinets or
 * boards in the editor, list the symbols on a board, and map board points into model space.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.Reactor;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.Cabinet
{
    /// <summary>
    /// Instances exist only through GetManager, so every caller that passes the same database path
    /// shares one manager and one cabinet list.
    /// </summary>
    public class CabinetManager
    {
        #region Field
        /// <summary>
        /// Cache of managers, matched case-insensitively by DBPath in GetManager; nothing in this
        /// class removes entries.
        /// </summary>
        private static List<CabinetManager> _instances = new List<CabinetManager>();
        /// <summary>
        /// Non-dummy cabinets sorted by Name, with any dummy cabinet of unlinked boards kept after
        /// them; Load rebuilds it and Add preserves that order.
        /// </summary>
        private List<CabinetShape> _cabinetShapes = new List<CabinetShape>();
        private const bool _UsePartialMatch = true;
        #endregion

        #region Constructor
        /// <summary>
        /// Private so that managers come only from GetManager; the project name is derived from the
        /// database path.
        /// </summary>
        private CabinetManager(string dbPath)
        {
            DBPath = dbPath;
            ProjectName = ProjectUtility.GetProjectNameFromDBPath(DBPath);
        }
        #endregion

        #region Property
        public string ProjectName { get; private set; }
        public string DBPath { get; private set; }
        /// <summary>
        /// Returns the internal list itself, so callers see later changes made by Load, Add and
        /// Remove.
        /// </summary>
        public IEnumerable<CabinetShape> CabinetShapes { get { return _cabinetShapes; } }
        #endregion

        #region Method

        #region public static

        /// <summary>
        /// Paths that differ only in letter case share one manager. A new manager always loads
        /// once; an existing one reloads unless reload is false, in which case the cached list is
        /// returned as is.
        /// </summary>
        public static CabinetManager GetManager(string dbPath, bool reload = true)
        {
            var mgr = _instances.FirstOrDefault(x => string.Compare(x.DBPath, dbPath, true) == 0);
            if (mgr == null)
            {
                mgr = new CabinetManager(dbPath);
                _instances.Add(mgr);
                mgr.Load();
            }
            else if (reload) mgr.Load();
            return mgr;
        }

        /// <summary>
        /// Resolves the project's database path and defers to GetManager, so the same cache is
        /// used.
        /// </summary>
        public static CabinetManager GetManagerFromProjectName(string projeName, bool reload = true)
        {
            return GetManager(ProjectUtility.GetProjectDBPath(projeName), reload);
        }
        #endregion

        #region private
        /// <summary>
        /// Adds the cabinet columns that are missing and returns false only when all five already
        /// exist. The true result tells Load that positions must be read from the drawings. X and Y
        /// are added together, keyed on X alone. A new Location column is seeded from Name so
        /// existing rows keep a location.
        /// </summary>
        private bool UpdateCabinetDBTable(DBConnection conn)
        {
            var nameList = conn.GetFieldNames(ProjectDBDef.TableNames.DWG_Cabinet.ToString());

            if (nameList != null && nameList.Any())
            {
                bool xExists = nameList.Any(name => name == ProjectDBDef.DWG_Cabinet.X.ToString());
                bool locExists = nameList.Any(name => name == ProjectDBDef.DWG_Cabinet.Location.ToString());
                bool makerExists = nameList.Any(name => name == ProjectDBDef.DWG_Cabinet.Maker.ToString());
                bool cataloNoExists = nameList.Any(name => name == ProjectDBDef.DWG_Cabinet.CatalogNo.ToString());
                bool optionExists = nameList.Any(name => name == ProjectDBDef.DWG_Cabinet.Option.ToString());

                if (xExists && locExists && makerExists && cataloNoExists && optionExists) return false;

                if (!xExists)
                {
                    conn.Execute(CabinetShape.AddXColumn);
                    conn.Execute(CabinetShape.AddYColumn);
                }
                if (!locExists)
                {
                    conn.Execute(CabinetShape.AddCabinetLocationColumn);
                    conn.Execute($"UPDATE {ProjectDBDef.TableNames.DWG_Cabinet} SET {ProjectDBDef.DWG_Cabinet.Location} = {ProjectDBDef.DWG_Cabinet.Name}");
                }
                if (!makerExists) conn.Execute(CabinetShape.AddCabinetMakerColumn);
                if (!cataloNoExists) conn.Execute(CabinetShape.AddCabinetCatalogNoColumn);
                if (!optionExists) conn.Execute(CabinetShape.AddCabinetOptionColumn);
            }
            return true;
        }

        /// <summary>
        /// Same upgrade as the cabinet table for the board table, keyed on PosX for the PosX/PosY
        /// pair; it returns false only when nothing had to be added.
        /// </summary>
        public static bool UpdateBoardDBTable(DBConnection conn)
        {
            var nameList = conn.GetFieldNames(ProjectDBDef.TableNames.DWG_Board.ToString());

            if (nameList != null && nameList.Any())
            {
                bool posXExists = nameList.Any(name => name == ProjectDBDef.DWG_Board.PosX.ToString());
                bool locExists = nameList.Any(name => name == ProjectDBDef.DWG_Board.Location.ToString());
                bool makerExists = nameList.Any(name => name == ProjectDBDef.DWG_Board.Maker.ToString());
                bool cataloNoExists = nameList.Any(name => name == ProjectDBDef.DWG_Board.CatalogNo.ToString());
                bool optionExists = nameList.Any(name => name == ProjectDBDef.DWG_Board.Option.ToString());

                if (posXExists && locExists && makerExists && cataloNoExists && optionExists) return false;

                if (!posXExists)
                {
                    conn.Execute(InnerBoard.AddPosXColumn);
                    conn.Execute(InnerBoard.AddPosYColumn);
                }
                if (!locExists)
                {
                    conn.Execute(InnerBoard.AddBoardLocationColumn);
                    conn.Execute($"UPDATE {ProjectDBDef.TableNames.DWG_Board} SET {ProjectDBDef.DWG_Board.Location} = {ProjectDBDef.DWG_Board.Name}");
                }
                if (!makerExists) conn.Execute(InnerBoard.AddBoardMakerColumn);
                if (!cataloNoExists) conn.Execute(InnerBoard.AddBoardCatalogNoColumn);
                if (!optionExists) conn.Execute(InnerBoard.AddBoardOptionColumn);
            }
            return true;
        }

        /// <summary>
        /// Looks for extra columns named after a board column plus "TEXT", such as LocationTEXT,
        /// and returns false when none exist. Otherwise it copies their values into the plain
        /// columns and rebuilds the table so that only the DWG_Board enum columns are carried over.
        /// </summary>
        private bool RepairBoardTable(DBConnection conn)
        {
            var nameList = conn.GetFieldNames(ProjectDBDef.TableNames.DWG_Board.ToString());

            if (nameList == null || !nameList.Any()) return false;

            var locTxtExists = nameList.Any(name => name == ProjectDBDef.DWG_Board.Location + "TEXT");
            var makerTxtExists = nameList.Any(name => name == ProjectDBDef.DWG_Board.Maker + "TEXT");
            var catalogNoTxtExists = nameList.Any(name => name == ProjectDBDef.DWG_Board.CatalogNo + "TEXT");
            var optTxtExists = nameList.Any(name => name == ProjectDBDef.DWG_Board.Option + "TEXT");
            if (!locTxtExists && !makerTxtExists && !catalogNoTxtExists && !optTxtExists) return false;
            if (locTxtExists)
            {
                var locExits = nameList.Any(name => name == ProjectDBDef.DWG_Board.Location.ToString());
                if (locExits)
                {
                    // Copies the TEXT column into the plain column for every row; the same
                    // substitution is repeated in the rebuild's SELECT below.
                    conn.Execute($"UPDATE {ProjectDBDef.TableNames.DWG_Board} SET {ProjectDBDef.DWG_Board.Location} = {ProjectDBDef.DWG_Board.Location}TEXT");
                }
            }
            if (makerTxtExists)
            {
                var makerExits = nameList.Any(name => name == ProjectDBDef.DWG_Board.Maker.ToString());
                if (makerExits)
                {
                    conn.Execute($"UPDATE {ProjectDBDef.TableNames.DWG_Board} SET {ProjectDBDef.DWG_Board.Maker} = {ProjectDBDef.DWG_Board.Maker}TEXT");
                }
            }
            if (catalogNoTxtExists)
            {
                var catalogNoExits = nameList.Any(name => name == ProjectDBDef.DWG_Board.CatalogNo.ToString());
                if (catalogNoExits)
                {
                    conn.Execute($"UPDATE {ProjectDBDef.TableNames.DWG_Board} SET {ProjectDBDef.DWG_Board.CatalogNo} = {ProjectDBDef.DWG_Board.CatalogNo}TEXT");
                }
            }
            if (optTxtExists)
            {
                var optExits = nameList.Any(name => name == ProjectDBDef.DWG_Board.Option.ToString());
                if (optExits)
                {
                    conn.Execute($"UPDATE {ProjectDBDef.TableNames.DWG_Board} SET {ProjectDBDef.DWG_Board.Option} = {ProjectDBDef.DWG_Board.Option}TEXT");
                }
            }

            // The old table is renamed first so that InnerBoard.QueryCreateTable can create a
            // fresh table under the original name.
            var tableBak = $"{ProjectDBDef.TableNames.DWG_Board}BAK";
            var queryRename = $"ALTER TABLE {ProjectDBDef.TableNames.DWG_Board} RENAME TO {tableBak}";
            conn.Execute(queryRename);

            // column名リストと値レコードリストを作成
            List<string> columnNameList = new List<string>();
            List<string> ValueNameList = new List<string>();
            // Builds two parallel lists: position i of the INSERT column list is filled from
            // position i of the SELECT list. For example, when LocationTEXT exists, the column
            // "Location" is filled from "LocationTEXT"; any other column is filled from itself.
            foreach (var name in Enum.GetValues(typeof(ProjectDBDef.DWG_Board)))
            {
                columnNameList.Add(name.ToString());
                // 値を取得するとき、TEXTデータを取る。たとえば、ValueToRepairText列のnameを使うとき、ValueToRepairtextとなる。
                if ((name.Equals(ProjectDBDef.DWG_Board.Location) && locTxtExists) || (name.Equals(ProjectDBDef.DWG_Board.Maker) && makerTxtExists) || (name.Equals(ProjectDBDef.DWG_Board.CatalogNo) && catalogNoTxtExists) || (name.Equals(ProjectDBDef.DWG_Board.Option) && optTxtExists))
                {
                    ValueNameList.Add(name.ToString() + "TEXT");
                }
                else
                {
                    ValueNameList.Add(name.ToString());
                }
            }
            // 新しいテーブルを作成
            conn.Execute(InnerBoard.QueryCreateTable);
            // 古いテーブルからデータを新しいテーブルに移行
            var queryData = $"INSERT INTO {ProjectDBDef.TableNames.DWG_Board} ({string.Join(",", columnNameList)}) SELECT {string.Join(",", ValueNameList)} FROM {tableBak}";
            // Moves every row from the backup into the new table before the backup is dropped.
            conn.Execute(queryData);
            // 古いテーブルを削除
            var queryDrop = "DROP TABLE [" + tableBak + "]";
            conn.ExecuteScaler(queryDrop);
            // VACUUM runs after the drop to reclaim the space the backup used.
            conn.ExecuteScaler("VACUUM;");
            return true;
        }

        /// <summary>
        /// Reads cabinets and boards into local lists and assigns them to _cabinetShapes only near
        /// the end. Along the way, open pages override stored rows, and positions are refreshed
        /// from closed drawings when columns were just added. The method finishes by writing back
        /// the affected pages.
        /// </summary>
        public void Load()
        {
            var csis = new List<CabinetShape>();
            var bois = new List<InnerBoard>();
            // Page ids of the project. They filter both queries, and after the reactor loop they
            // hold only pages not open in the editor.
            var pageNodeIdList = ProjectUtility.GetPageNodeIds(DBPath);

            bool cabiHasUpdate = false;
            bool boardHasUpdate = false;
            using (var conn = new DBConnection(DBPath, true))
            {
                // The create statement runs first so that the column check and the select below
                // have a table to read.
                conn.Execute(CabinetShape.QueryCreateTable);
                cabiHasUpdate = UpdateCabinetDBTable(conn);
                string filter = string.Empty;
                // With no page ids there is no WHERE clause and every cabinet row is read; with
                // ids 3 and 7 the clause becomes " WHERE PageNodeId IN (3,7)".
                if (pageNodeIdList.Any()) filter = $" WHERE {ProjectDBDef.DWG_Cabinet.PageNodeId} IN ({string.Join(",", pageNodeIdList)})";
                var dt_csis = conn.Execute(CabinetShape.SQLSelectAll + filter);
                foreach (var row in dt_csis.AsEnumerable())
                {
                    var csi = CabinetShape.FromDataRow(row);
                    if (csi != null) csis.Add(csi);
                }
                // The board table is migrated, then created, then repaired, and only after that
                // read.
                boardHasUpdate = UpdateBoardDBTable(conn);
                conn.Execute(InnerBoard.QueryCreateTable);
                RepairBoardTable(conn);
                var dt_bois = conn.Execute(InnerBoard.SQLSelectAll);
                foreach (var row in dt_bois.AsEnumerable())
                {
                    // dt_bois側にはPageNodeと紐づいていない図面も情報開示されているため、pageNodeIdListからの絞り込みは必要!!(DBConnectionを抜けた後も同様の処理あり)
                    var boi = InnerBoard.FromDataRaw(row);
                    // Boards are filtered in code by page id because the board query has no WHERE
                    // clause.
                    if (boi != null && pageNodeIdList.Contains(boi.PageNodeId)) bois.Add(boi);
                }
            }

            //Powerlabについても処理するために分けて記述
            foreach (var mgr in EVNETOPageObjectManager.Instance.Reactors.Where(r => r.ProjectDBPath == this.DBPath))
            {
                // For a page open in the editor, its stored rows are discarded and replaced by
                // objects read from the drawing, so the drawing's current state wins over the
                // database.
                csis.RemoveAll(new Predicate<CabinetShape>(x => x.EVNETOId.PageNodeId == mgr.PageNodeId));
                bois.RemoveAll(new Predicate<InnerBoard>(x => x.EVNETOId.PageNodeId == mgr.PageNodeId));
                foreach (var objId in mgr.GetCabinetShapes(true))
                {
                    var csi = CabinetShape.Load(objId, mgr.PageNodeId);
                    if (csi != null) csis.Add(csi);
                }
                foreach (var objId in mgr.GetInnerBoards(true))
                {
                    var boi = InnerBoard.Load(objId, mgr.PageNodeId);
                    if (boi != null) bois.Add(boi);
                }
                // Removing the open page leaves pageNodeIdList holding only pages whose drawings
                // must be read from file below.
                pageNodeIdList.Remove(mgr.PageNodeId);
            }

            // Runs only after a migration. For every closed page that has cabinets or boards, the
            // DWG file is read into a separate Database and each item's coordinates are taken from
            // its block reference position.
            if (cabiHasUpdate || boardHasUpdate)
            {
                //Cabinetの位置情報更新
                foreach (var notOpenId in pageNodeIdList)
                {
                    // These are lazy queries over csis and bois; they are evaluated once by Any
                    // and again by the loops below.
                    var upCsi = csis.Where(x => x.PageNodeId == notOpenId);
                    var upBoi = bois.Where(x => x.PageNodeId == notOpenId);
                    if (upCsi.Any() || upBoi.Any())
                    {
                        var path = ProjectUtility.GetPagePath(ProjectName, notOpenId);
                        using (var db = new Database(false, true))
                        {
                            // Opens the drawing read-only into a side database, so the file is not
                            // opened in the editor.
                            db.ReadDwgFile(path, System.IO.FileShare.Read, true, "");
                            using (var tr = db.TransactionManager.StartTransaction())
                            {
                                if (cabiHasUpdate)
                                {
                                    foreach (var item in upCsi)
                                    {
                                        // Handles stored as strings are converted back to
                                        // ObjectIds in this side database; the transaction is
                                        // never committed because it only reads.
                                        var objId = db.ToObjectId(item.Handle);
                                        var blkRef = tr.GetObject(objId, OpenMode.ForRead, false, true) as BlockReference;
                                        item.X = blkRef.Position.X;
                                        item.Y = blkRef.Position.Y;
                                    }
                                }
                                if (boardHasUpdate)
                                {
                                    foreach (var item in upBoi)
                                    {
                                        var objId = db.ToObjectId(item.Handle);
                                        var blkRef = tr.GetObject(objId, OpenMode.ForRead, false, true) as BlockReference;
                                        item.PosX = blkRef.Position.X;
                                        item.PosY = blkRef.Position.Y;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Boardの紐づけ
            foreach (var cabi in csis)
            {
                // Boards are tied to cabinets by ParentEVNETOId. Each board that is placed is removed
                // so it cannot be added twice.
                foreach (var boi in bois.Where(x => x.ParentEVNETOId == cabi.EVNETOId))
                {
                    // Attaching a board here is what gives it a Parent, which ToModelPoint and
                    // ToCabinetPoint rely on.
                    cabi.Add(boi);
                }
                // すでに紐づいたBoard削除
                bois.RemoveAll(b => cabi.Contains(b));
            }
            _cabinetShapes.Clear();
            // Cabinets are sorted by Name only after boards are linked; the dummy added next
            // therefore always sits last.
            _cabinetShapes.AddRange(csis.OrderBy(c => c.Name));

            // Boards whose parent cabinet was not found are kept in a dummy cabinet, so they are
            // still reachable through CabinetShapes.
            if (bois.Any())
            {
                //IJEの板のみのダミー
                var dummy = new CabinetShape(true);
                // ToModelPoint places boards in a dummy cabinet by their own PosX/PosY rather than
                // by a cabinet's X/Y.
                bois.ForEach(b => dummy.Add(b));
                _cabinetShapes.Add(dummy);
            }

            // 更新内容があったらDBを更新
            if (cabiHasUpdate || boardHasUpdate)
            {
                List<long> nodeIdList = new List<long>();
                // The board ids come from every board, both those placed on a cabinet and those
                // left in the dummy.
                if (cabiHasUpdate) nodeIdList.AddRange(_cabinetShapes.Select(x => x.PageNodeId));
                if (boardHasUpdate) nodeIdList.AddRange(_cabinetShapes.SelectMany(x => x).Select(x => x.PageNodeId));
                // Writes back every affected page so the positions read from the drawings are
                // stored in the new columns.
                UpdateItems(nodeIdList.Distinct());
            }
        }

        public void UpdateItems(Database db)
        {
            // Writes back only the page that belongs to the given drawing database.
            var pageNodeId = EVNETO.Common.Utility.ProjectUtility.GetPageNodeId(db);
            UpdateItems(pageNodeId);
        }

        public void UpdateItems(long pageNodeIds)
        {
            UpdateItems(new long[] { pageNodeIds });
        }

        /// <summary>
        /// Replaces the stored rows of the given pages with the in-memory items for those pages. An
        /// empty sequence returns before a connection is opened. Cabinets and boards are written in
        /// one transaction committed at the end. For example, with pages {5}, every stored cabinet
        /// and board row of page 5 is deleted, and every non-dummy cabinet and every board whose
        /// PageNodeId is 5 is inserted anew.
        /// </summary>
        public void UpdateItems(IEnumerable<long> pageNodeIds)
        {
            if (!pageNodeIds.Any()) return;
            using (var conn = new DBConnection(DBPath, true))
            {
                conn.BeginTransaction();

                using (var adapter = new DBConnectionAdapter(conn))
                {
                    var table = adapter.Execute(CabinetShape.SQLSelectAll + $" WHERE {ProjectDBDef.DWG_Cabinet.PageNodeId} IN ({string.Join(",", pageNodeIds)})");
                    foreach (DataRow row in table.AsEnumerable())
                    {
                        // Rows are only marked deleted here; adapter.Update applies the deletions
                        // together with the new rows.
                        row.Delete();
                    }
                    foreach (var cabi in _cabinetShapes)
                    {
                        //該当するPageNodeIdのみ登録
                        if (pageNodeIds.Contains(cabi.PageNodeId))
                        {
                            // Dummy cabinets have no row of their own, but their boards are still
                            // written in the next block.
                            if (cabi != null && !cabi.IsDummy) table.Rows.Add(cabi.AsItemArray());
                        }
                    }
                    adapter.Update(table);
                }
                using (var adapter = new DBConnectionAdapter(conn))
                {
                    var table = adapter.Execute(InnerBoard.SQLSelectAll + $" WHERE {ProjectDBDef.DWG_Board.PageNodeId} IN ({string.Join(",", pageNodeIds)})");
                    foreach (DataRow row in table.AsEnumerable())
                    {
                        row.Delete();
                    }
                    // Boards are taken from all cabinets, including the dummy, so unlinked boards
                    // are stored as well.
                    foreach (var boar in _cabinetShapes.SelectMany(x => x))
                    {
                        //該当するPageNodeIdのみ登録
                        if (pageNodeIds.Contains(boar.PageNodeId))
                        {
                            table.Rows.Add(boar.AsItemArray());
                        }
                    }
                    adapter.Update(table);
                }
                conn.CommitTransaction();
            }
        }

        /// <summary>
        /// Returns null when the document has no project page id, or when the pick is cancelled or
        /// fails. A pick that is not a known cabinet on this page repeats the prompt. The match
        /// uses an EVNETOObjId built from the page id and the handle string. When massage is null
        /// or empty, a default prompt is shown.
        /// </summary>
        public CabinetShape SelectCabinet(Document doc, string massage = null)
        {
            var nodeId = EVNETO.Common.Utility.ProjectUtility.GetPageNodeId(doc);
            if (nodeId < 0) return null;

            var editor = doc.Editor;
            CabinetShape cabi = null;
            do
            {
                var res = editor.GetEntity(string.IsNullOrEmpty(massage) ? "\n筐体を選択:" : massage);
                if (res.Status == Itjp.Ijcad.EditorInput.PromptStatus.Cancel) return null;
                if (res.Status != Itjp.Ijcad.EditorInput.PromptStatus.OK) return null;
                var ijId = new EVNETOObjId(nodeId, res.ObjectId.Handle.ToString());
                cabi = CabinetShapes.FirstOrDefault(x => x.EVNETOId == ijId);
            } while (cabi == null);

            return cabi;
        }

        /// <summary>
        /// Works like SelectCabinet but searches boards across all cabinets, including the dummy,
        /// and builds the id from the ObjectId. It has no early return for a missing page id.
        /// </summary>
        public InnerBoard SelectBoard(Document doc, string massage = null)
        {
            var nodeId = EVNETO.Common.Utility.ProjectUtility.GetPageNodeId(doc);

            var editor = doc.Editor;
            // A lazy query, enumerated again on each pick, so it reflects the list at that moment.
            var bois = CabinetShapes.SelectMany(x => x);
            InnerBoard boi = null;
            do
            {
                var res = editor.GetEntity(string.IsNullOrEmpty(massage) ? "\n中板を選択:" : massage);
                if (res.Status == Itjp.Ijcad.EditorInput.PromptStatus.Cancel) return null;
                if (res.Status != Itjp.Ijcad.EditorInput.PromptStatus.OK) return null;
                var ijId = new EVNETOObjId(nodeId, res.ObjectId);
                boi = bois.FirstOrDefault(x => x.EVNETOId == ijId);
            } while (boi == null);

            return boi;
        }

        /// <summary>
        /// Collects Primary and Device symbol records whose location number starts with the board's
        /// Location, returning an empty list for a null board. Stored rows come first; then records
        /// for every page open in the editor are replaced with symbols read from the live drawing.
        /// </summary>
        public List<PageSymbolRecord> GetSymbolRecordsFromInnerBoard(InnerBoard board)
        {
            var ret = new List<PageSymbolRecord>();
            if (board == null) return ret;
            using (var conn = new DBConnection(DBPath, true))
            {
                var targetGroup = new List<SymbolGroupType>() { SymbolGroupType.Primary, SymbolGroupType.Device };
                var groupConditions = string.Join(",", targetGroup.Select(x => x.ToNumber().ToString()));
                // Single quotes are doubled so that a location containing an apostrophe stays
                // inside the SQL literal. A null location interpolates as empty, giving LIKE '%',
                // which matches every location.
                var location = board.Location?.Replace("'", "''");
                var query = $"SELECT * FROM {ProjectDBDef.TableNames.DWG_PageSymbol}" +
                    $" WHERE {ProjectDBDef.DWG_PageSymbol.LocationNo} LIKE '{location}%'" +
                    $" AND {ProjectDBDef.DWG_PageSymbol.SymbolGroupType} IN ({groupConditions})";
                // LIKE 'A1%' matches locations such as "A1", "A12" and "A1-3", so the match is a
                // prefix match, not an exact one.
                var dt = conn.Execute(query);
                ret.AddRange(dt.AsEnumerable().Select(r => new PageSymbolRecord(r, true)));
            }

            //Powerlabについても処理するために分けて記述
            foreach (var mgr in EVNETOPageObjectManager.Instance.Reactors.Where(r => r.ProjectDBPath == this.DBPath))
            {
                //開かれている図面はPowerlabからだけ取得する。
                ret.RemoveAll(new Predicate<PageSymbolRecord>(x => x.PageNodeId == mgr.PageNodeId));
                // Circuit, device, rail and duct symbols are merged and de-duplicated so each
                // object is loaded once.
                foreach (var objId in mgr.GetCircuitSymbols(true)
                                        .Union(mgr.GetDeviceSymbols(true))
                                        .Union(mgr.GetRailDeviceSymbols(true))
                                        .Union(mgr.GetDuctDeviceSymbols(true))
                                        .Distinct()
                                        .ToList())
                {
                    var item = PageSymbolRecord.Load(objId);
                    if (item == null) continue;
                    //PowerLabからとれない情報もあるが、間に合わせで使用。
                    if (item.LocationNo == null) continue;
                    // Applies the same prefix rule as the SQL LIKE, with a null board location
                    // matching everything.
                    if (!item.LocationNo.StartsWith(board.Location ?? string.Empty)) continue;
                    //配電盤配線用いプリミティブの場合、親ハンドルをチェック
                    if (item.SymbolGroupType == SymbolGroupType.Primary)
                    {
                        using (var tr = objId.Database.TransactionManager.StartTransaction())
                        {
                            // For Primary symbols the owning block table record must be named
                            // board.BlockName. Leaving via continue disposes the read-only
                            // transaction without committing it.
                            var obj = tr.GetObject(objId, OpenMode.ForRead, false, true);
                            var btr = tr.GetObject(obj.OwnerId, OpenMode.ForRead) as BlockTableRecord;
                            if (btr == null || btr.Name != board.BlockName) continue;
                        }
                        // A Primary symbol that carries a parent handle must also point at this
                        // board; one with no parent handle passes on the block name alone.
                        if (!string.IsNullOrEmpty(item.ParentHandle) && item.ParentHandle != board.Handle) continue;
                    }
                    ret.Add(item);
                }
            }
            return ret;
        }

        /// <summary>
        /// Ignores null and cabinets already present with the same page id and handle. Otherwise it
        /// rebuilds the list sorted by Name with dummy cabinets moved to the end, matching the
        /// order Load produces. Nothing is written to the database here.
        /// </summary>
        public void Add(CabinetShape cabi)
        {
            if (cabi == null || _cabinetShapes.Any(x => x.PageNodeId == cabi.PageNodeId && x.Handle == cabi.Handle))
                return;
            var tmpCabis = new List<CabinetShape>(_cabinetShapes);
            tmpCabis.Add(cabi);

            var dummy = tmpCabis.Where(c => c.IsDummy).ToList();
            tmpCabis.RemoveAll(c => c.IsDummy);

            _cabinetShapes.Clear();
            _cabinetShapes.AddRange(tmpCabis.OrderBy(c => c.Name));
            _cabinetShapes.AddRange(dummy);
        }

        /// <summary>
        /// Removes by reference from the in-memory list only; UpdateItems must be called to change
        /// the database.
        /// </summary>
        public void Remove(CabinetShape cabi)
        {
            if (cabi == null)
                return;
            _cabinetShapes.Remove(cabi);
        }

        /// <summary>
        /// Returns the first board with the given page id and handle across all cabinets, including
        /// the dummy, or null if there is none.
        /// </summary>
        public InnerBoard GetBoard(long pageNodeId, string handle)
        {
            InnerBoard board = null;
            foreach (var cabi in this.CabinetShapes)
            {
                board = cabi
                    .FirstOrDefault(b => b.PageNodeId == pageNodeId && b.Handle == handle);
                if (board != null) break;
            }
            return board;
        }

        public Point3d ToModelPoint(InnerBoard board, Point3d ptSym)
        {
            // The page scale is looked up per call from the board's page; ToModelBound fetches it
            // once for both corners.
            var pageScale = DwgInfoUtils.GetPageScaleRatio(DBPath, board.PageNodeId);
            return ToModelPoint(board, ptSym, pageScale);
        }

        /// <summary>
        /// Maps a board-local point to model space in four steps: board to cabinet 3D, cabinet to
        /// the drawn face given by board.Face, page scale, then offset. The offset is the cabinet
        /// X/Y, or the board's own PosX/PosY when its parent is the dummy. Z is dropped. For
        /// example, a face point (10, 20) with scale 2 and the cabinet at (100, 50) becomes (120,
        /// 90).
        /// </summary>
        private static Point3d ToModelPoint(InnerBoard board, Point3d ptSym, double pageScale)
        {
            var pt = ToCabinetPoint(board, ptSym);
            // board.Parent must be set, as it is for every board Load or Add links to a cabinet;
            // ToFacePoint reads its dimensions.
            pt = ToFacePoint(board.Parent, pt, board.Face);
            pt = new Point3d(pt.X * pageScale, pt.Y * pageScale, 0);
            if (board.Parent.IsDummy)
                pt = new Point3d(pt.X + board.PosX, pt.Y + board.PosY, 0);
            else pt = new Point3d(pt.X + board.Parent.X, pt.Y + board.Parent.Y, 0);
            return pt;
        }

        /// <summary>
        /// Finds the board by the symbol's ParentHandle. With no such board the extents are
        /// returned unchanged; otherwise both corners are mapped with the same page scale.
        /// </summary>
        public Extents3d ToModelBound(DeviceSymbol sym, Extents3d ext)
        {
            var board = GetBoard(sym.PageNodeId, sym.ParentHandle);
            if (board == null)
                return ext;
            var pageScale = DwgInfoUtils.GetPageScaleRatio(DBPath, board.PageNodeId);
            var min = ToModelPoint(board, ext.MinPoint, pageScale);
            var max = ToModelPoint(board, ext.MaxPoint, pageScale);
            return new Extents3d(min, max);
        }

        /// <summary>
        /// Places a point on a board into cabinet coordinates. The board's X is added and its Y
        /// subtracted, and Z gains the board's Z plus T. A board in the dummy cabinet, or one with
        /// no parent, stops after that offset. Otherwise a rotation and then a displacement chosen
        /// by board.Face are applied; any face not listed keeps the identity transforms.
        /// </summary>
        public static Point3d ToCabinetPoint(InnerBoard board, Point3d ptInBoard)
        {
            var cabi = board.Parent;
            var pt3dInCabi = new Point3d(ptInBoard.X + board.X, ptInBoard.Y - board.Y, ptInBoard.Z + board.Z + board.T);
            //ダミー筐体の場合は処理する必要なし。
            if (cabi == null || cabi.IsDummy)
                return pt3dInCabi;
            //筐体から見た中板の位置
            var mRot = Matrix3d.Identity;
            var mMove = Matrix3d.Identity;
            if (board.Face == CabinetShape.eFace.eRight)
            {
                // For the right face, the board plane is turned -90° about the Y axis through the
                // origin before being moved to the cabinet's right side at (W, H, -D).
                mRot = Matrix3d.Rotation(-Math.PI / 2, Vector3d.YAxis, Point3d.Origin);
                mMove = Matrix3d.Displacement(new Vector3d(cabi.W, cabi.H, -cabi.D));
            }
            else if (board.Face == CabinetShape.eFace.eFront)
            {
                mMove = Matrix3d.Displacement(new Vector3d(0, cabi.H, -cabi.D));
            }
            else if (board.Face == CabinetShape.eFace.eDoor)
            {
                // Centers the door in the cabinet. With W=600 and DoorW=500, X shifts by 50; with
                // H=1800 and DoorH=1700, Y shifts by 1750. Z becomes ptZ + Z + T - 2Z - T = ptZ -
                // Z, mirroring the board depth.
                mMove = Matrix3d.Displacement(new Vector3d((cabi.W - cabi.DoorW) * 0.5, cabi.H - (cabi.H - cabi.DoorH) * 0.5, -board.Z * 2 - board.T));
            }
            else if (board.Face == CabinetShape.eFace.eLeft)
            {
                mRot = Matrix3d.Rotation(Math.PI / 2, Vector3d.YAxis, Point3d.Origin);
                mMove = Matrix3d.Displacement(new Vector3d(0, cabi.H, -cabi.DoorD));
            }
            else if (board.Face == CabinetShape.eFace.eDoorTop)
            {
                mMove = Matrix3d.Displacement(new Vector3d(0, cabi.H, 0));
            }
            //筐体上のポイントを算出
            pt3dInCabi = pt3dInCabi.TransformBy(mRot);
            pt3dInCabi = pt3dInCabi.TransformBy(mMove);

            //ここまでで筐体を正面から見たポイントになるので
            return pt3dInCabi;
        }

        /// <summary>
        /// Unfolds a cabinet point onto the flat drawing of one face. The top and bottom are turned
        /// ±90° about the X axis, and the right and left about the Y axis. Each is then shifted
        /// away from the front view by cabi.Pitch, plus the depth D for all but the left face. Any
        /// other face returns the point unchanged.
        /// </summary>
        public static Point3d ToFacePoint(CabinetShape cabi, Point3d pt3dInCabi, CabinetShape.eFace faceToDraw)
        {
            var pt3d = new Point3d(pt3dInCabi.X, pt3dInCabi.Y, pt3dInCabi.Z);

            //描いている一辺からみたポイントに変換する。
            var mRot = Matrix3d.Identity;
            var mMove = Matrix3d.Identity;
            if (faceToDraw == CabinetShape.eFace.eTop)
            {
                mRot = Matrix3d.Rotation(Math.PI / 2, Vector3d.XAxis, new Point3d(0, cabi.H, -cabi.D));
                mMove = Matrix3d.Displacement(new Vector3d(0, cabi.Pitch + cabi.D, cabi.D));

            }
            else if (faceToDraw == CabinetShape.eFace.eBottom)
            {
                mRot = Matrix3d.Rotation(-Math.PI / 2, Vector3d.XAxis, new Point3d(0, 0, -cabi.D));
                mMove = Matrix3d.Displacement(new Vector3d(0, -cabi.Pitch - cabi.D, cabi.D));
            }
            else if (faceToDraw == CabinetShape.eFace.eRight)
            {
                mRot = Matrix3d.Rotation(-Math.PI / 2, Vector3d.YAxis, new Point3d(cabi.W, 0, -cabi.D));
                mMove = Matrix3d.Displacement(new Vector3d(cabi.Pitch + cabi.D, 0, cabi.D));
            }
            else if (faceToDraw == CabinetShape.eFace.eLeft)
            {
                mRot = Matrix3d.Rotation(Math.PI / 2, Vector3d.YAxis, Point3d.Origin);
                mMove = Matrix3d.Displacement(new Vector3d(-cabi.Pitch, 0, 0));
            }
            pt3d = pt3d.TransformBy(mRot);
            pt3d = pt3d.TransformBy(mMove);
            return pt3d; ;
        }
        #endregion

        #region 機器配置用
        /// <summary>
        /// Treats null and empty strings as equal, so null against "" gives true. Otherwise it uses
        /// ordinal, case-sensitive equality, so "A" against "a" gives false.
        /// </summary>
        public static bool IsSameValue(string str1, string str2)
        {
            if (str1 == str2 || (string.IsNullOrEmpty(str1) && string.IsNullOrEmpty(str2))) return true;
            return false;
        }

        /// <summary>
        /// Two records pair only if both are non-null, their group types differ, and their tag,
        /// maker, catalog number and location number match under IsSameValue.
        /// </summary>
        public static bool IsPairSymbol(PageSymbolRecord item1, PageSymbolRecord item2)
        {
            if (item1 == null || item2 == null || item1.SymbolGroupType == item2.SymbolGroupType) return false;
            return IsSameValue(item1.Tag, item2.Tag)
                && IsSameValue(item1.Maker, item2.Maker)
                && IsSameValue(item1.CatalogNo, item2.CatalogNo)
                && IsSameValue(item1.LocationNo, item2.LocationNo);
        }
        #endregion

        #region 固有 from canvas

        /// <summary>
        /// Rescales cabinets, boards and device, duct and rail symbols in the given block table
        /// record. It does nothing and returns true for a null database, or for a scale that is
        /// negative or within 0.0001 of zero. It returns false as soon as one block fails to change
        /// scale.
        /// </summary>
        public static bool SetShapeScale(Transaction tr, Database db, long pageNodeId, double scale)
        {
            if (db == null || scale < 0 || scale.IsEqualReal(0, 0.0001))
                return true;
            var btr = tr.GetObject(db.GetBlockTableRecordId(), OpenMode.ForRead) as BlockTableRecord;
            var factory = new EVNETO.PageObject.PageObjectFactory(tr, db, pageNodeId);
            var targetIds = new List<ObjectId>();
            // Ids are collected in a first pass and modified in a second, so the record is not
            // enumerated while its entities are opened for write.
            foreach (var idBtr in btr)
            {
                //シンボル
                if (!idBtr.IsObjectClass(typeof(BlockReference))) continue;
                if (CabinetShape.Load(idBtr, pageNodeId) != null) targetIds.Add(idBtr);
                else if (InnerBoard.Load(idBtr, pageNodeId) != null) targetIds.Add(idBtr);
                else
                {
                    var sym = factory.GetPageSymbol(idBtr);
                    if (sym != null)
                    {
                        if (sym.SymbolKind == PageSymbolXDataIO.SymbolKind.Device ||
                            sym.SymbolKind == PageSymbolXDataIO.SymbolKind.Duct ||
                            sym.SymbolKind == PageSymbolXDataIO.SymbolKind.Rail)
                        {
                            targetIds.Add(idBtr);
                        }
                    }
                }
            }
            foreach (var idBtr in targetIds)
            {
                var blkRef = tr.GetObject(idBtr, OpenMode.ForWrite, false, true) as BlockReference;
                if (blkRef == null) continue;
                var oldScale = blkRef.ScaleFactors.X;
                var oldPos = blkRef.Position;
                // Position is scaled about the origin by the ratio of new to old X scale. With
                // oldScale 1 and scale 2, a block at (10, 5) moves to (20, 10).
                blkRef.Position = blkRef.Position * (scale / oldScale);
                // The last argument is true when the new scale is within 0.0001 of 1.0.
                if (!tr.ChangeBlockScaleFactor(db, idBtr, pageNodeId, false, scale.IsEqualReal(1.0, 0.0001)))
                {
                    // Only the block that failed gets its position restored before returning
                    // false.
                    blkRef.Position = oldPos;
                    return false;
                }
            }
            return true;
        }
        #endregion

        #endregion
    }
}
