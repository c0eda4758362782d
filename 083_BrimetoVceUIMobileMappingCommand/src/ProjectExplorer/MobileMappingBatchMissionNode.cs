/*
 * Shows a MobileMappingBatchMission as an expandable project-explorer node with a visibility
 * checkbox. Its children are MobileMappingBatchRun2 nodes, ordered by ItemBaseDefaultComparer.
 * Populate creates the children lazily. Afterwards OnEntityAdded adds a node for a newly added run
 * of this mission, but only when the node's contents are already loaded or it is expanded. The
 * checkbox works in both directions: its change action passes the mission's serial number to
 * NodeHelper.ToggleRelatedEntity, and the mission's VisibilityUpdated event writes the new
 * visibility back into the box through UpdateCheckbox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.GE.Imaging;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.ProjectExplorer;
using Brimeto.Vce.UI.Controls.Utility;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
    public class MobileMappingBatchMissionNode : ItemBase<MobileMappingBatchMission>, IHaveProjectTreeControls
    {
        ExplorerCheckbox mobileMappingBatchCollectionPointCloudToggle;
        IEnumerable<IProjectTreeControl> controlList;

        public MobileMappingBatchMissionNode(IExplorerItem parent, MobileMappingBatchMission entity) : base(parent, entity)
        {
            if (Wrapper != null)
            {
                Text = Wrapper.Description;
            }

            Items.SortComparer = new ItemBaseDefaultComparer();
            // The node icon is decoded from an embedded resource in the assembly that defines
            // MobileMappingBatchContainerNode, using the IRasterBitmapService resolved from the
            // server's lifetime scope.
            this.Image = ((IManageLifetimeScope)Server.TheServer).ResolveService<IRasterBitmapService>().LoadBitmapFromStream(typeof(MobileMappingBatchContainerNode).Assembly.GetManifestResourceStream(UIMobileMappingTokens.UIMobileMappingBatchMissionPath), true);
            InsertCheckbox();
        }

        /// <summary>
        /// True when the mission holds any IMobileMappingBatchMissionMember, although Populate
        /// creates nodes only for its MobileMappingBatchRun2 members.
        /// </summary>
        public override bool HasChildren => entity.OfType<IMobileMappingBatchMissionMember>().Any();

        /// <summary>
        /// Adds one MobileMappingBatchRun2Node per run in the mission; other member types get no
        /// node.
        /// </summary>
        public override void Populate()
        {
            foreach (MobileMappingBatchRun2 run in entity.OfType<MobileMappingBatchRun2>())
            {
                this.Items.Add(new MobileMappingBatchRun2Node(this, run));
            }
        }

        public override bool OnEntityAdded(ISnapIn newEntity)
        {
            // Entities that are not mission members are declined with false, without consulting
            // the base class.
            if (!(newEntity is IMobileMappingBatchMissionMember))
            {
                return false;
            }

            if (newEntity is MobileMappingBatchRun2 run2)
            {
                // if my contents are loaded then I'll add the new 
                // mmbRun2 to content list since it is Mine
                // otherwise, I'll do nothing
                if ((Expanded) || (Items.Count > 0))
                {
                    // Runs that belong to another mission, compared by serial number, get no node
                    // here.
                    if (run2.ContainingMission.SerialNumber == this.Entity.SerialNumber)
                    {
                        ExplorerItemCollection items = this.Items;
                        Func<IExplorerItem, ISnapIn> entitySelector = x => x.Entity;
                        // Duplicates are found by entity equality, so a run already shown gets no
                        // second node and control falls through to the base handler.
                        if (items.Select(entitySelector).OfType<MobileMappingBatchRun2>().Contains(run2))
                        {
                            // the mmRun was already in the content list, so do nothing
                        }
                        else
                        {
                            this.Items.Add(new MobileMappingBatchRun2Node(this, run2));
                            return true;
                        }
                    }
                }

                // Reached whenever no node was added; if no children are loaded, the node is kept
                // collapsed.
                if (Items.Count == 0)
                {
                    // nothing is loaded, so collapse the node
                    Expanded = false;
                }
            }

            // Other member types, and runs not added above, go to the base handler, and its result
            // is returned.
            return base.OnEntityAdded(newEntity);
        }

        void InsertCheckbox()
        {
            var departedCheckOff = Brimeto.Vce.UI.Controls.ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "CheckboxUnchecked.bmp");
            var departedCheckOn = Brimeto.Vce.UI.Controls.ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "VCE-Checkbox-Check-24.png");

            var arrivedCheckOn = Brimeto.Vce.UI.Controls.ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "CheckboxChecked.bmp");

            Brimeto.Vce.Interfaces.GE.Imaging.IRasterBitmapExtensions.MakeTransparent(departedCheckOff, Color.FromArgb(31, 31, 31));
            Brimeto.Vce.Interfaces.GE.Imaging.IRasterBitmapExtensions.MakeTransparent(departedCheckOn, Color.FromArgb(31, 31, 31));

            Brimeto.Vce.Interfaces.GE.Imaging.IRasterBitmapExtensions.MakeTransparent(arrivedCheckOn, Color.FromArgb(31, 31, 31));

            var explorerCheckBoxAdapter = new ExplorerUICheckBoxAdapter();
            explorerCheckBoxAdapter.IsEnabled = true;
            explorerCheckBoxAdapter.OnIsCheckedChangedAction += ToggleRelatedEntity;
            mobileMappingBatchCollectionPointCloudToggle = new ExplorerCheckbox("MobileMappingBatchVisibilityCheckbox",
                this, explorerCheckBoxAdapter,
                new Point(arrivedCheckOn.Width + 0, 0), departedCheckOn, departedCheckOff,
                arrivedCheckOn, this.OnEntityChanged);
            // The box starts from the mission's current visibility, and VisibilityUpdated keeps it
            // in line afterwards.
            explorerCheckBoxAdapter.IsChecked = entity.Visible;
            entity.VisibilityUpdated += this.UpdateCheckbox;
            controlList = new ExplorerCheckbox[] { mobileMappingBatchCollectionPointCloudToggle };
        }
        public IEnumerable<IProjectTreeControl> Controls => controlList;

        public Point TextOffset
        {
            get
            {
                // Accumulates each control's Offset from (0, 0); one checkbox at an Offset of (20,
                // 0) gives (20, 0).
                Point offset = new Point(0, 0);
                foreach (IProjectTreeControl control in controlList)
                {
                    offset.Offset(control.Offset);
                }
                return offset;
            }
        }

        public IProjectTreeControl ToggleSwitch => mobileMappingBatchCollectionPointCloudToggle;

        /// <summary>
        /// NodeHelper is called on every change action, whatever set the checkbox; Refresh follows
        /// only if its invocation list has entries.
        /// </summary>
        private void ToggleRelatedEntity()
        {
            if (mobileMappingBatchCollectionPointCloudToggle == null)
            {
                return;
            }
            NodeHelper.ToggleRelatedEntity(mobileMappingBatchCollectionPointCloudToggle, entity.SerialNumber);
            if (mobileMappingBatchCollectionPointCloudToggle.Refresh.GetInvocationList().Length == 0)
            {
                return;
            }

            mobileMappingBatchCollectionPointCloudToggle.Refresh();
        }

        private void OnEntityChanged()
        {
            ExplorerData.TheExplorer.InvalidateUI(this);
        }

        private void UpdateCheckbox(object sender, EventArgs e)
        {
            if (!mobileMappingBatchCollectionPointCloudToggle.ControlAdapter.IsEnabled)
            {
                return;
            }

            // The method skips the write when the adapter is disabled or the box already matches;
            // a null IsChecked never equals Visible, so it is replaced by the mission's value.
            bool? isChecked = ((ExplorerUICheckBoxAdapter)mobileMappingBatchCollectionPointCloudToggle.ControlAdapter).IsChecked;
            if (isChecked == entity.Visible)
            {
                return;
            }
            ((ExplorerUICheckBoxAdapter)mobileMappingBatchCollectionPointCloudToggle.ControlAdapter).IsChecked = entity.Visible;
        }
    }
}
