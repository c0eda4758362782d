/*
 * Inserts a catalog-based device shape into a cabinet board drawing in IJCAD and keeps the board's
 * reference edit in step. InsertDevice collects primary symbols from the project database and from
 * the project's open pages, pairs each one with a matching device symbol, and shows a dialog. It
 * then focuses the chosen board and queues InsertToBoardBlock on the command line, passing the
 * board handle, the page node id and the symbol handle as text. InsertToBoardBlock reads those
 * three values back through prompts, builds a temporary shape drawing, closes any other reference
 * edit and opens the board with -REFEDIT. The user then drags a block reference of the shape into
 * place, and device xdata and attributes are written to it. The shape helpers write DWG files to
 * the temp folder, built from catalog shape files or from rectangles derived from catalog sizes or
 * symbol extents.
 */
using AcRx=Itjp.Ijcad.Runtime;
using AcDb=Itjp.Ijcad.DatabaseServices;
using AcGe=Itjp.Ijcad.Geometry;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using log4net;
using EVNETO.Reactor;
using System;
using System.IO;
using System.Data;
using System.Linq;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using System.Windows.Forms;
using System.Collections.Generic;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Cabinet
{
    class CmdInsertDevice
    {
        public const string ShapeBlockPrefix = "_Shp";

        /// <summary>
        /// Session flag runs the command in application context, which lets it show a modal dialog
        /// and switch the active page; NoBlockEditor keeps it out of the block editor.
        /// </summary>
        [AcRx.CommandMethod("InsertDevice", AcRx.CommandFlags.Session | AcRx.CommandFlags.NoBlockEditor)]
        public void InsertDevice()
        {
            // The LT edition leaves without any message.
            if(AppConstants.AppEdition == AppConstants.eEdition.LT){
                return; 
            }
            // アクティブなドキュメント取得
            Document doc = Application.DocumentManager.MdiActiveDocument;

            // Every later step needs the current page's project database, so without a current
            // page the command does nothing.
            EVNETOPageReactor Page = EVNETOPageObjectManager.Current;
            if (Page == null) return;

            string ProjectDBPath = Page.ProjectDBPath;
            CabinetManager mgr = CabinetManager.GetManager(ProjectDBPath, false);

            // REFEDITNAME is empty when no in-place reference edit is open; otherwise it names the
            // block being edited, and the board is found by matching that name across all cabinet
            // shape groups.
            string refEditName = Convert.ToString(Application.GetSystemVariable("REFEDITNAME"));
            InnerBoard currentBoard = null;
            if(!string.IsNullOrEmpty(refEditName)){
                // If no board has that block name, currentBoard stays null and the device pairing
                // below is not restricted to one board.
                currentBoard = mgr.CabinetShapes.SelectMany(x=>x).FirstOrDefault(b => b.BlockName == refEditName); 
            }
            List<PageObject.PageSymbolRecord> symbols = null;
            // Starts from every stored row of the page symbol table; rows for open pages are
            // replaced below.
            using(DBConnection cn = new DBConnection(ProjectDBPath, true))
            {
                symbols = cn.Execute(string.Format("SELECT * FROM {0}", ProjectDBDef.TableNames.DWG_PageSymbol))
                    .AsEnumerable().Select(r =>
                    {
                        return new PageObject.PageSymbolRecord(r, true);
                    }).ToList();
            }
            // Maps each primary symbol to its matching device symbol, or to null when none is
            // found or the match belongs to another board.
            Dictionary<PageObject.PageSymbolRecord, PageObject.PageSymbolRecord> dicSymbols = new Dictionary<PageObject.PageSymbolRecord, PageObject.PageSymbolRecord>();
            if (symbols != null)
            {
                // Only pages of the same project as the current page are merged in.
                foreach (var page in EVNETOPageObjectManager.Instance.Reactors)
                {
                    if (page.OwnerProjectName != Page.OwnerProjectName) continue;
                    // The transaction is only used to read symbol data and is disposed without
                    // commit.
                    using (AcDb.Transaction tr = page.Document.TransactionManager.StartTransaction())
                    {
                        List<PageObject.CircuitSymbol> circuits = page.GetCircuitSymbols(true)
                            .Select(x => new PageObject.CircuitSymbol(x, page.PageNodeId)).ToList();
                        List<PageObject.DeviceSymbol> devices = page.GetDeviceSymbols(true)
                            .Select(x => new PageObject.DeviceSymbol(x, page.PageNodeId)).ToList();
                        circuits.ForEach(s =>
                        {
                            s.AppLoad(tr, page.Document.Database);
                        });
                        devices.ForEach(s =>
                        {
                            s.AppLoad(tr, page.Document.Database);
                        });
                        // Drops the stored rows of this page before adding its live symbols, so
                        // each symbol of an open page appears once and reflects the drawing rather
                        // than the database.
                        symbols.RemoveAll(s => s.PageNodeId == page.PageNodeId);
                        symbols.AddRange(circuits.Select(x => new PageObject.PageSymbolRecord(x, page.Document.Database)).ToList());
                        symbols.AddRange(devices.Select(x => new PageObject.PageSymbolRecord(x, page.Document.Database)).ToList());
                    }
                }

                // Both queries are lazy, so dev is re-enumerated over the merged list for every
                // primary symbol.
                var primary = symbols.Where(x => x.SymbolGroupType.IsPrimary());
                var dev = symbols.Where(x => x.SymbolGroupType.IsDeviceSymbol());
                foreach (var pri in primary)
                {
                    // A device matches only when location, tag, maker and catalog number are all
                    // equal; if several match, the first in list order wins.
                    var pdev = dev.FirstOrDefault(d =>
                    {
                        return pri.LocationNo == d.LocationNo
                            && pri.Tag == d.Tag
                            && pri.Maker == d.Maker
                            && pri.CatalogNo == d.CatalogNo;
                    });
                    // While a board is being edited, a matching device whose parent handle is not
                    // that board's handle is dropped, so the pair maps to null.
                    if(pdev != null && currentBoard != null)
                    {
                        if(pdev.ParentHandle != currentBoard.Handle){
                            pdev = null; 
                        }
                    }
                    // The indexer overwrites rather than throws if two primaries compare as equal
                    // keys.
                    dicSymbols[pri] = pdev;
                }
            }

            PageObject.PageSymbolRecord restoreSym = null;
            InnerBoard restoreBoard = null;
            // The dialog starts on the edited board, if any, and returns the chosen board and,
            // optionally, the primary symbol to insert.
            using (FormInsertDevice frm = new FormInsertDevice())
            {
                frm.SelectedBoard = currentBoard;
                frm.Primary_Device = dicSymbols;
                frm.CabinetItems = mgr.CabinetShapes.ToList();
                // Any result other than OK ends the command with nothing queued.
                if (Itjp.Ijcad.ApplicationServices.Application.ShowModalDialog(frm) != DialogResult.OK)
                {
                    return;
                }
                restoreSym = frm.InsertItem;
                restoreBoard = frm.SelectedBoard;
            }

            Common.Page.CrossPageTools tools = new Common.Page.CrossPageTools();
            // Focusing the board can change the active document, which is why the active document
            // is read again below.
            tools.FocusPageSymbol(restoreBoard.PageNodeId, restoreBoard.Handle);

            if (restoreSym != null)
            {
                // Re-read so the queued command runs in the document that now shows the board.
                doc = Application.DocumentManager.MdiActiveDocument;
                // Each trailing space acts as Enter for one prompt in InsertToBoardBlock: the
                // board handle string, the page node id integer and the symbol handle string, e.g.
                // "InsertToBoardBlock 2A3 15 1F0 ".
                doc.SendStringToExecute(string.Format("InsertToBoardBlock {0} {1} {2} ",
                     restoreBoard.Handle, // 挿入対象盤製作図図面符号
                     restoreSym.PageNodeId, //  挿入対象ページノードID
                     restoreSym.Handle ),
                    true, false, false);
            }
            else
            {
                // With no symbol chosen, -1 and an empty handle are sent, so
                // GetCircuitSymbolRecord returns null and no shape is built. The word InsertSymbol
                // is left in the input once the three prompts are answered.
                doc = Application.DocumentManager.MdiActiveDocument;
                doc.SendStringToExecute(string.Format("InsertToBoardBlock {0} {1} {2} InsertSymbol ",
                     restoreBoard.Handle, // 挿入対象盤製作図図面符号
                     -1, //  挿入対象ページノードID
                     string.Empty), 
                    true, false, false);
            }
        }

        /// <summary>
        /// Runs in document context and takes its arguments from prompts with empty messages,
        /// because it is fed by SendStringToExecute from InsertDevice.
        /// </summary>
        [AcRx.CommandMethod("InsertToBoardBlock")]
        public void InsertToBoardBlock()
        {
            EVNETOPageReactor evnetoPage = EVNETOPageObjectManager.Current;
            if (evnetoPage == null)
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            AcDb.Database db = doc.Database;
            Editor ed = doc.Editor;
            // First argument: the board handle. A cancelled or empty entry ends the command.
            PromptResult strparam1 = ed.GetString("");
            if( PromptStatus.OK != strparam1.Status)   { return; }

            string targetFileSym = strparam1.StringResult;
            if(string.IsNullOrEmpty(targetFileSym)){ return; }
            string shapefilepath = string.Empty;
            // Second argument: the page node id of the source symbol, -1 when none.
            PromptIntegerResult intparam = ed.GetInteger("");
            if(PromptStatus.OK != intparam.Status) { return; }
            long insertPageNodeId = intparam.Value;

            // Third argument is optional; any status other than OK leaves the handle empty, which
            // yields no source record.
            PromptResult strparam = ed.GetString("");
            string insertSymHandle = "";
            if( PromptStatus.OK == strparam.Status)
            {
                insertSymHandle = strparam.StringResult;
            }
            // Only a primary-group symbol is returned. Its front-view shape file becomes the block
            // that is inserted.
            PageObject.PageSymbolRecord original = GetCircuitSymbolRecord(insertPageNodeId, insertSymHandle);
            if (original != null)
            {
                shapefilepath = CreateShapeAsTempDWG(original, Catalog.CatalogShapeRecord.eFileType.eFront);
            }
            CabinetManager mgr = CabinetManager.GetManager(evnetoPage.ProjectDBPath, false);
            // The board must be registered for the current page, and its handle must resolve to a
            // valid object in this drawing.
            if (mgr == null) { return; }
            InnerBoard newBoard = mgr.GetBoard(evnetoPage.PageNodeId, targetFileSym);
            if (newBoard == null) { return; }
            if (DwgInfoUtils.ToObjectId(db, targetFileSym).IsValid == false) { return; }
            // EndRefedit returns false when the same board is already being edited or no document
            // is active; in that case no new reference edit is started and insertion continues in
            // the existing one.
            if (EndRefedit(newBoard.BlockName))
            {
                AcDb.ObjectId boardId = DwgInfoUtils.ToObjectId(db, targetFileSym);
                using (AcDb.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Opened with openErased set to true. The transaction only checks the board's
                    // layer and is not committed.
                    AcDb.Entity ent = tr.GetObject(boardId, AcDb.OpenMode.ForRead, false, true) as AcDb.Entity;
                    AcDb.LayerTableRecord ltr = tr.GetObject(ent.LayerId, AcDb.OpenMode.ForRead) as AcDb.LayerTableRecord;
                    // Stops before starting a reference edit on a board whose layer is locked or
                    // frozen.
                    if (ltr.IsLocked || ltr.IsFrozen)
                    {
                        ed.WriteMessage("\n画層のロック、フリーズを解除してください。");
                        return; 
                    }
                }
                // Pre-selects the board so -REFEDIT picks it up as the implied selection; the
                // selection is cleared at the end.
                ed.SetImpliedSelection(new AcDb.ObjectId[] { boardId });
                try
                {
                    using (var result = new AcDb.ResultBuffer())
                    {
                        // Runs -REFEDIT synchronously through acedInvoke; the strings after the
                        // command name answer its prompts in order.
                        result.Add(Command.Helper.UnmanagedFunc.RTSTR, "Command");
                        result.Add(Command.Helper.UnmanagedFunc.RTSTR, "-REFEDIT");
                        result.Add(Command.Helper.UnmanagedFunc.RTSTR, "OK");
                        result.Add(Command.Helper.UnmanagedFunc.RTSTR, "A");
                        result.Add(Command.Helper.UnmanagedFunc.RTSTR, "Y");
                        IntPtr ret = IntPtr.Zero;
                        Command.Helper.UnmanagedFunc.acedInvoke(result.ResbufObject, ref ret);
                    }
                    // Registers the board with this document's AutoUCS reactor, if one exists.
                    Reactor.AutoUCSReactor reactor = Reactor.AutoUCSManager.Instance.GetReactor(doc);
                    if (reactor != null)
                    {
                        reactor.AddContainer(boardId);
                    }
                }
                catch (System.Exception)
                {
                }
            }

            // Without a shape file the command ends here, leaving the reference edit open.
            if (string.IsNullOrEmpty(shapefilepath))
            {
                ed.WriteMessage("\n機器の形状が設定されていません。");
                return;
            }

            // Side database used only to read the symbol dictionary stored in the shape file.
            using (AcDb.Database inDb = new AcDb.Database(false, true))
            {
                using (AcDb.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // reflect command issued to refedit
                    doc = Application.DocumentManager.MdiActiveDocument;
                    db = doc.Database;
                    ed = doc.Editor;

                    // Extension test is case-insensitive, so .dxf and .DXF both go through DxfIn;
                    // every other extension is read as DWG.
                    if (string.Compare(System.IO.Path.GetExtension(shapefilepath), ".DXF", true) == 0)
                        inDb.DxfIn(shapefilepath, null);
                    else
                        inDb.ReadDwgFile(shapefilepath, System.IO.FileShare.Read, true, "");

                    PageObject.PageSymbolXDataIO xd = Common.Utility.DwgDictionaryUtils.LoadPageSymbolDictionary(inDb);
                    // When the shape file carries no device-symbol dictionary, default device
                    // xdata is built with a 1:1 scale.
                    if(xd == null || xd.GetAppName() != typeof(PageObject.DeviceSymbol).Name)
                    {
                        xd = new PageObject.PageSymbolXDataIO("2015071701");
                        xd.SetAppName(typeof(PageObject.DeviceSymbol));
                        xd.SetSymbolGroupType(PageObject.SymbolGroupType.Device);
                        xd.SetCategory(PageObject.PageSymbolXDataIO.SymbolKind.Device.ToString());
                        xd.SetScaleDenominator(1);
                        xd.SetScaleNumerator(1);
                    }

                    // Imports the shape file into this drawing as a block definition, then adds
                    // the five device attribute definitions to it.
                    AcDb.ObjectId inboundtableId = Common.Utility.DwgInfoUtils.ImportAsBlockRecord(tr, db, shapefilepath, true);
                    AcDb.BlockTableRecord inblockRec = tr.GetObject(inboundtableId, AcDb.OpenMode.ForWrite) as AcDb.BlockTableRecord;
                    CreateDeviceAttributes(tr, db, inblockRec);

                    // The reference starts at the origin; the jig supplies the final position.
                    using (AcDb.BlockReference bobj = new AcDb.BlockReference(new AcGe.Point3d(0.0, 0.0, 0.0), inboundtableId))
                    {
                        bool blockinserted = false;
                        // When the drawing is not at actual scale, the preview is scaled by the
                        // page ratio; e.g. a ratio of 0.5 shows the shape at half size during the
                        // drag.
                        if (DwgInfoUtils.IsActualScale(tr, db) == false)
                        {
                            double ratio = DwgInfoUtils.GetPageScaleRatio(mgr.DBPath, newBoard.PageNodeId);
                            bobj.ScaleFactors = new Itjp.Ijcad.Geometry.Scale3d(ratio, ratio, ratio);
                        }
                        Common.Interaction.BlockJig jigblock = new Common.Interaction.BlockJig(bobj);
                        // If the drag is cancelled, nothing is appended, blockinserted stays false
                        // and the transaction is not committed.
                        if (ed.Drag(jigblock).Status == PromptStatus.OK)
                        {
                            AcDb.ObjectId target = DwgInfoUtils.GetBlockTableRecordId(db, null);
                            AcDb.BlockTableRecord tblrec = tr.GetObject(target, AcDb.OpenMode.ForWrite) as AcDb.BlockTableRecord;
                            tblrec.AppendEntity(bobj);
                            tr.AddNewlyCreatedDBObject(bobj, true);

                            // Attribute references are created from the definitions and set to
                            // ByBlock color.
                            foreach (AcDb.ObjectId attreferid in DwgInfoUtils.MakeAttributeReference(bobj))
                            {
                                AcDb.Entity attrferobj = tr.GetObject(attreferid, AcDb.OpenMode.ForWrite, false, true) as AcDb.Entity;
                                if (attrferobj != null)
                                {
                                    attrferobj.Color = DwgInfoUtils.ColorByBlock;
                                }
                            }
                            // Applies the page scale again to the appended reference through
                            // ChangeBlockScaleFactor.
                            if (DwgInfoUtils.IsActualScale(tr, db) == false)
                            {
                                DwgInfoUtils.ChangeBlockScaleFactor(tr, db, bobj.ObjectId, newBoard.PageNodeId, false);
                            }
                            // The new device belongs to the current page, and its parent handle
                            // ties it to the board.
                            PageObject.DeviceSymbol outsym = new PageObject.DeviceSymbol(bobj.ObjectId, evnetoPage.PageNodeId);
                            outsym.CopyXDataFrom(xd);
                            outsym.ParentHandle = targetFileSym;
                            // The first save writes the copied xdata; the second save below stores
                            // the tag, location and other values set after it.
                            outsym.AppSave(tr, db);
                            // With a source primary symbol, its tag, location, catalog number,
                            // maker and options are copied, and no dialog is shown.
                            if (original != null)
                            {
                                outsym.SetTag(tr, db, original.Tag);
                                outsym.SetLocation(tr, db, original.LocationNo);
                                outsym.SetAttribute(tr, db, "CATALOGNO", original.CatalogNo);
                                outsym.SetAttribute(tr, db, "MAKER", original.Maker);
                                CatalogItemAttribute opt = original.GetOptions();
                                if (opt != null)
                                {
                                    outsym.Option = opt.ToString();
                                }
                                outsym.AppSave(tr, db);
                                blockinserted = true;
                            }
                            else
                            {
                                // Without a source, the location comes from the board and the user
                                // fills in the attributes; cancelling that dialog leaves the
                                // insertion uncommitted.
                                outsym.SetLocation(tr, db, newBoard.Location);
                                if (Command.Helper.SymbolEditTool.ShowFormEditAttributes(tr, db, outsym) == Command.Helper.SymbolEditTool.SymbolEditStatus.OK)
                                {
                                    outsym.AppSave(tr, db);
                                    blockinserted = true;
                                }
                            }
                        }
                        // Commits only when the device was fully written, so a cancelled drag or
                        // attribute dialog discards the reference.
                        if (blockinserted)
                        {
                            tr.Commit();
                        }
                    }
               }
            }
            // Clears the board pre-selection made before -REFEDIT.
            ed.SetImpliedSelection(new AcDb.ObjectId[0]);
        }

        /// <summary>
        /// When a REFCLOSE command starts in a document, attaches the cancel and end handlers to
        /// it; the name test is case-insensitive and matches any global name containing REFCLOSE.
        /// </summary>
        void BeginRefClose(object sender, Itjp.Ijcad.ApplicationServices.CommandEventArgs e)
        {
            Document doc = sender as Document;
            if (e.GlobalCommandName.ToUpper().Contains("REFCLOSE"))
            {
                doc.CommandCancelled += new CommandEventHandler(CancelRefClose);
                doc.CommandEnded += new CommandEventHandler(EndRefClose);
            }
        }

        /// <summary>
        /// On a cancelled REFCLOSE, detaches all three handlers so each command cycle starts clean.
        /// </summary>
        void CancelRefClose(object sender, Itjp.Ijcad.ApplicationServices.CommandEventArgs e)
        {
            Document doc = sender as Document;
            if (e.GlobalCommandName.ToUpper().Contains("REFCLOSE"))
            {
                doc.CommandWillStart -= new CommandEventHandler(BeginRefClose);
                doc.CommandCancelled -= new CommandEventHandler(CancelRefClose);
                doc.CommandEnded -= new CommandEventHandler(EndRefClose);
            } 
        }

        /// <summary>
        /// On a finished REFCLOSE, detaches the handlers, then rebuilds the cabinet block record of
        /// every board on this page and rescales it when the drawing is not at actual scale.
        /// </summary>
        void EndRefClose(object sender, Itjp.Ijcad.ApplicationServices.CommandEventArgs e)
        {
            Document doc = sender as Document;
            if (e.GlobalCommandName.ToUpper().Contains("REFCLOSE"))
            {
                doc.CommandWillStart -= new CommandEventHandler(BeginRefClose);
                doc.CommandCancelled -= new CommandEventHandler(CancelRefClose);
                doc.CommandEnded -= new CommandEventHandler(EndRefClose);

                string ownerProject = ProjectUtility.GetDWGOwnerProject(doc);
                // A drawing that belongs to no project is left untouched.
                if (string.IsNullOrEmpty(ownerProject)) return;
                string ownerProjectDbPath = ProjectUtility.GetProjectDBPath(ownerProject);
                long pageNodeId = ProjectUtility.GetPageNodeId(doc);
                var mgr = CabinetManager.GetManager(ownerProjectDbPath, true);
                var boarditems = mgr.CabinetShapes.Where(x => x.PageNodeId == pageNodeId);
                foreach (var boarditem in boarditems)
                {
                    AcDb.Database db = doc.Database;
                    AcDb.ObjectId cabinetBtrId = CmdCabinet.CreateCabinetBlockTableRecord(db, boarditem);
                    using (AcDb.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        if (DwgInfoUtils.IsActualScale(tr, db) == false)
                        {
                            DwgInfoUtils.ChangeBlockScaleFactor(tr, db, cabinetBtrId, boarditem.PageNodeId);
                        }
                        tr.Commit();
                    }
                }
                // The cabinet tree is refreshed on idle rather than inside the event.
                DBManager.DBTreeManager.Instance.ResetCabinetTreeOnIdle(true, false);
            }
        }
        
        /// <summary>
        /// Looks up a symbol by page node id and handle and returns it only if it is in the primary
        /// group. The open page's drawing is read when that page is loaded; otherwise the project
        /// database is queried. An empty handle, a missing row, a failed load or any other group
        /// returns null.
        /// </summary>
        public static PageObject.PageSymbolRecord GetCircuitSymbolRecord(long pageNodeId, string symHandle)
        {
            PageObject.PageSymbolRecord restore = null;

            EVNETOPageReactor page = EVNETOPageObjectManager.Current;
            if (page == null) { return null; }
            if (string.IsNullOrEmpty(symHandle) == false)
            {
                EVNETOPageReactor targetPage = EVNETOPageObjectManager.Instance.Reactors.FirstOrDefault(x=>x.PageNodeId == pageNodeId);
                if(targetPage == null){
                    using (DBConnection cn = new DBConnection(page.ProjectDBPath, true)) 
                    {
                        // Single quotes in the handle are doubled for the SQL literal; only the
                        // first matching row is used.
                        string sql = string.Format("SELECT * FROM {0} WHERE {1} = {2} AND {3} = '{4}'",
                            ProjectDBDef.TableNames.DWG_PageSymbol,
                            ProjectDBDef.DWG_PageSymbol.PageNodeId, pageNodeId,
                            ProjectDBDef.DWG_PageSymbol.Handle, symHandle.Replace("'", "''"));
                        DataTable table = cn.Execute(sql);
                        if (table.Rows.Count == 0)
                        {
                            return null;
                        }
                        restore = new PageObject.PageSymbolRecord( table.Rows[0], true);
                    }
                }
                else{
                    PageObject.CircuitSymbol sym = new PageObject.CircuitSymbol(symHandle, pageNodeId);
                    // The transaction only reads the symbol and is disposed without commit.
                    using (AcDb.Transaction tr = targetPage.Document.Database.TransactionManager.StartTransaction())
                    {
                        if (sym.AppLoad(tr, targetPage.Document.Database) == false)
                        {
                            return null;
                        }
                    }
                    restore = new PageObject.PageSymbolRecord(sym, targetPage.Document.Database);
                }
            }

            if (restore != null)
            {
                if (restore.SymbolGroupType != PageObject.SymbolGroupType.Primary)
                {
                    restore = null;
                }
            }
            return restore;
        }

        /// <summary>
        /// Closes a reference edit on a block other than nextEdit. Returns true when no edit is
        /// open or after REFCLOSE runs, and false when no document is active or nextEdit is already
        /// being edited.
        /// </summary>
        static bool EndRefedit(string nextEdit)
        {
            if (Application.DocumentManager.MdiActiveDocument == null) { return false; }
            string refEditName = Convert.ToString(Application.GetSystemVariable("REFEDITNAME"));
            if (string.IsNullOrEmpty(refEditName)) { return true; }
            if (nextEdit == refEditName) { return false; }

            // Yes saves the edits (S); No discards them (D).
            var result = MessageBox.Show(refEditName + "への編集を保存しますか?", 
                "確認", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            string mode = "D";
            if (result == DialogResult.Yes)
            {
                mode = "S";
            }

            // Runs REFCLOSE synchronously through acedInvoke, so the edit is closed before this
            // method returns.
            using (var result1 = new AcDb.ResultBuffer())
            {
                result1.Add(Command.Helper.UnmanagedFunc.RTSTR, "Command");
                result1.Add(Command.Helper.UnmanagedFunc.RTSTR, "REFCLOSE");
                result1.Add(Command.Helper.UnmanagedFunc.RTSTR, mode);
                IntPtr ret = IntPtr.Zero;
                Command.Helper.UnmanagedFunc.acedInvoke(result1.ResbufObject, ref ret);
            }

            return true;
        }

        /// <summary>
        /// Saves and closes the current reference edit through a synchronous Editor.Command call.
        /// </summary>
        [AcRx.CommandMethod("SaveRefEdit")]
        public void SaveRefEdit()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            doc.Editor.Command("REFCLOSE", "S");
        }

        /// <summary>
        /// GetTempFileName creates an empty .tmp file and returns its path; the extension is
        /// swapped for .dwg, e.g. tmp1A2B.tmp becomes tmp1A2B.dwg.
        /// </summary>
        static string CreateTempDWGFilePath()
        {
            string tmpFile = System.IO.Path.GetTempFileName();
            string ext = System.IO.Path.GetExtension(tmpFile);
            return tmpFile.Replace(ext, ".dwg");
        }

        /// <summary>
        /// Builds a closed outline from catalog sizes for one view. Front is centred: W=40, H=60
        /// gives corners (-20,-30) to (20,30). Right spans x from -(D-E) to E, so D=100, E=10 gives
        /// -90 to 10; left mirrors this to -10 to 90. Top spans y from -(D-E) to E. Any other type
        /// yields a polyline with no vertices.
        /// </summary>
        static AcDb.Polyline RectFromShape(Catalog.CatalogShapeRecord shape, Catalog.CatalogShapeRecord.eFileType type)
        {
            AcDb.Polyline pl = new AcDb.Polyline();
            List<AcGe.Point2d> revPts = new List<AcGe.Point2d>();
            if (type == Catalog.CatalogShapeRecord.eFileType.eFront)
            {
                double w = shape.W;
                double h = shape.H;
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(-w * 0.5, -h * 0.5));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(w * 0.5, -h * 0.5));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(w * 0.5, h * 0.5));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(-w * 0.5, h * 0.5));
            }else if( type == Catalog.CatalogShapeRecord.eFileType.eRight ){
                double h = shape.H;
                double w = shape.D - shape.E;
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(-w, -h * 0.5));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(shape.E, -h * 0.5));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(shape.E, h * 0.5));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(-w, h * 0.5));
            }else if( type == Catalog.CatalogShapeRecord.eFileType.eLeft ){
                double h = shape.H;
                double w = shape.D - shape.E;
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(-shape.E, -h * 0.5));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(w, -h * 0.5));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(w, h * 0.5));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(-shape.E, h * 0.5));
            }else if(type == Catalog.CatalogShapeRecord.eFileType.eTop){
                double width = shape.W;
                double depth = shape.D - shape.E;
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(-width * 0.5, -depth));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(width * 0.5, -depth));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(width * 0.5, shape.E));
                revPts.Add(new Itjp.Ijcad.Geometry.Point2d(-width * 0.5, shape.E));
            }
            for (int i = 0; i < revPts.Count; i++)
            {
                pl.AddVertexAt(i, revPts[i], 0, 0, 0);
            } 
            pl.Closed = true;
            pl.Color = DwgInfoUtils.ColorByBlock;
            return pl;
        }

        /// <summary>
        /// Adds TAG, LOCATION, MAKER, CATALOGNO and XREF attribute definitions, each on layer ATT_
        /// plus its tag, 2.5 high and top-centre justified; only TAG is displayed. insertAttributes
        /// is given (0,-2.5) as the start point.
        /// </summary>
        public static void CreateDeviceAttributes(AcDb.Transaction tr, AcDb.Database db, AcDb.BlockTableRecord blkRec)
        {
            var attInfos = new Dictionary<string, string>() 
            { 
                { "TAG", "器具番号" },
                { "LOCATION", "ロケーション" },
                { "MAKER", "製造元" },
                { "CATALOGNO", "型番" },
                { "XREF", "クロスリファレンス" },
            }.Select(att =>
            {
                return new AttributeField
                {
                    Tag = att.Key,
                    Prompt = att.Value,
                    Justify = AcDb.AttachmentPoint.TopCenter,
                    Layer = "ATT_" + att.Key,
                    IsInsert = true,
                    IsDisplay = att.Key == "TAG",
                    Height = 2.5,
                };
            });
            Config.CmdCreateSymbol.insertAttributes(tr, db, blkRec, new AcGe.Point3d(0, -2.5, 0), attInfos);
        }

        /// <summary>
        /// Loads the main shape and fills opts with option shapes for the symbol record. When
        /// createRectIfNotFound is false and no option shape has a file for this view, the main
        /// file path itself is returned, or empty; no temp file is made.
        /// </summary>
        public static string CreateShapeAsTempDWG(PageObject.PageSymbolRecord rec, Catalog.CatalogShapeRecord.eFileType fileType, bool createRectIfNotFound = true)
        {
            List<Catalog.CatalogShapeRecord> opts = new List<Catalog.CatalogShapeRecord>();
            Catalog.CatalogShapeRecord recShape = Catalog.CatalogShapeRecord.Load(rec,opts);
            if (recShape == null) { return string.Empty; }

            if (createRectIfNotFound == false)
            {
                if (opts.Any(x => !string.IsNullOrEmpty(x.GetFile(fileType))) == false)
                {
                    return recShape.GetFile(fileType) ?? string.Empty;
                }
            }

            return CreateShapeAsTempDWGImpl(recShape, opts, fileType, true);
        }

        /// <summary>
        /// Resizable symbols with extents use their drawn size for side and top views. Extents
        /// become relative to the insertion point, and depth comes from the catalog record: ext
        /// (110,205)-(130,245) at insert (100,200) with depth 50 gives right-view min (10,5,-50)
        /// and max (30,45,0); the left view uses +50 for min Z.
        /// </summary>
        public static string CreateShapeAsTempDWG(PageObject.PageSymbol sym, Catalog.CatalogShapeRecord.eFileType fileType, bool createRectIfNotFound = true)
        {
            PageObject.ResizableDeviceSymbol resizable = sym as PageObject.ResizableDeviceSymbol;
            if(resizable != null){
                if (resizable.Extents.HasValue && fileType != Catalog.CatalogShapeRecord.eFileType.eFront)
                {
                    var ext = resizable.Extents.Value;
                    Catalog.CatalogRecord cat = null;
                    var op = CatalogItemAttribute.FromString(sym.Option);
                    if (op != null){
                        cat = Catalog.CatalogRecord.Load(op.Group, op.ParentId);
                    }
                    if( cat != null){
                        double h = fileType == Catalog.CatalogShapeRecord.eFileType.eLeft ? -1.0:1.0;
                        var insertPoint = sym.GetPosition();
                        var min = new Itjp.Ijcad.Geometry.Point3d(ext.MinPoint.X - insertPoint.X, ext.MinPoint.Y - insertPoint.Y, - cat.Depth * h);
                        var max =  new Itjp.Ijcad.Geometry.Point3d(ext.MaxPoint.X - insertPoint.X, ext.MaxPoint.Y - insertPoint.Y, 0);
                        ext = new Itjp.Ijcad.Geometry.Extents3d(min, max);
                        return CreateTempRectFile(ext, fileType);
                    }
                }
                else if( fileType == Catalog.CatalogShapeRecord.eFileType.eFront)
                {
                    return String.Empty;
                }
            }
            
            List<Catalog.CatalogShapeRecord> opts = new List<Catalog.CatalogShapeRecord>();
            Catalog.CatalogShapeRecord recShape = Catalog.CatalogShapeRecord.Load(sym, opts);
            if (recShape == null) { return string.Empty; }
            return CreateShapeAsTempDWGImpl(recShape, opts, fileType, createRectIfNotFound);
        }

        /// <summary>
        /// Chooses a source in priority order: option shape files for the view, then rectangles of
        /// option shapes that have a size, then the main shape file if it exists on disk, returned
        /// directly, then the main shape's rectangle.
        /// </summary>
        static string CreateShapeAsTempDWGImpl(Catalog.CatalogShapeRecord mainShape, List<Catalog.CatalogShapeRecord> optShapes , Catalog.CatalogShapeRecord.eFileType fileType, bool createRectIfNotFound = true)
        {
            List<string> files = optShapes
                .Where(x => !string.IsNullOrEmpty(x.GetFile(fileType)))
                .Select(x => x.GetFile(fileType)).ToList();
            var rects = new List<AcDb.Entity>();

            if (!files.Any())
            {
                foreach (var opt in optShapes)
                {
                    if (opt.HasSize)
                    {
                        rects.Add(RectFromShape(opt, fileType));
                    }
                }
            }

            if (!files.Any() && !rects.Any())
            {
                string MfileMain = mainShape.GetFile(fileType);
                bool shpMainFileExists = !string.IsNullOrEmpty(MfileMain) && File.Exists(MfileMain);
                if (!files.Any() && shpMainFileExists)
                {
                    return MfileMain;
                }
                if (mainShape.HasSize)
                {
                    rects.Add(RectFromShape(mainShape, fileType));
                }
            }
            // The chosen entities are written to a new drawing at a temp path, with device
            // attributes and 1:1 device-symbol registration.
            string path = CreateTempDWGFilePath();
            using (AcDb.Database db = new AcDb.Database(true, true))
            {
                using (AcDb.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    AcDb.BlockTableRecord mspace = tr.GetObject(DwgInfoUtils.GetBlockTableRecordId(db, null), AcDb.OpenMode.ForWrite) as AcDb.BlockTableRecord;
                    bool hasAnyEntity = false;
                    if (rects.Any())
                    {
                        foreach (var rect in rects)
                        {
                            mspace.AppendEntity(rect);
                            tr.AddNewlyCreatedDBObject(rect, true);
                        }
                        hasAnyEntity = true;
                    }
                    else if (files.Any())
                    {
                        // Option files missing on disk are skipped; if none exists, no entity is
                        // added and null is returned.
                        foreach (string mfile in files)
                        {
                            if (File.Exists(mfile))
                            {
                                AcDb.ObjectId innerBlkId = DwgInfoUtils.ImportAsBlockRecord(tr, db, mfile, true);
                                AcDb.BlockReference block = new AcDb.BlockReference(new AcGe.Point3d(0.0, 0.0, 0.0), innerBlkId);
                                mspace.AppendEntity(block);
                                tr.AddNewlyCreatedDBObject(block, true);
                                hasAnyEntity = true;
                            }
                        }
                    }
                    if (hasAnyEntity)
                    {
                        CreateDeviceAttributes(tr, db, mspace);
                        DwgDictionaryUtils.RegisterAsDeviceSymbol(tr, db, 1, 1, PageObject.PageSymbolXDataIO.SymbolKind.Device.ToString());
                        tr.Commit();
                        // Saved only after commit, so the file contains the committed entities.
                        DwgInfoUtils.SaveAs(db, path, true);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Projects 3D extents onto one view: front uses X and Y, top uses X and Z, and the side
        /// views use Z as x. Right runs min.Z to max.Z, and left starts at max.Z, so the vertex
        /// order differs; e.g. Z from -50 to 0 gives x from -50 to 0. Other types yield no
        /// vertices.
        /// </summary>
        static AcDb.Polyline RectFromExt(AcGe.Extents3d ext, Catalog.CatalogShapeRecord.eFileType fileType)
        {
            AcDb.Polyline pl = new AcDb.Polyline();
            List<AcGe.Point2d> revPts = new List<AcGe.Point2d>();
            AcGe.Point3d min = ext.MinPoint;
            AcGe.Point3d max = ext.MaxPoint;

            switch (fileType)
            {
                case Catalog.CatalogShapeRecord.eFileType.eFront:
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(min.X, min.Y));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(max.X, min.Y));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(max.X, max.Y));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(min.X, max.Y));
                    break;
                case Catalog.CatalogShapeRecord.eFileType.eLeft:
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(max.Z, min.Y));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(min.Z, min.Y));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(min.Z, max.Y));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(max.Z, max.Y));
                    break;
                case Catalog.CatalogShapeRecord.eFileType.eRight:
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(min.Z, min.Y));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(max.Z, min.Y));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(max.Z, max.Y));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(min.Z, max.Y));
                    break;
                case Catalog.CatalogShapeRecord.eFileType.eTop:
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(min.X, min.Z));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(max.X, min.Z));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(max.X, max.Z));
                    revPts.Add(new Itjp.Ijcad.Geometry.Point2d(min.X, max.Z));
                    break;
            }

            for (int i = 0; i < revPts.Count; i++)
            {
                pl.AddVertexAt(i, revPts[i], 0, 0, 0);
            }
            pl.Closed = true;
            pl.Color = DwgInfoUtils.ColorByBlock;
            return pl;               
        }

        /// <summary>
        /// Writes a drawing containing only the projected outline to a new temp path and returns
        /// that path.
        /// </summary>
        static string CreateTempRectFile(AcGe.Extents3d ext, Catalog.CatalogShapeRecord.eFileType fileType)
        {
            AcDb.Polyline pl = RectFromExt(ext, fileType);
            if(pl == null){
                return string.Empty;
            }
            AcDb.Wipeout wipeout = null;
            string path = CreateTempDWGFilePath();
            using (AcDb.Database db = new AcDb.Database(true, true))
            {
               using (AcDb.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    AcDb.BlockTableRecord mspace = tr.GetObject(DwgInfoUtils.GetBlockTableRecordId(db, null), AcDb.OpenMode.ForWrite) as AcDb.BlockTableRecord;
                    mspace.AppendEntity(pl);
                    tr.AddNewlyCreatedDBObject(pl, true);
                    if (wipeout != null)
                    {
                        mspace.AppendEntity(wipeout);
                        tr.AddNewlyCreatedDBObject(wipeout, true);
                    }
                    tr.Commit();
                    DwgInfoUtils.SaveAs(db, path, true);
                }
            }
            return path;
        }

        /// <summary>
        /// Builds a wipeout covering a polyline outline. At least three vertices are needed, and
        /// the first point is repeated to close the boundary, so a four-corner rectangle gives five
        /// points.
        /// </summary>
        public static AcDb.Wipeout WipeoutFromPolyline(AcDb.Polyline pl)
        {
            if(pl == null || pl.NumberOfVertices < 3){
                return null;
            }
            AcGe.Point2dCollection pts = new Itjp.Ijcad.Geometry.Point2dCollection();
            for (int i = 0; i < pl.NumberOfVertices; i++)
            {
                pts.Add(pl.GetPoint2dAt(i));
            }
            pts.Add(pl.GetPoint2dAt(0));

            AcDb.Wipeout wipeout = new AcDb.Wipeout();
            wipeout.SetFrom(pts, pl.Normal);
            return wipeout;
        }
    }
}
