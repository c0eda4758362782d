/*
 * Replaces a symbol on the current page with one chosen from a dwg file. It keeps the old symbol's
 * shared attributes, XData and rotation, and moves nearby wire ends onto the new terminals.
 * OnCommand opens the picker dialog and inserts hidden template block references for the chosen
 * file and its turned variant. It then loops InternalExecuteCommand, which selects a symbol, and
 * EditSymbol, which inserts a copy of a template through InsertSymbol and CreateSymbol, copies the
 * old data, calls ExtendWire and deletes the old symbol. Exit erases the templates, and trackers
 * created before the loop update connected pages, device links and coil contacts afterwards.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Cabinet;
using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.Command;

//////////////////////////////////////////////////////////////////////
// コマンドクラス CmdReplaceSymbol
public class CmdReplaceSymbol : PageCommand
{
    /// <summary>
    /// Path of the symbol dwg returned by the dialog; null when the dialog is cancelled, which ends
    /// the command early.
    /// </summary>
    private string _blockPath;

    /// <summary>
    /// Path of the turned variant of the chosen symbol, derived from _blockPath; when null or
    /// empty, no turned template is inserted.
    /// </summary>
    private string _turnedBlockPath;

    /// <summary>
    /// Id of the hidden template reference inserted for _blockPath; CreateSymbol clones it for each
    /// replacement, and Exit erases it.
    /// </summary>
    private ObjectId? _blockId;

    /// <summary>
    /// Id of the hidden template reference for _turnedBlockPath; InsertSymbol uses it instead of
    /// _blockId when the orientation must flip.
    /// </summary>
    private ObjectId? _turnedBlockId;

    /// <summary>
    /// Maps each page symbol type's Name to the type, so CreateSymbol can instantiate the class
    /// named by a dwg's XData app name.
    /// </summary>
    private static readonly IDictionary<string, Type> _pageSymbolClassMap =
        PageObjectFactory.AllPageSymbolTypes.ToDictionary(x => x.Name, x => x);

    /// <summary>
    /// Set only when the dialog is cancelled; OnIdle opens this file once the command has ended.
    /// </summary>
    public string EditSymbolPath { get; set; }

    /// <summary>
    /// Sets up the trackers and linker before any edit so they can compare state afterwards, then
    /// repeats the replacement until InternalExecuteCommand returns false; Exit in the finally
    /// block always erases the templates.
    /// </summary>
    [CommandMethod("EVNETO", "ReplaceSymbol", CommandFlags.Modal | CommandFlags.UsePickSet | CommandFlags.NoPaperSpace)]
    public override void OnCommand()
    {
        UCSReseter uCSReseter = null;
        try
        {
            if (!Init()) return;
            Document document = Application.DocumentManager.MdiActiveDocument;
            uCSReseter = new UCSReseter(document.Editor);
            // The trackers are created before the loop so that Evaluate, called after it, can
            // report what the replacements changed.
            WatariSymbolTracker watariSymbolTracker = WatariSymbolTracker.GetTracker(document, _pageInfo);
            CoilSymbolTracker coilSymbolTracker = null;
            coilSymbolTracker = CoilSymbolTracker.GetTracker(CoilSymbolTracker.EXECUTE_TYPE.ET_CURRENTONLY);

            DeviceAttributeLinker deviceAttributeLinker = new DeviceAttributeLinker(
                SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path, _pageInfo.Id.Id);
            FormInsertSymbol formInsertSymbol = new FormInsertSymbol();
            // Any result other than OK, including Cancel, leaves _blockPath null.
            _blockPath = formInsertSymbol.ShowDialog() switch
            {
                DialogResult.OK => formInsertSymbol.SymbolPath,
                _ => null
            };
            if (_blockPath == null)
            {
                EditSymbolPath = formInsertSymbol.EditSymbolPath;
                // The file is opened from the idle handler after this command returns, not from
                // inside the modal command.
                AppIdleManager.Instance.Regist(OnIdle);
                SystemManager.Instance.LOGGER.Warn("シンボル選択結果が空：処理終了");
                return;
            }

            // The turned path is resolved once so both templates can be inserted in a single read
            // transaction below.
            _turnedBlockPath = SymbolEditTool.GetTurnedSymbolPath(_blockPath);

            // Inserts the templates once per command run, so every replacement in the loop clones
            // the same hidden references.
            CurrentPageTransaction.ReadThrowOnError(delegate(Transaction tran, Database db, long pageId)
            {
                _blockId = GetBaseBlockRecord(tran, db, _blockPath);
                if (!string.IsNullOrEmpty(_turnedBlockPath))
                    _turnedBlockId = GetBaseBlockRecord(tran, db, _turnedBlockPath);
                return true;
            });
            bool continueCommand;
            // Each pass replaces one selected symbol; an empty selection ends the loop.
            do
            {
                continueCommand = InternalExecuteCommand(document);
                SystemManager.Instance.LOGGER.InfoFormat("シンボル属性編集コマンド実行 : 継続有無={0}", continueCommand);
            } while (continueCommand);

            // A non-null result lists what must be checked on connected pages, and those pages are
            // updated through ConnectedPageUpdater.
            IEnumerable<string> enumerable = watariSymbolTracker.Evaluate();
            if (enumerable != null)
            {
                SystemManager.Instance.LOGGER.Info("裏図面更新チェックの必要有り");
                ConnectedPageUpdater.ExecuteCommand(document, enumerable, null);
            }

            deviceAttributeLinker.ExecuteUpdate();
            if (coilSymbolTracker != null)
            {
                // Only the coils reported as modified are handed to CoilContactsUpdater, and the
                // updater runs only when at least one exists.
                CoilContactsUpdater.ModifiedCoils =
                    coilSymbolTracker.Evaluate(CoilSymbolTracker.EXECUTE_TYPE.ET_CURRENTONLY);
                if (CoilContactsUpdater.ModifiedCoils.Count > 0)
                {
                    SystemManager.Instance.LOGGER.Info("コイル接点更新の必要有り");
                    CoilContactsUpdater.ExecuteCommand(document);
                }
            }
        }
        catch (Exception ex)
        {
            SystemManager.Instance.LOGGER.Fatal("シンボル置換", ex);
            Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "シンボル置換", ex.Message);
        }
        finally
        {
            // The UCS reseter is disposed even on error; Exit must also run on every path so the
            // hidden templates are erased.
            uCSReseter?.Dispose();
            Exit();
        }
    }

    /// <summary>
    /// Runs once: the handler unhooks itself from Application.Idle whether or not the file exists.
    /// </summary>
    private void OnIdle(object sender, EventArgs e)
    {
        string editSymbolPath = EditSymbolPath;
        if (File.Exists(editSymbolPath))
        {
            DocumentCollectionExtension.Open(Application.DocumentManager, editSymbolPath);
            SystemManager.Instance.LOGGER.Warn("シンボル編集：処理終了");
        }

        Application.Idle -= OnIdle;
    }

    /// <summary>
    /// Erases each template whose id is set and clears both ids, so the erase is not repeated by a
    /// later Exit.
    /// </summary>
    protected override bool Exit()
    {
        if (_blockId.HasValue || _turnedBlockId.HasValue)
            CurrentPageTransaction.ReadThrowOnError(delegate(Transaction tran, Database db, long pageId)
            {
                DBObject dBObject = null;
                if (_blockId.HasValue)
                    dBObject = tran.GetObject(_blockId.Value, OpenMode.ForWrite);
                if (dBObject != null)
                    dBObject.Erase();
                dBObject = null;
                if (_turnedBlockId.HasValue)
                    dBObject = tran.GetObject(_turnedBlockId.Value, OpenMode.ForWrite);
                if (dBObject != null)
                    dBObject.Erase();
                return true;
            });
        _blockId = null;
        _turnedBlockId = null;
        return base.Exit();
    }

    /// <summary>
    /// Returns false only when nothing is selected, which stops the command loop. A selection
    /// without a page symbol returns true, so the user is prompted again.
    /// </summary>
    private bool InternalExecuteCommand(Document doc)
    {
        SystemManager.Instance.LOGGER.Info("属性編集");
        UsePickOrPromptSelector selector = new UsePickOrPromptSelector(doc.Editor)
        {
            MessageForAdding = "\nシンボルの選択:"
        };
        SelectionSet resSet = selector.GetSelection(true);
        if (resSet == null || resSet.Count == 0)
        {
            SystemManager.Instance.LOGGER.Error("オブジェクトが取得できませんでした。");
            return false;
        }

        bool result = true;
        EVNETO.Common.Symbol.Symbol symbol = null;
        string blockName = null;
        CurrentPageTransaction.ReadThrowOnError(delegate(Transaction tran, Database db, long pageId)
        {
            // Only the first id returned is used; an empty result is logged with the first
            // selected handle and leaves symbol null.
            ObjectId[] lockLayerObjectIDs = DwgInfoUtils.GetLockLayerObjectIDs(tran, resSet.GetObjectIds());
            if (lockLayerObjectIDs.Length < 1)
            {
                SystemManager.Instance.LOGGER.WarnFormat(
                    "選択したオブジェクトが取得できない（ロック画層？） : handle={0}", resSet.GetObjectIds()[0].Handle);
            }
            else
            {
                PageObjectFactory pageObjectFactory = new PageObjectFactory(tran, db, pageId);
                ObjectId objectId = lockLayerObjectIDs[0];
                symbol = pageObjectFactory.GetPageSymbol(objectId);
                if (symbol != null)
                    blockName = (tran.GetObject(objectId, OpenMode.ForRead) as BlockReference).Name;
            }

            return true;
        });
        // No page symbol was found; result is still true, so the caller keeps prompting.
        if (symbol == null)
            return result;
        // The old block's name decides orientation, which InsertSymbol compares against the chosen
        // file's name.
        bool isHorizontal = SymbolEditTool.IsHorizontalBlockName(blockName);
        return EditSymbol(doc, symbol as PageSymbol, isHorizontal);
    }

    /// <summary>
    /// Inserts the replacement at the old symbol's position, and the old symbol is deleted only if
    /// a handle came back. Returns true when errorMessage is blank, which keeps the command loop
    /// going.
    /// </summary>
    public bool EditSymbol(Document doc, PageSymbol symbol, bool isHrizontal)
    {
        Editor editor = doc.Editor;
        string errorMessage = null;
        if (symbol == null)
            return true;
        CurrentPageTransaction.ReadThrowOnError(delegate(Transaction tran, Database db, long pageId)
        {
            DwgInfoUtils.GetLockLayersFilterString(db);
            return true;
        });
        SystemManager.Instance.LOGGER.InfoFormat("-- シンボル配置 -- BEGIN TRANSACTION --");
        string handle = string.Empty;
        // On failure, handle stays null or empty, so neither the copy step nor the delete step
        // below runs.
        if (!InsertSymbol(doc, editor, symbol.GetPosition(), isHrizontal, ref handle))
        {
            SystemManager.Instance.LOGGER.Info("シンボル配置：属性編集キャンセルによる処理終了");
        }
        else
        {
            CurrentPageTransaction.ExecuteThrowOnError(delegate(Transaction tran, Database db, long pageId)
            {
                PageObjectFactory pageObjectFactory = new PageObjectFactory(tran, db, pageId);
                // The handle from InsertSymbol is resolved back to a page symbol inside this
                // transaction.
                PageSymbol pageSymbol = pageObjectFactory.GetPageSymbol(DwgInfoUtils.ToObjectId(db, handle));
                if (pageSymbol != null)
                {
                    // Keeps only attributes that exist on both symbols, with the old values. For
                    // example, new keys {A,B} and old keys {A,C} give {A: old A}.
                    Dictionary<string, string> directory = new Dictionary<string, string>();
                    Dictionary<string, string> dictionary =
                        symbol.GetAttributeDictionary(tran, db, false);
                    using (Dictionary<string, string>.KeyCollection.Enumerator enumerator =
                           pageSymbol.GetAttributeDictionary(tran, db, false).Keys.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            string attrKey = enumerator.Current;
                            if (dictionary.ContainsKey(attrKey))
                            {
                                KeyValuePair<string, string> keyValuePair =
                                    dictionary.FirstOrDefault(x => x.Key == attrKey);
                                directory.Add(keyValuePair.Key, keyValuePair.Value);
                            }
                        }
                    }

                    pageSymbol.SetAttributes(tran, db, directory);
                    // The new symbol's IsDeparture is read before the old XData is copied over it,
                    // then restored, when both symbols are WatariSymbol.
                    bool? value = null;
                    WatariSymbol watariSymbol = pageSymbol as WatariSymbol;
                    if (watariSymbol != null && symbol is WatariSymbol)
                        value = watariSymbol.IsDeparture;
                    // The old XData is copied, but a circuit symbol's own Contact is written into
                    // it first so the new contact survives the copy.
                    PageSymbolXDataIO xData = symbol.GetXData();
                    if (pageSymbol is CircuitSymbol circuitSymbol)
                        xData.SetContact(circuitSymbol.Contact);
                    pageSymbol.CopyXDataFrom(xData);
                    if (value.HasValue)
                        watariSymbol.IsDeparture = value.Value;
                    BlockReference blockReference = symbol.GetBlockReference(tran, db);
                    BlockReference blockReference2 = pageSymbol.GetBlockReference(tran, db);
                    if (blockReference != null)
                    {
                        blockReference2.UpgradeOpen();
                        // Rotates the new reference about its own position and normal by the old
                        // reference's rotation. The new one was inserted with the template's zero
                        // rotation, so it ends at the old angle.
                        blockReference2.TransformBy(
                            Matrix3d.Rotation(blockReference.Rotation, blockReference2.Normal, blockReference2.Position));
                        blockReference2.DowngradeOpen();
                    }

                    // The new symbol is saved before ExtendWire so its terminals are read from the
                    // updated block.
                    pageSymbol.AppSave(tran, db);
                    ExtendWire(tran, db, editor, pageObjectFactory, symbol, pageSymbol);
                }

                return true;
            });
        }

        // Runs only when a new symbol was placed, so the old symbol is kept otherwise.
        if (!string.IsNullOrEmpty(handle))
        CurrentPageTransaction.ExecuteThrowOnError(delegate(Transaction tran, Database db, long pageId)
        {
            symbol.Delete();
            symbol.AppSave(tran, db);
            return true;
        });
        if (!string.IsNullOrWhiteSpace(errorMessage))
            Message.Error(errorMessage);
        return string.IsNullOrWhiteSpace(errorMessage);
    }

    /// <summary>
    /// Inserts the replacement in the current page's transaction and returns the new handle through
    /// handle. It returns false only on an exception, and then handle stays null.
    /// </summary>
    private bool InsertSymbol(Document doc, Editor ed, Point3d position, bool isHrizontal, ref string handle)
    {
        PageNode CurrentPage =
            SystemManager.Instance.ProjectTreeManager.CurrentPage();
        SystemManager.Instance.LOGGER.InfoFormat(
            "シンボル配置処理実行（デフォルト処理） : blockPath={0}", _blockPath);
        try
        {
            ObjectId? srcBlkId = _blockId;
            string blkPath = _blockPath;
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(_blockPath);
            // Uses the turned template when the old symbol's orientation differs from the chosen
            // file's. For example, a horizontal old block with a non-horizontal file name switches
            // to the turned template, if one was inserted.
            if (isHrizontal != SymbolEditTool.IsHorizontalBlockName(fileNameWithoutExtension) &&
                _turnedBlockId.HasValue)
            {
                srcBlkId = _turnedBlockId;
                blkPath = _turnedBlockPath;
            }

            string lastInsertedHandle = null;
            // Cleared first, so a failed insert leaves the caller with a null handle.
            handle = lastInsertedHandle;
            PageTransactionManager.GetForCurrentPage(doc, CurrentPage, false)
                .ExecuteThrowOnError(delegate(Transaction tran, Database db, long pageId)
                {
                    Matrix3d cs = ed.CurrentUserCoordinateSystem;
                    PageSymbol pageSymbol = CreateSymbol(tran, db, cs, blkPath, srcBlkId);
                    if (pageSymbol != null)
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("シンボル置換内部処理（デフォルト処理）");
                        pageSymbol.SetPosition(tran, db, position);
                        try
                        {
                            if (!pageSymbol.IsCircuitSymbol())
                            {
                                // The page scale is applied only to non-circuit symbols, through
                                // DeviceSymbol.
                                double pageScale = CurrentPage.ScaleNumerator / CurrentPage.ScaleDenominator;
                                (pageSymbol as DeviceSymbol)?.UpdatePageScale(tran, db, pageScale);
                                SystemManager.Instance.LOGGER.DebugFormat("機器シンボル縮尺設定 : ページ縮尺={0}", pageScale);
                            }

                            Point3d? point3d = position;
                            SystemManager.Instance.LOGGER.InfoFormat("シンボル配置：loc={0}", point3d);
                            pageSymbol.AppLoad(tran, db);
                            // A non-empty board name from InnerBoard overrides the page location
                            // given to the symbol.
                            string refEditBoardName = InnerBoard.GetRefEditBoardName();
                            string location = CurrentPage.Location;
                            if (!string.IsNullOrEmpty(refEditBoardName))
                                location = refEditBoardName;

                            new LocationFactory().SetLocationToSymbol(tran, db,
                                CurrentPage.Id.Id, pageSymbol, location);
                            // Saves, then reloads, so the symbol's state matches what was written
                            // before its handle is recorded.
                            pageSymbol.AppSave(tran, db);
                            pageSymbol.AppLoad(tran, db);
                            lastInsertedHandle = pageSymbol.Handle;
                            SystemManager.Instance.LOGGER.InfoFormat("回路／機器シンボル配置 Commit：handle={0}", pageSymbol.Handle);
                        }
                        catch (Exception exception)
                        {
                            SystemManager.Instance.LOGGER.Error("シンボル置換処理（配置内部処理）エラー", exception);
                            throw;
                        }
                    }
                    else
                    {
                        SystemManager.Instance.LOGGER.ErrorFormat(
                            "対象のシンボルdwgファイル解読不可 : file={0}", _blockPath);
                    }

                    return true;
                });
            // Assigned after the transaction, because the ref parameter cannot be captured inside
            // the delegate.
            handle = lastInsertedHandle;
            return true;
        }
        catch (Exception exception2)
        {
            SystemManager.Instance.LOGGER.Error("シンボル置換失敗", exception2);
            return false;
        }
    }

    /// <summary>
    /// Finds wire lines touching the old symbol's terminals and moves their matching endpoints onto
    /// the new symbol's terminals. movedSegments holds segments already moved, so each segment is moved at
    /// most once. handledTerminals holds terminals already handled.
    /// </summary>
    private void ExtendWire(Transaction tran, Database db, Editor ed, PageObjectFactory factory, PageSymbol preSimbol,
        PageSymbol symbol)
    {
        // Any null argument makes this a no-op, as does an old symbol with no connection points.
        if (tran == null || db == null || factory == null || preSimbol == null || symbol == null)
            return;
        IEnumerable<Point3d> connectionPoints =
            BlockUtility.GetConnectionPoints(tran, preSimbol.GetObjectID(db), null);
        if (!connectionPoints.Any())
            return;
        // Each old terminal is probed with a square of plus or minus the global vector tolerance
        // in X and Y.
        double equalVector = Tolerance.Global.EqualVector;
        Vector3d vector3d = new Vector3d(equalVector, equalVector, 0.0);
        // DXF group code 0 selects by entity type, so only LINE entities are picked.
        SelectionFilter filter = new SelectionFilter(new TypedValue[1]
        {
            new TypedValue(0, "LINE")
        });
        List<WireElement> nearbyWires = new List<WireElement>();
        // A line touching two old terminals is added once per terminal, so nearbyWires can hold
        // duplicates.
        foreach (Point3d oldTerminal in connectionPoints)
        {
            PromptSelectionResult promptSelectionResult =
                ed.SelectCrossingWindow(oldTerminal - vector3d, oldTerminal + vector3d, filter);
            if (promptSelectionResult.Status == PromptStatus.OK && promptSelectionResult.Value.Count != 0)
                foreach (ObjectId value in promptSelectionResult.Value.GetObjectIds())
                    nearbyWires.Add(factory.GetSymbol<Segment>(value));
        }

        // With no new terminals there is nothing to attach, so no wire moves.
        List<Point3d> newTerminals = BlockUtility.GetConnectionPoints(tran, symbol.GetObjectID(db), null).ToList();
        if (!newTerminals.Any())
            return;
        // Sorting by PointComparer gives the ordered list that the existing isEvenTerminal comment
        // refers to.
        newTerminals.Sort(PointComparer);
        List<Segment> movedSegments = new List<Segment>();
        List<Point3d> handledTerminals = new List<Point3d>();
        // Each unhandled new terminal builds its own map from wire endpoints to segments that line
        // up with it.
        foreach (Point3d pt in newTerminals)
        {
            if (handledTerminals.Contains(pt))
                continue;
            // Maps each endpoint of a lined-up segment to that segment; an endpoint shared by two
            // segments keeps the first one.
            Dictionary<Point3d, Segment> dictionary = new Dictionary<Point3d, Segment>();
            foreach (WireElement wireElement in nearbyWires)
            {
                if (!(wireElement is Segment segment) || segment.IsOblique())
                    continue;
                Point3d fromPoint = segment.GetFromPoint();
                Point3d toPoint = segment.GetToPoint();
                double fromDistance = pt.DistanceTo(fromPoint);
                double toDistance = pt.DistanceTo(toPoint);
                // The base is the endpoint farther from pt, so the test below checks whether pt
                // lies on the segment's line.
                Point3d pt_base = ((fromDistance > toDistance) ? fromPoint : toPoint);
                Vector3d other = pt - pt_base;
                if (!other.IsParallelTo(fromPoint - toPoint))
                    continue;
                if (!dictionary.ContainsKey(fromPoint))
                    dictionary.Add(fromPoint, segment);
                if (!dictionary.ContainsKey(toPoint))
                    dictionary.Add(toPoint, segment);
            }

            if (!dictionary.Any())
                continue;
            List<Point3d> candidates = dictionary.Keys.ToList();
            KeyValuePair<Point3d, Segment> keyValuePair = dictionary.FirstOrDefault();
            LineSegment3d lineSegment3d = keyValuePair.Value.GetAsLineSegment3d();
            Vector3d v = lineSegment3d.StartPoint - lineSegment3d.EndPoint;
            // If pt already sits on a wire end, that wire's ends are removed from the map because
            // it is already attached. Otherwise, pt joins the candidates.
            if (candidates.Contains(pt))
            {
                List<Point3d> connectedEnds = new List<Point3d>();
                if (dictionary.ContainsKey(pt))
                {
                    Segment s = dictionary[pt];
                    foreach (KeyValuePair<Point3d, Segment> endpointEntry in dictionary.Where((KeyValuePair<Point3d, Segment> x) =>
                                 x.Value == s))
                        connectedEnds.Add(endpointEntry.Key);
                    foreach (Point3d wireEnd in connectedEnds)
                        dictionary.Remove(wireEnd);
                    candidates = dictionary.Keys.ToList();
                }
            }
            else
            {
                candidates.Add(pt);
                handledTerminals.Add(pt);
            }

            // Other unhandled terminals are added when they line up with the first mapped
            // segment's direction v, or when they are not yet candidates.
            foreach (Point3d otherTerminal in newTerminals.Where((Point3d x) => x != pt))
            {
                if (!handledTerminals.Contains(otherTerminal) && ((otherTerminal - pt).IsParallelTo(v) || !candidates.Contains(otherTerminal)))
                {
                    candidates.Add(otherTerminal);
                    handledTerminals.Add(otherTerminal);
                }
            }

            // After sorting, each terminal is paired with a wire end by its position in the
            // candidate list.
            candidates.Sort(PointComparer);
            bool isEvenTerminal = true;
            Segment segment2 = null;
            foreach (Point3d candidate in candidates)
            {
                if (!newTerminals.Contains(candidate))
                    continue;
                int candidateIndex = candidates.IndexOf(candidate);
                if (candidateIndex < 0)
                    continue;
                // isEvenTerminal is true when the terminal's 0-based index in the sorted terminal list is
                // even. For example, index 0 gives true and index 1 gives false.
                isEvenTerminal = (newTerminals.IndexOf(candidate) + 1) % 2 == 1;
                Point3d? point3d = null;
                // Partner by index mod 3: 0 takes the next candidate, 2 takes the previous, and 1
                // takes the previous only for an odd terminal.
                switch (candidateIndex % 3)
                {
                    case 0:
                        if (candidateIndex < candidates.Count() - 1)
                            point3d = candidates[candidateIndex + 1];
                        break;
                    case 1:
                    {
                        // For an even terminal, the partner is the candidate itself, which then
                        // fails the zero-length check below and is skipped.
                        int index = (isEvenTerminal ? candidateIndex : (candidateIndex - 1));
                        point3d = candidates[index];
                        break;
                    }
                    case 2:
                        point3d = candidates[candidateIndex - 1];
                        break;
                }

                segment2 = point3d.HasValue && dictionary.ContainsKey(point3d.Value)
                    ? dictionary[point3d.Value]
                    : null;
                // A partner must be a mapped wire end whose segment has not already been moved.
                if (!point3d.HasValue || segment2 == null || movedSegments.Contains(segment2))
                    continue;
                Vector3d vector3d2 = segment2.GetFromPoint() - segment2.GetToPoint();
                Vector3d vector3d3 = point3d.Value - candidate;
                // The segment is moved only along its own direction, so a horizontal wire is never
                // bent to a terminal above it.
                if (!vector3d2.IsParallelTo(vector3d3) || vector3d2.IsZeroLength() || vector3d3.IsZeroLength())
                    continue;
                // Whichever end equals the partner point is moved onto the terminal, and the
                // segment is recorded so it is not moved again.
                if (segment2.GetFromPoint() == point3d)
                {
                    segment2.SetPoints(tran, db, candidate);
                    movedSegments.Add(segment2);
                }
                else if (segment2.GetToPoint() == point3d)
                {
                    segment2.SetPoints(tran, db, null, candidate);
                    movedSegments.Add(segment2);
                }
            }
        }
    }

    /// <summary>
    /// Reads blkPath into a side database to find the symbol class from its XData. It then clones
    /// the hidden template into the current space. Returns null when the file cannot be read or its
    /// app name has no matching class.
    /// </summary>
    private PageSymbol CreateSymbol(Transaction tran, Database db, Matrix3d cs, string blkPath, ObjectId? blkId)
    {
        PageSymbol pageSymbol = null;
        using (Database database = new Database(false, true))
        {
            try
            {
                database.ReadDwgFile(blkPath, FileShare.Read, true, "");
                PageSymbolXDataIO pageSymbolXDataIO = DwgDictionaryUtils.LoadPageSymbolDictionary(database);
                if (pageSymbolXDataIO != null)
                {
                    // An unknown app name returns before any entity is added to the drawing.
                    if (!_pageSymbolClassMap.ContainsKey(pageSymbolXDataIO.GetAppName()))
                        return null;
                    // The matched type is built with an empty handle and the page node id; the
                    // real handle is assigned after the clone is appended.
                    pageSymbol =
                        Activator.CreateInstance(_pageSymbolClassMap[pageSymbolXDataIO.GetAppName()], string.Empty,
                            CurrentPageTransaction.PageNodeId) as PageSymbol;
                    pageSymbol.CopyXDataFrom(pageSymbolXDataIO);
                }
            }
            catch (Exception exception)
            {
                SystemManager.Instance.LOGGER.Error(exception);
                return null;
            }
        }

        string handle = string.Empty;
        BlockTableRecord blockTableRecord =
            tran.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
        // Clones the hidden template, makes the clone visible, moves it into the current UCS and
        // appends it to the current space.
        using (BlockReference blockReference = tran.GetObject(blkId.Value, OpenMode.ForWrite).Clone() as BlockReference)
        {
            blockReference.Visible = true;
            blockReference.TransformBy(cs);
            blockTableRecord.AppendEntity(blockReference);
            tran.AddNewlyCreatedDBObject(blockReference, true);
            handle = blockReference.ObjectId.Handle.ToString();
        }

        // A dwg without a page symbol dictionary falls back to a DeviceSymbol.
        if (pageSymbol == null)
            pageSymbol = new DeviceSymbol(handle, CurrentPageTransaction.PageNodeId);
        else
            pageSymbol.Handle = handle.ToString();
        pageSymbol.AppSave(tran, db);
        pageSymbol.AppLoad(tran, db);
        return pageSymbol;
    }

    /// <summary>
    /// Inserts the dwg at the origin as a block reference and returns its id. The reference is
    /// hidden and serves as the template that CreateSymbol clones.
    /// </summary>
    private ObjectId GetBaseBlockRecord(Transaction tran, Database db, string blkPath)
    {
        // For each AttributeDefinition, adds an AttributeReference in its own transaction. The
        // attribute copies the definition's tag, text and visibility and is placed by the
        // reference's block transform.
        Action<BlockReference, ObjectId> action = delegate(BlockReference blockReference, ObjectId id)
        {
            if (!DwgInfoUtils.IsObjectClass(id, typeof(AttributeDefinition)))
                return;
            using (Transaction transaction =
                   blockReference.Database.TransactionManager.StartTransaction())
            {
                AttributeDefinition attributeDefinition =
                    transaction.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                using (AttributeReference attributeReference = new AttributeReference())
                {
                    attributeReference.SetDatabaseDefaults(blockReference.Database);
                    attributeReference.SetAttributeFromBlock(attributeDefinition, blockReference.BlockTransform);
                    attributeReference.LockPositionInBlock = false;
                    attributeReference.Invisible = attributeDefinition.Invisible;
                    attributeReference.Tag = attributeDefinition.Tag;
                    attributeReference.TextString = attributeDefinition.TextString;
                    blockReference.AttributeCollection.AppendAttribute(attributeReference);
                    transaction.AddNewlyCreatedDBObject(attributeReference, true);
                }

                transaction.Commit();
            }
        };
        // A zero rotation about X at the origin, which is the identity transform.
        Matrix3d identity =
            Matrix3d.Rotation(0.0, Vector3d.XAxis, new Point3d(0.0, 0.0, 0.0));
        ObjectId objectId = DwgInfoUtils.CreateSymbolFromDwg(tran, db, identity, blkPath, action, true);
        (tran.GetObject(objectId, OpenMode.ForWrite) as BlockReference).Visible = false;
        return objectId;
    }

    /// <summary>
    /// Orders points by X, then Y, then Z, comparing each axis with IsEqualRealPoint. For example,
    /// (1,5,0) against (1,2,0) ties on X and returns floor(5-2)=3, so the first point sorts after
    /// the second.
    /// </summary>
    private int PointComparer(Point3d x, Point3d y)
    {
        Point3d point3d = x;
        Point3d point3d2 = y;
        if (!EVNETO.Common.Utility.MathUtility.IsEqualRealPoint(point3d.X, point3d2.X))
            return (int)Math.Floor(point3d.X - point3d2.X);
        if (!EVNETO.Common.Utility.MathUtility.IsEqualRealPoint(point3d.Y, point3d2.Y))
            return (int)Math.Floor(point3d.Y - point3d2.Y);
        if (!EVNETO.Common.Utility.MathUtility.IsEqualRealPoint(point3d.Z, point3d2.Z))
            return (int)Math.Floor(point3d.Z - point3d2.Z);
        return 0;
    }
}
