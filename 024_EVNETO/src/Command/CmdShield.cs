/*
 * Draws a shield, a pair of parallel lines on both sides of one or more wires. It loads a stored
 * style (offset, linetype, linetype scale) or asks for one, then has the user pick a start wire
 * carrying Segment xdata; a keyword edits the settings. The user can optionally add more parallel
 * wires, and all chosen wires must be either all vertical or all horizontal. The start and end
 * points are pulled onto the centre line between the outermost wires while a point monitor
 * previews the result. The shield is then stored as an anonymous block whose reference records the
 * page node id and the wire handles, all inside one transaction committed at the end.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Runtime.Versioning;
using System.Timers;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.GraphicsInterface;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.Windows;
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using System.Windows.Forms;
using System.Data;
using OfficeOpenXml;
using Itjp.Ijcad.Geometry;
using System.Net.Http;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using Microsoft.VisualBasic.FileIO;
using ApplicationServices = Itjp.Ijcad.ApplicationServices;
using DatabaseServices = Itjp.Ijcad.DatabaseServices;
using Point3d = Itjp.Ijcad.Geometry.Point3d;
using Segment = EVNETO.Common.EVNETOApp.AppConstants.Segment;
using static System.Net.Mime.MediaTypeNames;

namespace EVNETO.Command
{
    /// <summary>
    /// 線間コマンド
    /// </summary>
    internal class CmdShield : EVNETO.Common.Page.PageCommand
    {
        /// <summary>
        /// コマンドメソッド
        /// </summary>
        [CommandMethod("EVNETO", "Shield", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            if (!Init()) return;

            var doc = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var editor = doc.Editor;
            long pageNodeId = CurrentPageTransaction.PageNodeId;
            // A null result means the drawing has no saved style: a new one is prompted for and
            // saved, and cancelling that input ends the command with nothing drawn.
            Shield.Style shieldStyle = Shield.Style.Load(db);

            if (shieldStyle == null)
            {
                shieldStyle = new Shield.Style();
                if (!Shield.Style.Input(db, shieldStyle))
                {
                    return;
                }
                Shield.Style.Save(db, shieldStyle);
            }
            else
            {
                var msgbuilder = new List<string>();
                // The empty first entry makes the joined text begin with a newline, so the
                // settings print on a fresh line.
                msgbuilder.Add(string.Empty);
                msgbuilder.Add("<現在の設定>");
                msgbuilder.Add($" [オフセット]:{shieldStyle.Offset}");
                msgbuilder.Add($" [線種]:{shieldStyle.LineType}");
                msgbuilder.Add($" [線種尺度]:{shieldStyle.LineScale}");
                editor.WriteMessage(string.Join("\n", msgbuilder.ToArray()));
            }

            //開始点選択
            var entOpt = new PromptEntityOptions("\n配線(開始点)を選択または設定(S):");
            // Choosing this keyword returns PromptStatus.Keyword; the loop then edits the style,
            // saves it only if the input was accepted, and asks for the start wire again.
            entOpt.Keywords.Add("Setting");

            Point3d startPt;
            
            ObjectId selectedLineId;
            // Stays ObjectId.Null when the style's linetype name is not defined in the drawing's
            // linetype table.
            ObjectId idLinetype = ObjectId.Null;
            while (true)
            {
                var selResult = editor.GetEntity(entOpt);
                if (selResult.Status == PromptStatus.Keyword)
                {
                    if (Shield.Style.Input(db, shieldStyle))
                    {
                        Shield.Style.Save(db, shieldStyle);
                    }
                    continue;
                }
                else if (selResult.Status != PromptStatus.OK)
                {
                    return;
                }

                selectedLineId = selResult.ObjectId;
                startPt = selResult.PickedPoint;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    // Picks that are not a Line, or that lack Segment xdata, re-prompt without a
                    // message; the read-only transaction is disposed uncommitted.
                    if (!(tr.GetObject(selResult.ObjectId, OpenMode.ForRead) is DatabaseServices.Line selectedLine)) continue;
                    if (selectedLine.GetXDataForApplication(typeof(Segment).Name) == null) continue;
                    // The highlight stays until all chosen wires are unhighlighted, just before
                    // the direction check.
                    selectedLine.Highlight();

                    var linetypeTable = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    if (linetypeTable.Has(shieldStyle.LineType))
                    {
                        idLinetype = linetypeTable[shieldStyle.LineType];
                    }

                    break;
                }
            }

            // The start wire is always first in ids, which is also the order of the handles saved
            // with the shield.
            var ids = new List<ObjectId>();
            ids.Add(selectedLineId);

            var pkopts = new PromptKeywordOptions("複相配線を選択しますか？");
            pkopts.Keywords.Add("Yes");
            pkopts.Keywords.Add("No");
            // With AllowNone, pressing Enter counts as No; only a Yes result opens the extra
            // selection.
            pkopts.Keywords.Default = "No";
            pkopts.AllowNone = true;
            pkopts.AllowArbitraryInput = false;
            if (editor.GetKeywords(pkopts).StringResult == "Yes")
            {
                // The filter limits the selection to Line entities that carry Segment xdata.
                var filterlist = new SelectionFilter(new List<TypedValue> {
                    new TypedValue((int)DxfCode.Start, typeof(DatabaseServices.Line).Name),
                    new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(Segment).Name)
                }.ToArray());
                var res = editor.GetSelection(filterlist);
                var isValid = false;
                if (res.Status == PromptStatus.OK)
                {
                    using (new UCSReseter(editor))
                    using (var tr = db.TransactionManager.StartTransaction())
                    {
                        var sl = tr.GetObject(selectedLineId, OpenMode.ForRead) as DatabaseServices.Line;
                        var slVec = sl.EndPoint - sl.StartPoint;

                        foreach (var id in res.Value.GetObjectIds())
                        {
                            // The start wire is skipped so it is not added to ids a second time.
                            if (id == selectedLineId) continue;
                            var l = tr.GetObject(id, OpenMode.ForRead) as DatabaseServices.Line;
                            var lVec = l.EndPoint - l.StartPoint;

                            // Wires that are not parallel are left out and only set the flag, so
                            // the notice below prints once, however many were dropped.
                            if (slVec.IsParallelTo(lVec))
                            {
                                ids.Add(id);
                            }
                            else
                            {
                                isValid = true;
                            }
                        }
                    }
                    if (isValid) editor.WriteMessage("\n平行ではない配線は無視されます。");
                }
            }

            var baseDir = Vector3d.XAxis;
            var max = 0.0;
            var min = 0.0;
            var isVert = false;

            using (new UCSReseter(editor))
            using (var tr = db.TransactionManager.StartTransaction())
            {
                // OfType drops any object that is not a Line, so the checks below see only lines.
                var lines = ids.Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<DatabaseServices.Line>().ToList();
                lines.ForEach(l => l.Unhighlight());
                // Only the start point of each wire sets the spread. Example: vertical wires at
                // X=10, 20 and 40 give max 40, min 10 and a centre of 25; the shield then runs
                // along Y.
                if (lines.All(l => IsVertical(l)))
                {
                    baseDir = Vector3d.YAxis;
                    isVert = true;
                    max = lines.Max(l => l.StartPoint.X);
                    min = lines.Min(l => l.StartPoint.X);
                }
                else if (lines.All(l => IsHorizontal(l)))
                {
                    baseDir = Vector3d.XAxis;
                    isVert = false;
                    max = lines.Max(l => l.StartPoint.Y);
                    min = lines.Min(l => l.StartPoint.Y);
                }
                else
                {
                    editor.WriteMessage("\n縦方向または横方向の配線のみ選択できます。");
                    return;
                }

                var centerCoord = (max + min) / 2;

                // Keeps the coordinate along the wires and replaces the cross coordinate with the
                // centre. Example: horizontal wires with centre 25 map the point (7, 30, 0) to (7,
                // 25, 0).
                Func<Point3d, Point3d> FitToCenter = (p) =>
                {
                    var rtn = new Point3d(p.X, p.Y, p.Z);
                    if (isVert)
                    {
                        rtn = new Point3d(centerCoord, rtn.Y, rtn.Z);
                    }
                    else
                    {
                        rtn = new Point3d(rtn.X, centerCoord, rtn.Z);
                    }
                    return rtn;
                };

                startPt = FitToCenter(startPt);

                //シールド配線の方向ベクトルを計算
                var offsetVec1 = baseDir.GetNormal().RotateBy(Math.PI / 2, Vector3d.ZAxis);
                var offsetVec2 = baseDir.GetNormal().RotateBy(-Math.PI / 2, Vector3d.ZAxis);

                offsetVec1 = offsetVec1 * (shieldStyle.Offset + (max - centerCoord));
                offsetVec2 = offsetVec2 * (shieldStyle.Offset + (centerCoord - min));

                // Both the preview and the final geometry are built here, so they match: a line
                // from startPt + offset to startPt + lineVec + offset, with the style's linetype
                // and scale.
                Func<Vector3d, Vector3d, DatabaseServices.Line> CreateOffsetLine = (Vector3d lineVec, Vector3d offsetVec) =>
                {
                    return new DatabaseServices.Line(startPt + offsetVec, startPt + lineVec + offsetVec)
                    {
                        LinetypeId = idLinetype,
                        LinetypeScale = shieldStyle.LineScale
                    };
                };

                //シールド配線のプレビュー
                PointMonitorEventHandler pointMonitor = (sender, e) =>
                {
                    // Uses the computed point when one exists, otherwise the raw cursor position,
                    // and then pulls it onto the centre line like the final point.
                    var endPt = e.Context.PointComputed ? e.Context.ComputedPoint : e.Context.RawPoint;
                    endPt = FitToCenter(endPt);

                    e.Context.DrawContext.SubEntityTraits.Color = (short)DrawColor.White;

                    // Preview lines are only drawn and then disposed; they are never added to the
                    // database.
                    using (var previewLine1 = CreateOffsetLine(endPt - startPt, offsetVec1))
                    using (var previewLine2 = CreateOffsetLine(endPt - startPt, offsetVec2))
                    {
                        e.Context.DrawContext.Geometry.Draw(previewLine1);
                        e.Context.DrawContext.Geometry.Draw(previewLine2);
                    }
                };

                Point3d endPt;
                try
                {
                    // The monitor is attached only while the end point is asked for, and the
                    // finally block removes it even when the prompt is cancelled and the method
                    // returns.
                    editor.PointMonitor += pointMonitor;
                    while (true)
                    {
                        var endPntRes = EVNETO.Common.Interaction.UsePickOrPromptSelector.GetPointWithoutObjectSnap(editor, new PromptPointOptions("終了点を選択"));
                        if (endPntRes.Status != PromptStatus.OK)
                        {
                            // Leaving here, or at the direction error above, disposes the
                            // transaction without Commit, so nothing is added to the drawing.
                            return;
                        }

                        endPt = FitToCenter(endPntRes.Value);

                        // Both points already sit on the centre line, so only a pick with the same
                        // along-wire position gives a zero-length shield, which is rejected and
                        // asked for again.
                        if (!MathUtility.IsEqualPoint3d(endPt, startPt))
                        {
                            break;
                        }
                        editor.WriteMessage("長さを0にすることはできません。");
                    }
                }
                finally
                {
                    editor.PointMonitor -= pointMonitor;
                }

                var blkTbl = tr.GetObject(db.BlockTableId, OpenMode.ForWrite) as BlockTable;

                var blkRec = new BlockTableRecord();
                // *U is the anonymous-block name pattern in DWG, so each run adds a new unnamed
                // definition instead of clashing with earlier ones.
                blkRec.Name = "*U";
                var blkId = blkTbl.Add(blkRec);
                tr.AddNewlyCreatedDBObject(blkRec, true);

                var l1 = CreateOffsetLine(endPt - startPt, offsetVec1);
                var l2 = CreateOffsetLine(endPt - startPt, offsetVec2);

                //原点基準ブロックを配置
                var mat = Matrix3d.Displacement(Point3d.Origin - startPt);
                Action<DatabaseServices.Line> l = (DatabaseServices.Line l) =>
                {
                    l.TransformBy(mat);
                    blkRec.AppendEntity(l);
                    tr.AddNewlyCreatedDBObject(l, true);
                };

                l(l1);
                l(l2);

                var blkRef = new BlockReference(startPt, blkId);

                var id = (tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord).AppendEntity(blkRef);
                tr.AddNewlyCreatedDBObject(blkRef, true);

                //シールド構成線情報を保存
                Shield siteiStyle = new Shield(id, pageNodeId, ids.Select(id => id.Handle.ToString()));
                siteiStyle.SaveTo(id);

                // This is the only Commit, so the block definition, its lines and the reference
                // are all kept together or not at all.
                tr.Commit();
            }
        }

        /// <summary>
        /// 縦方向か判定する
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private bool IsVertical(DatabaseServices.Line line)
        {
            // Vertical means the start and end X values agree within a tolerance of 0.0001; a null
            // line counts as not vertical.
            return line == null ? false : MathUtility.IsEqualReal(line.StartPoint.X, line.EndPoint.X, 0.0001);
        }

        /// <summary>
        /// 横方向か判定する
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private bool IsHorizontal(DatabaseServices.Line line)
        {
            // Same test on the Y values: horizontal when they agree within 0.0001; null gives
            // false.
            return line == null ? false : MathUtility.IsEqualReal(line.StartPoint.Y, line.EndPoint.Y, 0.0001);
        }
    }
}
