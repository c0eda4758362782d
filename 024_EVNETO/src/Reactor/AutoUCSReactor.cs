/*
 * Moves the user coordinate system onto a block reference while that block is open for in-place
 * reference editing, and restores the earlier one afterwards. When REFEDIT starts,
 * OnCommandWillStart records the target block from the preselection. If there is no usable
 * preselection, it hooks the nested-entity prompt to capture the picked object's container.
 * OnCommandEnded builds a translation-and-scale matrix from that block and applies it, saving the
 * old UCS first; REFCLOSE puts the saved UCS back. The handlers and AddContainer share
 * _containerIds, which is cleared after each successful use.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Reactor
{
    internal class AutoUCSReactor : DocumentReactor
    {
        /// <summary>
        /// 直前のUCSを保存する
        /// </summary>
        Matrix3d? _currentUCS = null;
        /// <summary>
        /// Adds command start and end handlers on top of the database events that the base Assign
        /// hooks.
        /// </summary>
        public override bool Assign(Document doc)
        {
            base.Assign(doc);
            doc.CommandWillStart += OnCommandWillStart;
            doc.CommandEnded += OnCommandEnded;
            return true;
        }
        /// <summary>
        /// Candidate block reference ids for the current REFEDIT. The command-start handler, the
        /// nested-entity prompt or AddContainer fill it, and OnCommandEnded consumes and clears it.
        /// </summary>
        List<ObjectId> _containerIds = new List<ObjectId>();

        void OnCommandWillStart(object sender, Itjp.Ijcad.ApplicationServices.CommandEventArgs e)
        {
            // Only REFEDIT is handled here, matched case-insensitively on the global command name.
            if (String.Compare(e.GlobalCommandName,"REFEDIT",true) != 0)
            {
                return;
            }
            _containerIds.Clear();
            // Reads the selection made before the command and keeps it only if it holds exactly
            // one block reference. For example, one block and two lines keeps the block, while two
            // blocks are discarded.
            var res = Document.Editor.SelectImplied();
            if (res.Status == PromptStatus.OK)
            {
                var ids = res.Value.GetObjectIds();
                _containerIds.AddRange(ids.Where(id => DwgInfoUtils.IsObjectClass(id, typeof(BlockReference))));
                if (_containerIds.Count != 1)
                { 
                    _containerIds.Clear();
                }
            }
            // With no usable preselection, the container is captured from the nested pick instead.
            // OnCommandEnded unhooks this handler after every command.
            if (!_containerIds.Any())
            {
                Document.Editor.PromptedForNestedEntity += Editor_PromptedForNestedEntity;
            }
        }
        /// <summary>
        /// Each successful pick replaces any earlier candidate with the first container returned,
        /// so the last pick before the command ends wins.
        /// </summary>
        private void Editor_PromptedForNestedEntity(object sender, PromptNestedEntityResultEventArgs e)
        {
            if (e.Result.Status == PromptStatus.OK)
            {
                _containerIds.Clear();
                var containers = e.Result.GetContainers();
                if (containers != null && containers.Any())
                { 
                    _containerIds.Add(containers.First());
                }
            }
        }
        /// <summary>
        /// CommandWillStart の対象外のコマンドを処理する場合に追加
        /// </summary>
        /// <param name="id"></param>
        public void AddContainer(ObjectId id)
        {
            _containerIds.Add(id);
        }
        void OnCommandEnded(object sender, Itjp.Ijcad.ApplicationServices.CommandEventArgs e)
        {
            // Unhooked on every command end, because OnCommandWillStart may have hooked it for
            // this command.
            Document.Editor.PromptedForNestedEntity -= Editor_PromptedForNestedEntity;
            if (String.Compare(e.GlobalCommandName,"REFCLOSE",true) == 0)
            {
                if (_currentUCS != null)
                {
                    Document.Editor.CurrentUserCoordinateSystem = _currentUCS.Value;
                    _currentUCS = null;
                }
                return;
            }
            if (!_containerIds.Any())
            {
                return;
            }
            // Returns early, before the list is cleared, when REFEDITNAME is empty.
            if (string.IsNullOrEmpty(Convert.ToString(Application.GetSystemVariable("REFEDITNAME"))))
            {
                return;
            }
            var ids = _containerIds.Where(id => DwgInfoUtils.IsObjectClass(id, typeof(BlockReference))).ToList();
            if (ids.Count == 1)
            {
                var id = ids.First();
                Matrix3d m;
                // The matrix scales uniformly by the block's X scale about the origin, then shifts
                // by its X and Y position, dropping Z. For a block at (100, 50, 20) with X scale
                // 2, the UCS point (1, 1, 0) lands at (102, 52, 0).
                using (var tr = id.Database.TransactionManager.StartTransaction())
                {
                    BlockReference blockReference = tr.GetObject(id, OpenMode.ForRead) as BlockReference;
                    // キャビネットシンボルの場合は保存時に位置がzeroに変更されているため
                    // 回転を無視してX軸のみを判定して、下図のモデル位置とUSCの位置を合わせておく
                    m = Matrix3d.Displacement(new Vector3d(blockReference.Position.X,blockReference.Position.Y,0.0)) *
                        Matrix3d.Scaling(blockReference.ScaleFactors.X,new Point3d());
                }
                // Only the first UCS is saved, so several reference edits before a REFCLOSE still
                // restore the UCS from before the first one.
                if (_currentUCS == null)
                {
                    _currentUCS = Document.Editor.CurrentUserCoordinateSystem;
                }
				Document.Editor.CurrentUserCoordinateSystem = m;
            }
            _containerIds.Clear();
        }

        
    }
}
