/*
 * Drives the spec holder tool. It combines a modeless form, a pattern box drawing opened for it,
 * and in-drawing marks that let the user pick a property name and write its values into block
 * attributes. OpenPatternFile opens or activates the pattern file and rebuilds _groupMembers,
 * which maps each pattern box member number to its block reference and to the entities whose
 * Segment XData points at that block; SetSpecHolderHighlight uses that map to highlight one group.
 * SpecHolder_PointMonitor records the cursor's world point and places marks for groups under the
 * cursor or selected. OnClick hit-tests that point, and ProcessOnIdle then shows a drop-down of
 * property names whose activation rewrites attribute text. The monitor is detached while any
 * command runs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;

using EVNETO.Command.Helper;
using System.Data;
using static System.Windows.Forms.Design.AxImporter;
using EVNETO.Common.Utility;
using System.Windows.Media;
using static EVNETO.Command.Helper.UnmanagedFunc;
using WF = System.Windows.Forms;
using EVNETO.PageObject;
using EVNETO.Common.Attribute;

namespace EVNETO.Command.PatternBox
{
    /// <summary>
    /// スペックホルダーコマンド クラス
    /// </summary>
    class CmdSpecHolder : BaseCommand
    {
        /// <summary>
        /// At most one form exists: OnCommand disposes the previous instance before showing a new
        /// one, and SetSpecHolderHighlight returns focus to it.
        /// </summary>
        public static FormSpecHolder? _formSpecHolder = null;

        /// <summary>
        /// World point last computed by the point monitor. OnClick hit-tests with it because a
        /// click reports only screen coordinates.
        /// </summary>
        public static Point3d LatestWorldPoint { get; set; } = Point3d.Origin;

        /// <summary>
        /// Screen position of the last click that found marks; ProcessOnIdle opens the drop-down
        /// there.
        /// </summary>
        public static POINT ScreenPt { get; set; }

        /// <summary>
        /// Key is the pattern box member number of a block reference. The list starts with that
        /// block reference, followed by the entities linked to it. It is cleared and rebuilt by
        /// each OpenPatternFile call.
        /// </summary>
        private static Dictionary<int, List<ObjectId>> _groupMembers = new Dictionary<int, List<ObjectId>>();

        /// <summary>
        /// スペックホルダーコマンド
        /// </summary>
        [CommandMethod("EVNETO", "SpecHolder", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            try
            {
                // 初期処理
                if (!Init())
                    return;

                // アクティブドキュメントの取得
                Document acDoc = Application.DocumentManager.MdiActiveDocument;

                // Running the command again replaces the form instead of opening a second one.
                if (_formSpecHolder != null)
                {
                    _formSpecHolder.Dispose();
                    _formSpecHolder = null;
                }


                // フォームをモードレスで表示
                _formSpecHolder = new FormSpecHolder();
                // Shown with the drawing window as owner; the command itself ends right away while
                // the form stays open.
                _formSpecHolder.Show(acDoc.Window);
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
            }
            finally
            {
                Exit();
            }
        }

        /// <summary>
        /// Closes the previously used pattern file without saving, if it is still open.
        /// </summary>
        public static void BackSpecHolderMode(string prvPatternFile)
        {
            try
            {
                if (!string.IsNullOrEmpty(prvPatternFile))
                {
                    // 以前に設定したパターンボックスファイルを閉じている場合は
                    // 閉じる動作を行わない
                    foreach (Document doc in Application.DocumentManager)
                    {
                        // The open document's name is turned into a lowercase full path, so
                        // prvPatternFile only matches when the caller passes it already
                        // lowercased; c:\p\a.dwg matches a document named C:\P\A.dwg.
                        if (System.IO.Path.GetFullPath(doc.Name.ToLower()).ToLower() == prvPatternFile)
                        {
                            // 以前に設定したパターンボックスファイルを閉じる
                            doc.CloseAndDiscard();
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
            }
        }

        /// <summary>
        /// Brings patternFile to the front, reopening it only when it differs from prvPatternFile
        /// or is no longer open, and then indexes its pattern box groups. Returns false only when
        /// Open gives null; errors are logged and shown, but the method still returns true.
        /// </summary>
        public static bool OpenPatternFile(string patternFile, string prvPatternFile)
        {
            try
            {
                if (patternFile == prvPatternFile
                    && Application.DocumentManager.Cast<Document>().Any(d => System.IO.Path.GetFullPath(d.Name.ToLower()).ToLower() == prvPatternFile))
                {
                    foreach (Document doc in Application.DocumentManager)
                    {
                        if (System.IO.Path.GetFullPath(doc.Name.ToLower()).ToLower() == prvPatternFile)
                        {
                            // Same file already open: it is only activated, so any unsaved edits
                            // in it are kept.
                            Application.DocumentManager.MdiActiveDocument = doc;
                            break;
                        }
                    }
                }
                else
                {
                    // A different file: the previous one is closed with its changes discarded
                    // before the new one opens.
                    if (!string.IsNullOrEmpty(prvPatternFile))
                    {
                        // 以前に設定したパターンボックスファイルを閉じている場合は
                        // 閉じる動作を行わない
                        foreach (Document doc in Application.DocumentManager)
                        {
                            if (System.IO.Path.GetFullPath(doc.Name.ToLower()).ToLower() == prvPatternFile)
                            {
                                // 以前に設定したパターンボックスファイルを閉じる
                                doc.CloseAndDiscard();
                                break;
                            }
                        }
                    }

                    // パターンファイルを開く
                    Document? ndoc = Application.DocumentManager.Open(patternFile);
                    if (ndoc == null)
                    {
                        return false;
                    }
                    Application.DocumentManager.MdiActiveDocument = ndoc;
                    // The database is changed from outside a command, so the document is locked
                    // first; TileMode true switches it to model space.
                    using (ndoc.LockDocument())
                    {
                        ndoc.Database.TileMode = true;
                    }
                    // Queued as ZOOM Extents; SendStringToExecute runs it after the current call
                    // returns, not immediately.
                    ndoc.SendStringToExecute("ZOOM\nE\n", true, false, false);
                }

                // Rebuilt for the active document in both branches, so the map follows the file
                // now in front.
                _groupMembers.Clear();
                var acDoc = Application.DocumentManager.MdiActiveDocument;
                using (Transaction tx = acDoc.TransactionManager.StartTransaction())
                {
                    foreach (var objid in SelectAllBlockReferences(acDoc))
                    {
                        var patternBoxMember = SpecHolderManager.GetPatternBoxMember(tx.GetObject(objid, OpenMode.ForRead));
                        // Negative member numbers mark block references outside any pattern box.
                        // Dictionary.Add throws on a repeated member number; that lands in the
                        // catch below and leaves the map only partly built.
                        if (patternBoxMember >= 0)
                        {
                            var objids = new List<ObjectId>();
                            objids.Add(objid);
                            _groupMembers.Add(patternBoxMember, objids);
                        }
                    }

                    foreach (Entity entity in DwgInfoUtils.IterateModelSpace(tx, acDoc.Database, false))
                    {
                        // The link to a pattern box block sits in XData under the Segment type
                        // name. Its second value holds the block's handle as hex text, so "1F"
                        // becomes handle 31.
                        if (entity.HasXData(typeof(Segment).Name))
                        {
                            TypedValue[] typedValues = entity.GetXData(typeof(Segment).Name).AsArray();

                            // With fewer than three values the XData carries no link to read, so
                            // the entity is skipped.
                            if (typedValues.Count() >= 3)
                            {
                                string value = typedValues[1].GetXDataValue("");
                                if (!string.IsNullOrEmpty(value))
                                {
                                    Handle handle = new Handle(Convert.ToInt64(value, 16));
                                    ObjectId patternBoxId = ObjectId.Null;
                                    try
                                    {
                                        // A handle that does not resolve throws here; only that
                                        // entity is skipped, not the whole scan.
                                        patternBoxId = acDoc.Database.GetObjectId(false, handle, 0);
                                    }
                                    catch (System.Exception)
                                    {
                                        continue;
                                    }

                                    // The entity joins the first group whose ids include the
                                    // linked block; an entity linked to an unindexed block joins
                                    // none.
                                    foreach (var pair in _groupMembers)
                                    {
                                        if (pair.Value.Contains(patternBoxId))
                                        {
                                            pair.Value.Add(entity.ObjectId);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Returns keyboard focus to the drawing after the form was used.
                acDoc.Window.Focus();
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Hands every block reference in the active drawing to SpecHolderManager.Add, together
        /// with the pattern box and property names.
        /// </summary>
        public static void AddPropertyName(string strPatternBox, string strPropertyName)
        {
            try
            {
                Document acDoc = Application.DocumentManager.MdiActiveDocument;
                var objIds = SelectAllBlockReferences(acDoc);
                ExtendApplication.SpecHolderManager.Add(acDoc, strPatternBox, strPropertyName, objIds);
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
            }
        }

        /// <summary>
        /// Returns the ids of every block reference in the drawing. The list is empty when there
        /// are none, when the selection fails, or when an error was logged.
        /// </summary>
        public static List<ObjectId> SelectAllBlockReferences(Document acDoc)
        {
            var inds = new List<ObjectId>();
            try
            {
                // DXF entity type INSERT limits the selection to block references.
                var flt = new List<TypedValue>(new TypedValue[] { new TypedValue((int)DxfCode.Start, "INSERT") });
                SelectionFilter selectionFilter = new SelectionFilter(flt.ToArray());
                PromptSelectionResult psr = acDoc.Editor.SelectAll(selectionFilter);

                if (psr.Status == PromptStatus.OK)
                {
                    inds = psr.Value.GetObjectIds().ToList();

                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
            }
            return inds;
        }

        /// <summary>
        /// Command that reads a member number as string input, highlights that group and
        /// unhighlights all the others.
        /// </summary>
        [CommandMethod("EVNETO", "SetSpecHolderHighlight", CommandFlags.NoPaperSpace | CommandFlags.Session)]
        public void SetSpecHolderHighlight()
        {
            try
            {
                Document acDoc = Application.DocumentManager.MdiActiveDocument;
                var patternBoxMember = -1;
                // A non-numeric string makes int.Parse throw, which is reported through the catch.
                // An unknown number returns without changing any highlight.
                patternBoxMember = int.Parse(acDoc.Editor.GetString("").StringResult);
                if (!_groupMembers.Keys.Contains(patternBoxMember)) { return; }


                using (Transaction tx = acDoc.TransactionManager.StartTransaction())
                {
                    // Every known group is visited, so the group highlighted earlier is cleared
                    // when another one is chosen.
                    foreach (var pair in _groupMembers)
                    {
                        foreach (var objid in pair.Value)
                        {
                            var ent = tx.GetObject(objid, OpenMode.ForRead) as Entity;
                            if (pair.Key == patternBoxMember)
                            {
                                ent.Highlight();
                            }
                            else
                            {
                                ent.Unhighlight();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
            }
            finally
            {
                // Focus goes back to the form whether or not the command succeeded.
                _formSpecHolder.Focus();
            }
        }

        /// <summary>
        /// Runs on every cursor move while attached. It saves the computed world point and gathers
        /// the ids of entities under the cursor and in the pickfirst selection. It then rebuilds
        /// the document's mark positions and draws the names.
        /// </summary>
        public static void SpecHolder_PointMonitor(object? sender, Itjp.Ijcad.EditorInput.PointMonitorEventArgs e)
        {
            var ed = sender as Editor;
            LatestWorldPoint = e.Context.ComputedPoint;

            {
                List<ObjectId> ids = new List<ObjectId>();
                ObjectId[] impliedIds = null;

                try
                {
                    var sys = e.Context.GetPickedEntities();
                    if (sys != null)
                    {
                        foreach (var p in sys)
                        {
                            ids.AddRange(p.GetObjectIds());
                        }
                    }

                    // The pickfirst selection counts too, so a group stays marked while one of its
                    // members is selected, even with the cursor elsewhere.
                    var psr = ed.SelectImplied();
                    if (psr.Status == PromptStatus.OK && psr.Value != null)
                    {
                        impliedIds = psr.Value.GetObjectIds();
                    }

                    // Empty rather than null when nothing is selected, so the Contains check below
                    // needs no null test.
                    if (impliedIds == null) impliedIds = new ObjectId[0];
                }
                catch (System.Exception)
                {
                    // どんな時でもスルー
                }

                try
                {
                    if (ExtendApplication.SpecHolderMarkManager == null) return;
                    // Old positions are cleared, so only groups touched at this cursor position
                    // get a mark.
                    ExtendApplication.SpecHolderMarkManager.ClearSpecHolderMarkPosition(ed.Document);

                    foreach (var patterBoxId in ExtendApplication.SpecHolderMarkManager.GetPatternBoxGroupIds(ed.Document.Database))
                    {
                        var objIds = ExtendApplication.SpecHolderMarkManager.GetGroupMemberIds(patterBoxId);
                        // A group gets one mark, placed at its first member id, when any of its
                        // members is under the cursor or selected.
                        if (objIds.Any(m => ids.Contains(m) || impliedIds.Contains(m)))
                        {
                            ExtendApplication.SpecHolderMarkManager.AddSpecHolderMarkPosition(ed.Document, objIds.First());
                        }
                    }
                }
                catch (System.Exception)
                {
                    // どんな時でもスルー
                }
            }

            ExtendApplication.SpecHolderMarkManager?.DrawSpecHolderName(ed.Document, e);
        }

        /// <summary>
        /// Click hook: returns true only when marks exist and the last world point hits one, after
        /// scheduling ProcessOnIdle; otherwise it returns false.
        /// </summary>
        public static bool OnClick(Document acDoc, int screen_x, int screen_y)
        {
            if (ExtendApplication.SpecHolderMarkManager.GetSpecHolderMarkPositionCount(acDoc) == 0)
            {
                return false;
            }

            ScreenPt = new POINT { x = screen_x, y = screen_y };

            var world_pt = LatestWorldPoint;
            if (ExtendApplication.SpecHolderMarkManager.HitSpecHolderMarkPosition(acDoc, world_pt) == false)
            {
                return false;
            }

            // The drop-down is built later in ProcessOnIdle, on an idle pass, not inside the click
            // handler.
            AppIdleManager.Instance.Regist(new EventHandler(ProcessOnIdle));

            return true;
        }

        public static void ProcessOnIdle(object? sender, EventArgs e)
        {
            // Detaches itself first, so the popup is built once per click.
            Application.Idle -= new EventHandler(ProcessOnIdle);
            var keys = ExtendApplication.SpecHolderManager.Keys;
            KeyValuePair<ObjectId, KeyValuePair<long, Point3d>> pair = ExtendApplication.SpecHolderMarkManager.HitPatternBox;
            // HitPatternBox pairs the group id with the pattern box key and a point. Only a key
            // known to SpecHolderManager goes on.
            if (!keys.Contains(pair.Value.Key))
            {
                return;
            }

            List<string> keyList = new List<string>();
            var patternBox = ExtendApplication.SpecHolderManager[ExtendApplication.SpecHolderMarkManager.HitPatternBox.Value.Key];
            if (patternBox != null)
            {
                keyList = patternBox.Keys;
            }
            if (keyList.Count > 0)
            {
                //ポップアップ作成
                var customItems = keyList.Select(x => new System.Windows.Forms.ListViewItem(x, 0)).ToArray();
                var pal = new System.Windows.Forms.ListView();
                pal.View = WF.View.Details;
                pal.MultiSelect = false;
                pal.FullRowSelect = true;
                pal.Items.AddRange(customItems);
                // The list shows at most five rows. Its height is the bottom of the fifth item, or
                // of the last item when there are fewer, plus the top margin; with three items it
                // ends at the third item's bottom.
                var maxDisplayCount = 5;
                var height = customItems.Take(maxDisplayCount).Last().Bounds.Bottom
                             + pal.Margin.Top;
                pal.Height = height;
                pal.HotTracking = true;
                // A single click on a row activates it and runs listView_ItemActivate.
                pal.Activation = WF.ItemActivation.OneClick;
                pal.ItemActivate += new EventHandler(listView_ItemActivate);

                // Zero margins and padding, with AutoSize off on both the drop-down and its host,
                // let the popup take exactly the list's size.
                var dropDown = new WF.ToolStripDropDown()
                {
                    AutoSize = false,
                    Margin = System.Windows.Forms.Padding.Empty,
                    Padding = System.Windows.Forms.Padding.Empty,
                };

                var palHost = new WF.ToolStripControlHost(pal);
                palHost.Margin = System.Windows.Forms.Padding.Empty;
                palHost.Padding = System.Windows.Forms.Padding.Empty;
                palHost.AutoSize = false;

                palHost.Size = pal.Size;
                dropDown.Size = pal.Size;
                dropDown.Items.Add(palHost);
                // However the popup is closed, the click state ends through EndSpecHolderClicked.
                dropDown.Closed += ToolStripDropDownClosedEventHandler;
                dropDown.Show(ScreenPt.x, ScreenPt.y);
            }
            else
            {
                // A pattern box with no property names ends the click state straight away.
                EndSpecHolderClicked();
            }
        }

        /// <summary>
        /// Writes the chosen property's attribute values into the clicked group. Each block
        /// reference with pattern box member XData picks a PatternSymbol by its symbol id, and each
        /// attribute whose tag matches one of that symbol's fields gets the field's text.
        /// </summary>
        protected static void listView_ItemActivate(object? sender, EventArgs e)
        {
            var senderList = (System.Windows.Forms.ListView)sender!;
            var keyname = senderList.SelectedItems[0]!.Text;
            var dropDown = senderList.Parent as WF.ToolStripDropDown;

            senderList.SelectedIndexChanged -= listView_ItemActivate;
            // Closing the drop-down first also fires its Closed handler, which resets the click
            // state before the drawing is edited.
            dropDown.Close();

            PatternBox patternBox = ExtendApplication.SpecHolderManager[ExtendApplication.SpecHolderMarkManager.HitPatternBox.Value.Key]!;
            if (patternBox == null) { return; }
            PropertyName propertyValue = patternBox[keyname]!;
            if (propertyValue == null) { return; }

            var pair = ExtendApplication.SpecHolderMarkManager.HitPatternBox;

            var acDoc = Application.DocumentManager.MdiActiveDocument;
            if (pair.Key.IsValid)
            {
                // The edit starts from a WinForms event, outside any command, so the document must
                // be locked.
                using (acDoc.LockDocument())
                using (Transaction tx = acDoc.TransactionManager.StartTransaction())
                {
                    Group? group = tx.GetObject(pair.Key, OpenMode.ForRead) as Group;
                    if (group != null)
                    {
                        foreach (var id in group.GetAllEntityIds())
                        {
                            var br = tx.GetObject(id, OpenMode.ForRead) as BlockReference;
                            if (br == null || !br.HasXData(SpecHolderMarkManager.APP_PATTERNBOX_MEMBER)) continue;

                            // The second XData value is the symbol id, read with -1 as the default
                            // argument.
                            int patternSymbolId = br.GetXData(SpecHolderMarkManager.APP_PATTERNBOX_MEMBER).AsArray()[1].GetXDataValue(-1);
                            foreach (KeyValuePair<int, PatternSymbol> item in propertyValue.PatternSymbols)
                            {
                                if (item.Key == patternSymbolId)
                                {
                                    foreach (ObjectId attid in br.AttributeCollection)
                                    {
                                        AttributeReference? att = tx.GetObject(attid, OpenMode.ForRead) as AttributeReference;
                                        if (att == null)
                                        {
                                            continue;
                                        }

                                        foreach (AttributeField field in item.Value.AttributeFields)
                                        {
                                            if (att.Tag == field.Tag)
                                            {
                                                // Only attributes with a matching tag are opened for
                                                // write, and the first matching field wins.
                                                att.UpgradeOpen();
                                                att.TextString = field.TextString;
                                                break;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                    // Commit keeps the new text; blocks without a matching symbol and attributes
                    // without a matching tag are left as they were.
                    tx.Commit();
                }
            }
        }

        public static void ToolStripDropDownClosedEventHandler(object? sender, WF.ToolStripDropDownClosedEventArgs e)
        {
            EndSpecHolderClicked();
        }

        /// <summary>
        /// Clears the clicked flag for the active document and gives focus back to its window; it
        /// does nothing when there is no active document.
        /// </summary>
        private static void EndSpecHolderClicked()
        {
            var acDoc = Application.DocumentManager.MdiActiveDocument;
            if (acDoc == null) { return; }
            ExtendApplication.SpecHolderMarkManager.SetSpecHolderMarkClicked(acDoc, false);
            acDoc.Window.Focus();
        }

        /// <summary>
        /// The point monitor is detached for the length of every command, so it does not run during
        /// command input; SpecHolder_CommandEnded reattaches it.
        /// </summary>
        public static void SpecHolder_CommandWillStart(object? sender, CommandEventArgs e)
        {
            ((Document)sender).Editor.PointMonitor -= SpecHolder_PointMonitor;
        }

        public static void SpecHolder_CommandEnded(object? sender, CommandEventArgs e)
        {
            ((Document)sender).Editor.PointMonitor += SpecHolder_PointMonitor;
        }
    }
}
