/*
 * Fills the attributes of terminal circuit symbols, one picked symbol at a time, to form a
 * terminal block. GetTerminalBlockNames gathers the terminal symbols of the pages listed in
 * CONF_StylePage. Closed drawings are read from the project database and open ones from their live
 * drawing. The terminals are grouped by tag, location, maker and catalog number, with the next
 * free terminal number proposed per group. The TerminalInfo returned by FormTerminalBlock is then
 * written into each terminal the user picks, each in its own committed transaction, with the
 * number rising by one per pick until the prompt is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.PageObject;
using EVNETO.ProjectObject;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// 端子ブロック配置
    /// </summary>
    class CmdTerminalBlock : PageCommand
    {
        [CommandMethod("EVNETO", "SetTerminalBlock", CommandFlags.UsePickSet)]
        public override void OnCommand()
        {
            if (!Init())
            {
                return;
            }

            var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            FormTerminalBlock.TerminalInfo editInfo = null;
            bool show1stTag = false;
            using (var frm = new FormTerminalBlock(GetTerminalBlockNames()))
            {
                // Any dialog result other than OK ends the command with nothing written.
                if (Itjp.Ijcad.ApplicationServices.Application.ShowModalDialog(frm) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                editInfo = frm.Info;
                show1stTag = frm.Show1stTag;
            }

            var ed = doc.Editor;
            // The page node id is read once, so every picked symbol is looked up against this
            // page.
            long pageNodeId = CurrentPageTransaction.PageNodeId;

            // The loop ends only when the prompt returns Cancel. Any other non-OK status, such as
            // a failed pick, simply prompts again.
            while (true)
            {
                var opt = new PromptEntityOptions("\n端子シンボルを選択:");
                var per = UsePickOrPromptSelector.GetEntity(ed, opt);

                if (per.Status == PromptStatus.Cancel)
                {
                    return;
                }
                else if (per.Status == PromptStatus.OK)
                {
                    var objId = per.ObjectId;
                    using (Transaction tran = db.TransactionManager.StartTransaction())
                    {
                        PageObjectFactory factory = new PageObjectFactory(tran, doc.Database, pageNodeId);
                        CircuitSymbol circuit = factory.GetPageSymbol(objId) as CircuitSymbol;
                        // Picks that are not a terminal CircuitSymbol, or not a BlockReference,
                        // are skipped by continue. This leaves the transaction without a Commit,
                        // and NextNumber is not advanced.
                        if (circuit == null)
                        {
                            continue;
                        }

                        if (!circuit.IsTerminal)
                        {
                            continue;
                        }

                        var br = tran.GetObject(objId, OpenMode.ForRead) as BlockReference;
                        if (br == null)
                        {
                            continue;
                        }

                        bool firstTerminal = true;
                        foreach (ObjectId attrId in br.AttributeCollection)
                        {
                            AttributeReference at = tran.GetObject(attrId, OpenMode.ForWrite) as AttributeReference;

                            string tag = at.Tag;
                            // Tags are compared ignoring case. TAG is visible only for the first
                            // TAG attribute written during the whole command, and only if
                            // show1stTag was checked in the dialog. Clearing show1stTag afterwards
                            // hides TAG on every later terminal.
                            if (string.Compare(tag, "TAG", true) == 0)
                            {
                                at.TextString = editInfo.Tag;

                                at.Invisible = !show1stTag;

                                show1stTag = false;
                            }
                            else if (string.Compare(tag, "LOCATION", true) == 0)
                            {
                                at.TextString = editInfo.Location;
                            }
                            else if (string.Compare(tag, "MAKER", true) == 0)
                            {
                                at.TextString = editInfo.Maker;
                            }
                            else if (string.Compare(tag, "CATALOGNO", true) == 0)
                            {
                                at.TextString = editInfo.CatalogNo;
                            }
                            else if (tag.ToUpper().StartsWith("TERMINAL".ToUpper()))
                            {
                                // Any tag of TERMINAL followed by an integer, such as TERMINAL1 or
                                // TERMINAL2, gets the same NextNumber, and only the first such
                                // attribute in the block's attribute order stays visible. A bare
                                // TERMINAL tag leaves an empty suffix, fails TryParse and is left
                                // untouched.
                                string numberText = tag.Substring("TERMINAL".Length);
                                int terminalNumber = 0;
                                if (int.TryParse(numberText, out terminalNumber))
                                {
                                    at.TextString = editInfo.NextNumber.ToString();

                                    at.Invisible = !firstTerminal;

                                    firstTerminal = false;
                                }
                            }
                        }

                        // Saved and committed before NextNumber is incremented. For example,
                        // picking three terminals starting at 6 writes 6, 7 and 8.
                        circuit.AppSave(tran, db);
                        tran.Commit();

                        editInfo.NextNumber++;
                    }
                }
            }
        }

        /// <summary>
        /// 端子ブロックの名称を取得する
        /// </summary>
        private List<FormTerminalBlock.TerminalInfo> GetTerminalBlockNames()
        {
            List<FormTerminalBlock.TerminalInfo> val = new List<FormTerminalBlock.TerminalInfo>();

            // 図面スタイル一覧
            ProjectNode projNode = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetProjectNode(_pageInfo);
            DBConnection db = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            string sql = "SELECT SavePath, NodeId FROM CONF_StylePage";
            // Each CONF_StylePage row yields the full path of its saved drawing, resolved through
            // the project node, together with its NodeId.
            var rows = db.Execute(sql).AsEnumerable().Select(r => new { Path = projNode.GetFileFullPath(r.Field<string>("SavePath")), NodeId = r.Field<long>("NodeId") });

            // PageSymbolテーブルを参照する
            List<long> pageIds = new List<long>();

            Dictionary<long, Itjp.Ijcad.ApplicationServices.Document> opennedDocuments = new Dictionary<long, Itjp.Ijcad.ApplicationServices.Document>();
            foreach (var row in rows)
            {
                // A drawing that is open is read from its in-memory database, so its unsaved edits
                // count. Only closed drawings are looked up through DWG_PageSymbol.
                Itjp.Ijcad.ApplicationServices.Document doc = DwgInfoUtils.GetDocument(row.Path);
                if (doc == null)
                {
                    pageIds.Add(row.NodeId);
                }
                else
                {
                    opennedDocuments[row.NodeId] = doc;
                }
            }

            // DB値の参照
            string pids = string.Join(",", pageIds.Select(x => x.ToString()));
            // Only rows with IsTerminal = 1 whose PageNodeId belongs to one of the closed drawings
            // are loaded.
            string sql2 = "SELECT * FROM " + EVNETOApp.ProjectDBDef.TableNames.DWG_PageSymbol
                + " WHERE " + EVNETOApp.ProjectDBDef.DWG_PageSymbol.IsTerminal + " = 1 AND " + EVNETOApp.ProjectDBDef.DWG_PageSymbol.PageNodeId + " IN (" + pids + ")";
            var result = db.Execute(sql2);
            List<PageSymbolRecord> records = new List<PageSymbolRecord>();
            foreach (System.Data.DataRow row in result.Rows)
            {
                var record = new PageSymbolRecord(row, true);
                records.Add(record);
            }

            // Openされているもののデータ参照
            foreach (var openned in opennedDocuments)
            {
                Itjp.Ijcad.ApplicationServices.Document doc = openned.Value;
                using (var tran = doc.Database.TransactionManager.StartTransaction())
                {
                    PageObjectFactory factory = new PageObjectFactory(tran, doc.Database, openned.Key);
                    var terminals = factory.GetAllSymbols<CircuitSymbol>(doc.Database);
                    // For open drawings, both terminal CircuitSymbols and terminal
                    // CircuitWireSymbols are included.
                    records.AddRange(terminals.Where(x => x.IsTerminal).Select(x => new PageSymbolRecord(x, doc.Database)));
                    var terminalWires = factory.GetAllSymbols<CircuitWireSymbol>(doc.Database);
                    records.AddRange(terminalWires.Where(x => x.IsTerminal).Select(x => new PageSymbolRecord(x, doc.Database)));
                }
            }

            // 端子情報をもとにグループ化して端子台とする
            var grps = records.GroupBy(x => new { x.Tag, Location = x.LocationNo, x.Maker, x.CatalogNo });
            // Records that share Tag, LocationNo, Maker and CatalogNo form one group, so the
            // dialog offers one entry per distinct combination.
            foreach (var grp in grps)
            {
                FormTerminalBlock.TerminalInfo info = new FormTerminalBlock.TerminalInfo()
                {
                    Tag = grp.Key.Tag,
                    Location = grp.Key.Location,
                    Maker = grp.Key.Maker,
                    CatalogNo = grp.Key.CatalogNo,
                };

                List<int> numbers = new List<int>();
                foreach (var record in grp)
                {
                    foreach (var allcol in record.GetAllAttributeRows())
                    {
                        // Every attribute whose name starts with TERMINAL and whose value parses
                        // as an integer contributes one used number.
                        if (allcol.Key.ToUpper().StartsWith("TERMINAL".ToUpper()))
                        {
                            int termialNumber = 0;
                            if (int.TryParse(allcol.Value, out termialNumber))
                            {
                                numbers.Add(termialNumber);
                            }
                        }
                    }
                }

                if (!numbers.Any())
                {
                    // 端子番号が格納されていないので端子番号１から開始してみる
                    numbers.Add(0);
                }

                // The next number is one past the highest used number, so values 3, 5 and 5 give
                // 6. Gaps below the maximum are not reused.
                info.NextNumber = numbers.Distinct().Max() + 1;

                val.Add(info);
            }

            return val;
        }
    }
}
