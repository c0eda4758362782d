/*
 * Lets the user outline one or more polygons in the drawing, selects the entities inside each
 * outline, and passes all of them to CmdPatternBox for registration. OnCommand loops over
 * GetFramePolyton, which gathers clicked points while drawing a closed rubber-band outline. For
 * each outline it selects by window polygon, creates a pattern frame and highlights the selected
 * entities. Entity ids are kept once across polygons, and frame ids are kept as well, so the
 * finally block can hand both lists to DeletePatternFrame however the run ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;

using EVNETO.Command.Helper;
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
    /// パターンポリゴンコマンド クラス
    /// </summary>
    class CmdPatternPolygon : BaseCommand
    {
        /// <summary>
        /// パターンポリゴンコマンド
        /// </summary>
        [CommandMethod("EVNETO", "PatternPolygon", CommandFlags.NoPaperSpace | CommandFlags.Session)]
        public override void OnCommand()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            // Entities selected by every accepted polygon, each id kept once; used by
            // RegisterPattern and then by DeletePatternFrame.
            ObjectIdCollection registPatternIds = new ObjectIdCollection();
            ObjectIdCollection patternFrameIds = new ObjectIdCollection();

            // ユーティリティ
            UCSReseter ucsReseter = new UCSReseter(acDoc.Editor);

            try
            {
                _isUsableOutsidePage = false;

                // 初期処理
                if (!Init())
                    return;

                // チェック
                if (!CmdPatternBox.PreCheck())
                    return;

                // Each pass asks for one polygon. Enter at the first point comes back as OK with
                // no points and ends the loop. Esc there comes back as Cancel and leaves without
                // registering.
                while (true)
                {
                    Point3dCollection polygon = new Point3dCollection();
                    PromptPointResult result = GetFramePolyton(acDoc, ref polygon);
                    if (result.Status == PromptStatus.Cancel)
                    {
                        return;
                    }

                    // An outline needs three points. One or two points followed by Enter come back
                    // as None, so this pass is dropped and the user starts a new polygon.
                    if (polygon.Count < 3)
                    {
                        if (result.Status == PromptStatus.OK)
                        {
                            break;
                        }
                        continue;
                    }

                    // パターン枠の作成
                    // 選択処理
                    List<ObjectId> objIds = new List<ObjectId>();

                    PromptSelectionResult psr = acDoc.Editor.SelectWindowPolygon(polygon);
                    // An empty selection or a failed frame drops only this polygon; entities
                    // collected from earlier polygons stay.
                    if (psr.Status != PromptStatus.OK)
                        continue;

                    if (psr.Value.Count == 0)
                        continue;

                    // 複数選択可能
                    objIds = psr.Value.GetObjectIds().ToList();
                    var frameId = CmdPatternBox.CreatePatternFrame(acDoc, polygon);
                    if (frameId.IsNull)
                    {
                        continue;
                    }
                    patternFrameIds.Add(frameId);

                    // ハイライト
                    using (Transaction tx = acDoc.Database.TransactionManager.StartTransaction())
                    {
                        foreach (ObjectId objId in objIds)
                        {
                            // The final true opens entities even on locked layers, so anything the
                            // window selection returned can be highlighted.
                            var entity = (Entity)tx.GetObject(objId, OpenMode.ForRead, false, true)!;
                            entity.Highlight();

                            if (!registPatternIds.Contains(objId))
                            {
                                registPatternIds.Add(objId);
                            }
                        }
                        // Pushes the highlight to the screen at once, so each outlined set stays
                        // visible while the next polygon is drawn.
                        acDoc.TransactionManager.FlushGraphics();
                    }

                    if (result.Status == PromptStatus.OK)
                    {
                        break;
                    }

                }

                // Reached after Enter at the first point of a pass; Esc returns earlier and
                // registers nothing.
                CmdPatternBox.RegisterPattern(registPatternIds, patternFrameIds);
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Fatal("パターンポリゴン", ex);
                EVNETO.Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "パターンポリゴン", ex.Message);
            }
            finally
            {
                // Runs on every exit, including Cancel and exceptions, with whatever ids were
                // gathered so far.
                CmdPatternBox.DeletePatternFrame(acDoc, registPatternIds, patternFrameIds);
                acDoc.Editor.Regen();
                Exit();
                ucsReseter.Dispose();
            }
        }

        /// <summary>
        /// Collects vertices one prompt at a time and returns a status that tells the caller how
        /// input ended: Cancel for Esc at the first point, OK with no points for Enter at the first
        /// point, and None with the points for Enter after at least one point.
        /// </summary>
        protected PromptPointResult GetFramePolyton(Document acDoc, ref Point3dCollection polygon)
        {
            Point3dCollection tmpPolygon = new Point3dCollection();
            PromptPointResult result;
            int index = 0;
            while (true)
            {
                PromptPointOptions ppo = null;
                if (index > 0)
                {
                    // The prompt counts from 1, so the third pick shows 3. Once a point exists,
                    // Enter confirms the outline; before that, it finishes registration.
                    ppo = new PromptPointOptions(string.Format("\n{0}点目を指示[Enterまたは右クリックで範囲確定]:", index + 1));
                }
                else
                {
                    ppo = new PromptPointOptions(string.Format("\n{0}点目を指示[Enterまたは右クリックで登録確定]:", index + 1));
                }

                ppo.AllowNone = true;

                // Rubber-band preview of the picked points plus the cursor, closed back to the
                // first point. It reads tmpPolygon through the closure, so the reset below is seen
                // on the next prompt.
                PointMonitorEventHandler handler = (sender, e) =>
                {
                    //マウスの位置
                    Point3d point = e.Context.PointComputed ? e.Context.ComputedPoint : e.Context.RawPoint;

                    if (tmpPolygon.Count > 0)
                    {
                        Point3dCollection tmp = new Point3dCollection();
                        foreach (Point3d pt in tmpPolygon)
                        {
                            tmp.Add(pt);
                        }
                        tmp.Add(point);
                        tmp.Add(tmp[0]);
                        e.Context.DrawContext.Geometry.Polyline(tmp, Vector3d.ZAxis, (IntPtr)IntPtr.Zero);
                    }
                };

                // Attached only for the length of one prompt, so no preview is drawn once input
                // ends.
                acDoc.Editor.PointMonitor += handler;
                result = EVNETO.Common.Interaction.UsePickOrPromptSelector.GetPointWithoutObjectSnap(acDoc.Editor, ppo);
                acDoc.Editor.PointMonitor -= handler;

                if (result.Status == PromptStatus.OK)
                {
                    tmpPolygon.Add(result.Value);
                    index++;
                }
                else if (result.Status == PromptStatus.None)
                {
                    if (index == 0)
                    {
                        // An empty Enter is reported as OK, so the caller can tell it apart from
                        // Enter after some points, which stays None.
                        result.Status = PromptStatus.OK;
                        break;
                    }
                    break;
                }
                else
                {
                    if (index == 0)
                    {
                        result.Status = PromptStatus.Cancel;
                        return result;
                    }
                    else
                    {
                        // Esc in the middle of an outline discards the picked points and restarts
                        // the same polygon from its first point.
                        index = 0;
                        tmpPolygon = new Point3dCollection();
                    }
                }
            }

            polygon = tmpPolygon;
            return result;
        }
    }
}
