/*
 * Scoots several circuit symbols together by wrapping one CircuitSymbolScootExecutor per symbol
 * and driving them with a single drag. Create drops symbols whose executor cannot be built and
 * rejects the set unless all remaining executors share one direction; Drag picks a base point and
 * previews through MovePreview, which limits the displacement to what every child allows;
 * ExecuteImpl then runs each child in turn.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;

using IJC_UTIL = EVNETO.Common.Utility;
using IJC_INTER = EVNETO.Common.Interaction;
using IJC_PAGE = EVNETO.PageObject;

using IJC_CMD = EVNETO.Command;

namespace EVNETO.Command.Scoot
{
    /// <summary>
    /// 複数回路シンボルのみを選択してスクートを実行するスクート実行クラス
    /// </summary>
    public class MultiCircuitSymbolScootExecutor : ScootExecutor
    {
        private List<CircuitSymbolScootExecutor> _singleExecuter = new List<CircuitSymbolScootExecutor>();

        /// <summary>対象件数を取得</summary>
        public override int TargetCount => _singleExecuter.Count;

        /// <summary>
        /// Returns an empty executor (TargetCount 0) when no child could be created, and null when
        /// children disagree on IsHorizon.
        /// </summary>
        public static MultiCircuitSymbolScootExecutor Create(Transaction tran, Database db, Editor ed, long pageId, IEnumerable<TypedValue> filterValues, IEnumerable<IJC_PAGE.CircuitSymbol> circuit)
        {
            var executer = new MultiCircuitSymbolScootExecutor();
            foreach (var c in circuit)
            {
                var sem = CircuitSymbolScootExecutor.Create(tran, db, ed, pageId, filterValues, c);
                if (sem != null)
                {
                    executer._singleExecuter.Add(sem);
                }
            }

            if (!executer._singleExecuter.Any())
            {
                return executer;
            }

            if (executer._singleExecuter.Select(x => x.IsHorizon).Distinct().Count() != 1)
            {
                return null;
            }

            return executer;
        }

        /// <summary>
        /// No trimmer of its own; the children do the work.
        /// </summary>
        private MultiCircuitSymbolScootExecutor() : base(null)
        {

        }

        protected MultiCircuitSymbolScootExecutor(IJC_CMD.Helper.SegmentTrimTool trimer)
            : base(trimer)
        {
        }

        public override IEnumerable<IJC_PAGE.PageSymbol> GetPageSymbol()
        {
            return _singleExecuter.Select(x => x.symbol as IJC_PAGE.PageSymbol);
        }

        public override PromptPointResult Drag(Database db, Editor ed)
        {
            var resultFrom = IJC_INTER.UsePickOrPromptSelector.GetPointWithoutObjectSnap(ed, new PromptPointOptions("\n基点を指定:"));
            if (IJC_UTIL.Misc.IsCancel(resultFrom))
            {
                return resultFrom;
            }

            PreviewStartPoint = resultFrom.Value;

            var selectionSet = SelectionSet.FromObjectIds(_singleExecuter.Select(x => x.symbol.GetObjectID(db)).ToArray());
            return IJC_INTER.UsePickOrPromptSelector.DragWithoutObjectSnap(ed, selectionSet, "\n移動先を指定:", MovePreview) as PromptPointResult;
        }

        public override SamplerStatus MovePreview(Point3d pt, ref Matrix3d mat)
        {
            mat = new Matrix3d();
            if (!_singleExecuter.Any())
            {
                return SamplerStatus.Cancel;
            }

            // Starts from the cursor offset along the shared axis only, then shrinks to the
            // shortest child vector. Example: cursor 30 right of the base with children allowing
            // 30 and 12 gives a 12-unit move; a zero or opposite child vector stops the move
            // entirely.
            Vector3d moveVector = new Vector3d(pt.X - PreviewStartPoint.X, 0, 0);
            if (!_singleExecuter.First().IsHorizon)
            {
                moveVector = new Vector3d(0, pt.Y - PreviewStartPoint.Y, 0);
            }

            foreach (var te in _singleExecuter)
            {
                var v = te.GetMoveVector(pt);
                if (!v.IsZeroLength() && !moveVector.IsCodirectionalTo(v))
                {
                    moveVector = new Vector3d();
                    break;
                }

                if (moveVector.Length > v.Length)
                {
                    moveVector = v;
                }
            }

            var moveMatrix = Matrix3d.Displacement(moveVector);
            // Every child gets the same matrix so their previews move in step.
            foreach (var te in _singleExecuter)
            {
                te.PreviewMatrix = moveMatrix;
            }


            mat = moveMatrix;
            return SamplerStatus.OK;
        }

        protected override bool ExecuteImpl(Transaction tr, Database db, Editor ed)
        {
            // Children share the caller's transaction; the result is true whatever the children
            // return.
            foreach (var te in _singleExecuter)
            {
                te.Execute(tr, db, ed);
            }

            return true;
        }
    }
}
