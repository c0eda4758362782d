using EVNETO.Command.Cable;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace EVNETO.DBManager
{
    /// <summary>
    /// Stores the objects of one page drawing in the work DB: the page's rows of DWG_PageSymbol
    /// (symbols with their attributes as JSON), DWG_WireElement (one row per link of each wire
    /// element, with the circuit symbols at its ends), DWG_SenbanSymbol (wire numbers) and
    /// DWG_Cable are replaced by what the drawing holds. Tables the work DB does not have are
    /// left alone.
    /// </summary>
    public class PageObjectDBManager
    {
        private readonly string _workDbPath;

        public PageObjectDBManager(string workDbPath)
        {
            _workDbPath = workDbPath;
        }

        /// <summary>Saves every object of the page; false when nothing could be saved.</summary>
        public bool SaveAll(Database db, long pageNodeId, DBConnection workDb = null)
        {
            // Only a connection opened here is disposed in finally. A workDb passed in stays open
            // for the caller.
            var conn = workDb ?? new DBConnection(_workDbPath, true);
            try
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var factory = new PageObjectFactory(tr, db, pageNodeId);
                    // Page symbols are stored under their own class names (DeviceSymbol, CircuitSymbol, ...), not PageSymbol.
                    var symbols = factory.GetPageSymbols(EVNETO.Common.Utility.DwgInfoUtils.IterateModelSpace(tr, db, true).Select(e => e.ObjectId).ToList());
                    var wires = factory.GetAllWireElements(db);
                    // Wire numbers have no (id, page) constructor for the factory: they are read as the commands read them.
                    var wireNos = EVNETO.Common.Utility.DwgInfoUtils.IterateModelSpace(tr, db, true).OfType<BlockReference>()
                        .Where(b => b.GetXDataForApplication(typeof(WireNoSymbol).Name) != null)
                        .Select(b => WireNoBaseSymbol.GetSymbol(tr, db, b.ObjectId) as WireNoSymbol).Where(s => s != null).ToList();
                    // Everything is read from the drawing before the work DB transaction starts.
                    // An exception while reading reaches the catch without touching the DB.
                    var cables = factory.GetAllSymbols<CableSymbol>(db);

                    // The three table replacements and the cable update all run inside this one
                    // work DB transaction.
                    conn.BeginTransaction();
                    SavePageSymbols(conn, db, pageNodeId, symbols);
                    SaveWireElements(conn, db, pageNodeId, wires);
                    SaveWireNumbers(conn, db, pageNodeId, wireNos);
                    // Cables are written by CableRecord rather than Replace, so the table check is
                    // made here instead.
                    if (conn.ExistTable(ProjectDBDef.TableNames.DWG_Cable.ToString()))
                    {
                        CableRecord.DeleteFromDatabase(conn, pageNodeId);
                        CableRecord.UpdateDatabase(conn, pageNodeId, cables.Select(c => c.Record).Where(r => r != null));
                    }
                    conn.CommitTransaction();
                    // The drawing transaction is only read from. It is committed after the DB
                    // commit.
                    tr.Commit();
                }
                SystemManager.Instance.LOGGER.InfoFormat("ページオブジェクト保存 : page={0}", pageNodeId);
                // True even when some tables were missing and skipped.
                return true;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error("ページオブジェクト保存エラー", ex);
                return false;
            }
            finally
            {
                if (workDb == null) { conn.Dispose(); }
            }
        }

        private static void Replace(DBConnection conn, string table, long pageNodeId, IEnumerable<Dictionary<string, object>> rows)
        {
            // A missing table is skipped whole: nothing is deleted and nothing inserted.
            if (!conn.ExistTable(table)) { return; }
            using (var cmd = conn.Connection.CreateCommand())
            {
                // All of the page's rows are deleted first, so objects removed from the drawing
                // drop out. An empty row list just clears the page.
                cmd.CommandText = $"DELETE FROM {table} WHERE PageNodeId = @page";
                cmd.Parameters.AddWithValue("@page", pageNodeId);
                cmd.ExecuteNonQuery();
            }
            foreach (var row in rows)
            {
                using (var cmd = conn.Connection.CreateCommand())
                {
                    // Column names are the row's dictionary keys, and each parameter is "@" plus
                    // the key. Each row is built from its own keys.
                    cmd.CommandText = $"INSERT INTO {table} ({string.Join(",", row.Keys)}) VALUES ({string.Join(",", row.Keys.Select(k => "@" + k))})";
                    foreach (var pair in row)
                    {
                        // Null becomes DBNull.Value, so the column is stored as NULL.
                        cmd.Parameters.AddWithValue("@" + pair.Key, pair.Value ?? DBNull.Value);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static void SavePageSymbols(DBConnection conn, Database db, long pageNodeId, IEnumerable<PageSymbol> symbols)
        {
            // ToList builds every PageSymbolRecord before Replace runs. An exception while
            // building them therefore happens before the DELETE.
            var rows = symbols.Select(sym =>
            {
                var rec = new PageSymbolRecord(sym, db);
                return new Dictionary<string, object>
                {
                    [ProjectDBDef.DWG_PageSymbol.Handle.ToString()] = sym.Handle,
                    [ProjectDBDef.DWG_PageSymbol.PageNodeId.ToString()] = pageNodeId,
                    [ProjectDBDef.DWG_PageSymbol.Tag.ToString()] = rec.Tag,
                    [ProjectDBDef.DWG_PageSymbol.LocationNo.ToString()] = rec.LocationNo,
                    [ProjectDBDef.DWG_PageSymbol.Maker.ToString()] = rec.Maker,
                    [ProjectDBDef.DWG_PageSymbol.CatalogNo.ToString()] = rec.CatalogNo,
                    [ProjectDBDef.DWG_PageSymbol.SymbolGroupType.ToString()] = rec.SymbolGroupType.ToNumber(),
                    [ProjectDBDef.DWG_PageSymbol.IsParent.ToString()] = sym.IsParent ? 1 : 0,
                    [ProjectDBDef.DWG_PageSymbol.IsTerminal.ToString()] = rec.IsTerminal ? 1 : 0,
                    [ProjectDBDef.DWG_PageSymbol.Contact.ToString()] = rec.Contact.ToTextNONC(),
                    [ProjectDBDef.DWG_PageSymbol.X.ToString()] = rec.X,
                    [ProjectDBDef.DWG_PageSymbol.Y.ToString()] = rec.Y,
                    [ProjectDBDef.DWG_PageSymbol.Attributes.ToString()] = JsonConvert.SerializeObject(rec.GetAllAttributes()),
                };
            }).ToList();
            Replace(conn, ProjectDBDef.TableNames.DWG_PageSymbol.ToString(), pageNodeId, rows);
        }

        /// <summary>
        /// One row per link. A wire with no links gets no row, and its links share Handle and
        /// differ by LinkIndex.
        /// </summary>
        private static void SaveWireElements(DBConnection conn, Database db, long pageNodeId, IEnumerable<WireElement> wires)
        {
            var rows = new List<Dictionary<string, object>>();
            foreach (var wire in wires)
            {
                foreach (var link in wire.GetLinks())
                {
                    // Either end may have no circuit symbol. FromHandle or ToHandle is then NULL.
                    var from = link.GetFromCircuitSymbol(db);
                    var to = link.GetToCircuitSymbol(db);
                    // The terminal numbers are always NULL here, and WireNoPageNodeId is always
                    // this page.
                    rows.Add(new Dictionary<string, object>
                    {
                        [ProjectDBDef.DWG_WireElement.Handle.ToString()] = wire.Handle,
                        [ProjectDBDef.DWG_WireElement.PageNodeId.ToString()] = pageNodeId,
                        [ProjectDBDef.DWG_WireElement.LinkIndex.ToString()] = link.GetLinkIndex(),
                        [ProjectDBDef.DWG_WireElement.SignalCode.ToString()] = wire.GetSignalCode(),
                        [ProjectDBDef.DWG_WireElement.WireNo.ToString()] = wire.GetWireNo(),
                        [ProjectDBDef.DWG_WireElement.WireNoHandle.ToString()] = wire.GetWireNoSymbolHandle(),
                        [ProjectDBDef.DWG_WireElement.WireNoPageNodeId.ToString()] = pageNodeId,
                        [ProjectDBDef.DWG_WireElement.FromX.ToString()] = link.GetFromPoint().X,
                        [ProjectDBDef.DWG_WireElement.FromY.ToString()] = link.GetFromPoint().Y,
                        [ProjectDBDef.DWG_WireElement.FromHandle.ToString()] = from?.Handle,
                        [ProjectDBDef.DWG_WireElement.FromTerminalNo.ToString()] = null,
                        [ProjectDBDef.DWG_WireElement.ToX.ToString()] = link.GetToPoint().X,
                        [ProjectDBDef.DWG_WireElement.ToY.ToString()] = link.GetToPoint().Y,
                        [ProjectDBDef.DWG_WireElement.ToHandle.ToString()] = to?.Handle,
                        [ProjectDBDef.DWG_WireElement.ToTerminalNo.ToString()] = null,
                    });
                }
            }
            Replace(conn, ProjectDBDef.TableNames.DWG_WireElement.ToString(), pageNodeId, rows);
        }

        private static void SaveWireNumbers(DBConnection conn, Database db, long pageNodeId, IEnumerable<WireNoSymbol> wireNos)
        {
            // Countup is stored in the Base column and Digits in the Digit column.
            var rows = wireNos.Select(w => new Dictionary<string, object>
            {
                [ProjectDBDef.DWG_SenbanSymbol.Handle.ToString()] = w.Handle,
                [ProjectDBDef.DWG_SenbanSymbol.PageNodeId.ToString()] = pageNodeId,
                [ProjectDBDef.DWG_SenbanSymbol.WireNo.ToString()] = w.GetWireNo(db),
                [ProjectDBDef.DWG_SenbanSymbol.Prefix.ToString()] = w.Prefix,
                [ProjectDBDef.DWG_SenbanSymbol.Number.ToString()] = w.Number,
                [ProjectDBDef.DWG_SenbanSymbol.Suffix.ToString()] = w.Suffix,
                [ProjectDBDef.DWG_SenbanSymbol.Base.ToString()] = w.Countup,
                [ProjectDBDef.DWG_SenbanSymbol.Digit.ToString()] = w.Digits,
                [ProjectDBDef.DWG_SenbanSymbol.WireName.ToString()] = w.WireName,
            }).ToList();
            Replace(conn, ProjectDBDef.TableNames.DWG_SenbanSymbol.ToString(), pageNodeId, rows);
        }
    }
}
