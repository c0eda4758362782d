/*
 * Shows the current project's page tree with checkboxes and closes after queuing one batch command
 * on the active drawing. On load the form builds the tree from the project of the node selected in
 * the shared project tree manager. It re-checks pages from the previous run only when the project
 * name matches. Checking or unchecking a root node turns the command buttons on or off, subject to
 * the edition. SelectedNodeIds reads the current checkboxes each time it is enumerated, so its
 * result depends on the state of the tree when it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Runtime;
using EVNETO.ProjectObject;
using EVNETO.Common.EVNETOApp;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.GUI
{
    public partial class FormBatch : FormBase
    {
        public string ProjectName { get; private set; }
        /// <summary>
        /// The caller sets this before showing the form and only the form reads it: the project
        /// name and the page ids that were checked last time.
        /// </summary>
        public Tuple<string, List<NodeId>> PrevSelectedNodeIds { private get; set; }

        public FormBatch()
        {
            InitializeComponent();
        }
        private void FormBatch_Load(object sender, System.EventArgs e)
        {
            var treeMgr = SystemManager.Instance.ProjectTreeManager;

            // Reset first so that an early return below leaves an empty name rather than a value
            // from an earlier load.
            ProjectName = "";
            var firstProjectId = treeMgr.SelectedNode;
            // With nothing selected, the tree stays empty and every button keeps its designer
            // default of disabled.
            if (firstProjectId == null) return;

            var searchProjectId = firstProjectId.GetParentProjectId();
            if (searchProjectId != null)
            {
                ProjectName = searchProjectId.Name;
            }

            var allProjectId = treeMgr.GetProjectIdList();
            // Every project whose Name equals ProjectName becomes its own expanded root node, so
            // two projects with the same name would both appear.
            foreach (var projectId in allProjectId)
            {
                if (projectId.Name == ProjectName)
                {
                    customProjectTreeView1.AddNodeId(null, projectId).ExpandAll();
                }
            }

            // 内部管理用のプロジェクト名が一致し、ページが設定されていたら前回の
            // プロジェクトはチェックをつける。一回でも項目が入れ替わったら一から選択
            if (PrevSelectedNodeIds != null && PrevSelectedNodeIds.Item1 == ProjectName)
            {
                for (var i = 0; i < customProjectTreeView1.Nodes.Count; i++)
                {
                    var node = customProjectTreeView1.Nodes[i];
                    var pageNodeIds = new List<NodeId>();
                    // The predicate checks each matching page node through the assignment
                    // expression, which returns true. The collected list is thrown away because
                    // only the side effect counts. AfterCheck fires for these nodes, but it reacts
                    // only at level 0, so checking pages alone does not enable the buttons.
                    customProjectTreeView1.RecursiveTreeNodeChild(node, ref pageNodeIds,
                        a =>
                            a.Tag is NodeId array &&
                            array.Type == NodeId.NodeObjectType.Page &&
                            PrevSelectedNodeIds.Item2.Any(b => b.Equals(array))
                            ? a.Checked = true
                            : false
                    );
                }
            }

            // LT版は機能追加非対象機能はEnabled = Falseにする
            if (AppConstants.AppEdition == AppConstants.eEdition.LT)
            {
                // Runs after the restore so that these four stay off in the LT edition, whatever
                // happened above.
                btnCheckConsistency.Enabled = false;
                btnOutputReport.Enabled = false;
                btnUpdateXRefLinks.Enabled = false;
                btnContactTable.Enabled = false;
            }
        }

        /// <summary>
        /// This is a deferred iterator. Nothing is read until it is enumerated, and each root's
        /// checked page nodes are yielded in turn.
        /// </summary>
        public IEnumerable<NodeId> SelectedNodeIds()
        {
            for (var i = 0; i < customProjectTreeView1.Nodes.Count; i++)
            {
                var node = customProjectTreeView1.Nodes[i];
                var pageNodeIds = new List<NodeId>();
                customProjectTreeView1.RecursiveTreeNodeChild(node, ref pageNodeIds,
                a =>
                {
                    // Unchecked nodes and checked non-page nodes are left out of the collection.
                    if (!a.Checked)
                        return false;

                    var pageNodeId = a.Tag as NodeId;
                    return pageNodeId != null && pageNodeId.Type == NodeId.NodeObjectType.Page;
                }
                );
                foreach (var id in pageNodeIds)
                {
                    // A page id is yielded only if it still resolves to a PageNode object. For
                    // example, if three pages are checked and one no longer resolves, two ids are
                    // yielded.
                    if (id.GetObject() is PageNode)
                        yield return id;
                }
            }
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                // The command name is sent framed by an ESC character and a trailing space, with
                // echo turned off. The document runs it, not this handler.
                doc.SendStringToExecute("\u001BPrintLayoutBatch ", true, false, false);
            }

            // The dialog closes with OK even when there is no active document and no command was
            // queued.
            this.DialogResult = DialogResult.OK;
        }

        private void btnPutLineNo_Click(object sender, System.EventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                doc.SendStringToExecute("\u001BSenbanAllSetBatch ", true, false, false);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnDeleteLineNo_Click(object sender, System.EventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                doc.SendStringToExecute("\u001BDeleteAllSenbanBatch ", true, false, false);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnResetLineNo_Click(object sender, System.EventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                doc.SendStringToExecute("\u001BSenbanResetBatch ", true, false, false);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnCheckConsistency_Click(object sender, System.EventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                doc.SendStringToExecute("\u001BCheckConsistencyBatch ", true, false, false);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnOutputReport_Click(object sender, System.EventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                doc.SendStringToExecute("\u001BReportOutputBatch ", true, false, false);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnUpdateXRefLinks_Click(object sender, System.EventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                doc.SendStringToExecute("\u001BUpdateXRefLinksBatch ", true, false, false);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnEditMultiSymbols_Click(object sender, System.EventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                doc.SendStringToExecute("\u001BEditMultiSymbolsBatch ", true, false, false);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnContactTable_Click(object sender, System.EventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc != null)
            {
                doc.SendStringToExecute("\u001BShowAllContactTablesBatch ", true, false, false);
            }

            this.DialogResult = DialogResult.OK;
        }

        private void customProjectTreeView1_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Only changes to root (project) nodes enable or disable buttons. With several roots,
            // the root toggled last decides the state.
            if (e.Node.Level == 0)
            {
                btnPrint.Enabled = e.Node.Checked;
                btnPutLineNo.Enabled = e.Node.Checked;
                btnDeleteLineNo.Enabled = e.Node.Checked;
                btnResetLineNo.Enabled = e.Node.Checked;
                btnEditMultiSymbols.Enabled = e.Node.Checked;
                // In any edition other than PRO, these four keep whatever state they already have,
                // which is disabled from the designer.
                if (AppConstants.AppEdition == AppConstants.eEdition.PRO)
                {
                    btnUpdateXRefLinks.Enabled = e.Node.Checked;
                    btnOutputReport.Enabled = e.Node.Checked;
                    btnContactTable.Enabled = e.Node.Checked;
                    btnCheckConsistency.Enabled = (e.Node.Checked && e.Node.StateImageIndex == 1); //1=targetprj_small
                }
            }
        }

        private void FormBatch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is ESC. KeyPreview is set in the designer, so the form gets the key
            // before the focused control. Close without a DialogResult makes a modal dialog return
            // Cancel.
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }
    }
}
