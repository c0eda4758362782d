/*
 * Explorer tree node for a mobile-mapping mission, labelled from its wrapper description and shown
 * with a mission icon and one checkbox control beside the text. Populate builds a capture-devices
 * folder node and one node per run, and OnEntityAdded inserts newly added runs of the same mission
 * while the node is open. The checkbox and the mission's Visible flag are kept in step both ways:
 * user toggles go through HandleActiveChanged to NodeHelper.ToggleRelatedEntity, and
 * VisibilityUpdated events push Visible back into the checkbox under the ignorePropertyChanged
 * flag.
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
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
    public class MobileMappingMissionNode : ItemBase<MobileMappingMission>, IHaveProjectTreeControls
    {
        /// <summary>
        /// The only tree control of this node; it is assigned in CreateProjectTreeControls after
        /// the adapter's change handler is already attached.
        /// </summary>
        private ExplorerCheckbox toggleSwitch;
        private IEnumerable<IProjectTreeControl> projectTreeControls;
        /// <summary>
        /// While true, HandleActiveChanged does not call ToggleRelatedEntity, so a checkbox update
        /// driven by the entity's own visibility event is not sent on as a user toggle.
        /// </summary>
        private bool ignorePropertyChanged;

        public MobileMappingMissionNode(IExplorerItem parent, MobileMappingMission entity)
            : base(parent, entity)
        {
            ignorePropertyChanged = false;

            if (Wrapper != null)
            {
                Text = Wrapper.Description;
            }

            Items.SortComparer = new ItemBaseDefaultComparer();
            Image = ((IManageLifetimeScope)Server.TheServer).ResolveService<IRasterBitmapService>().LoadBitmapFromStream(typeof(MobileMappingBatchContainerNode).Assembly.GetManifestResourceStream(nameof(Brimeto.Vce.UI.Images.icon_mission)), true);
            CreateProjectTreeControls();
        }

        public override bool HasChildren => entity.OfType<IMobileMappingMissionMember>().Any();

        public override void Populate()
        {
            // Only the first folder member becomes a capture-devices node; runs follow, one node
            // each.
            var deviceData = entity.OfType<MobileMappingFolder>().FirstOrDefault();
            if (deviceData != null)
            {
                Items.Add(new MobileMappingCaptureDevicesFolderNode(this, deviceData));
            }

            foreach (MobileMappingRun2 batch in entity.OfType<MobileMappingRun2>())
            {
                Items.Add(new MobileMappingRun2Node(this, batch));
            }
        }

        /// <summary>
        /// Non-members are refused with false. A run is added directly only when this node is
        /// expanded or already populated, the run's mission has this mission's serial number and no
        /// existing child holds it; everything else goes to the base handler.
        /// </summary>
        public override bool OnEntityAdded(ISnapIn newEntity)
        {
            if (!(newEntity is IMobileMappingMissionMember))
            {
                return false;
            }

            if (newEntity is MobileMappingRun2 newBatch)
            {
                if ((Expanded || Items.Count > 0) &&
                    newBatch.ContainingMission.SerialNumber == Entity.SerialNumber &&
                    !Items.Select(x => x.Entity).OfType<MobileMappingRun2>().Contains(newBatch))
                {
                    Items.Add(new MobileMappingRun2Node(this, newBatch));
                    return true;
                }

                // For example, a collapsed node with no children skips the direct add and is kept
                // collapsed before the base call.
                if (Items.Count == 0)
                {
                    Expanded = false;
                }
            }

            return base.OnEntityAdded(newEntity);
        }

        private void CreateProjectTreeControls()
        {
            // All three bitmaps get the same colour made transparent before use.
            IRasterBitmap activeMobileMappingMissionImg = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Brimeto.Vce.UI.ProjectExplorer.Images.active_mobile_mapping_mission.png", false);
            activeMobileMappingMissionImg.MakeTransparent(Color.FromArgb(31, 31, 31));

            IRasterBitmap activeMobileMapping_MissionImg = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "Brimeto.Vce.UI.ProjectExplorer.Images.no_active_mobile_mapping_mission_1.png", false);
            activeMobileMapping_MissionImg.MakeTransparent(Color.FromArgb(31, 31, 31));

            IRasterBitmap loadErrorImage = ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "traceability.attention.small.png", false);
            loadErrorImage.MakeTransparent(Color.FromArgb(31, 31, 31));

            var checkBoxAdapter = new ExplorerUICheckBoxAdapter()
            {
                IsEnabled = true,
            };
            checkBoxAdapter.OnIsCheckedChangedAction += HandleActiveChanged;

            // The control sits just right of the error image: a 16-wide image puts it at x 18.
            toggleSwitch = new ExplorerCheckbox("ShowActiveToggle",
                                                this,
                                                checkBoxAdapter,
                                                new Point(loadErrorImage.Width + 2, 0),
                                                activeMobileMappingMissionImg,
                                                activeMobileMapping_MissionImg,
                                                loadErrorImage,
                                                RefreshUi);

            projectTreeControls = new ExplorerCheckbox[]
            {
                toggleSwitch,
            };

            ((ExplorerUICheckBoxAdapter)toggleSwitch.ControlAdapter).IsChecked = entity.Visible;
            entity.VisibilityUpdated += OnTrajectoryVisibilityChanged;
        }

        public IEnumerable<IProjectTreeControl> Controls => projectTreeControls;

        /// <summary>
        /// Sum of all control offsets; with the single checkbox this is just its offset.
        /// </summary>
        public Point TextOffset
        {
            get
            {
                var offset = new Point(0, 0);

                foreach (var item in projectTreeControls)
                {
                    offset.Offset(item.Offset);
                }

                return offset;
            }
        }

        public IProjectTreeControl ToggleSwitch => toggleSwitch;

        private void HandleActiveChanged()
        {
            // Covers the window during construction where the adapter handler is attached but
            // toggleSwitch is not yet assigned.
            if (toggleSwitch == null)
            {
                return;
            }

            if (!ignorePropertyChanged)
            {
                NodeHelper.ToggleRelatedEntity(toggleSwitch, Entity.SerialNumber);
            }

            if (toggleSwitch.Refresh.GetInvocationList().Length > 0)
            {
                toggleSwitch.Refresh();
            }
        }

        private void RefreshUi()
        {
            // Asks the explorer to redraw this node; passed to the checkbox as its refresh
            // callback.
            ExplorerData.TheExplorer.InvalidateUI(this);
        }

        /// <summary>
        /// Pushes the entity's Visible value into the checkbox, skipping disabled controls and
        /// updates that change nothing. For example, Visible false with IsChecked true sets the
        /// flag, writes false and clears the flag, so HandleActiveChanged, if triggered, skips
        /// ToggleRelatedEntity; a null IsChecked is always overwritten.
        /// </summary>
        private void OnTrajectoryVisibilityChanged(object Sender, EventArgs e)
        {
            if (!toggleSwitch.ControlAdapter.IsEnabled)
            {
                return;
            }

            if (((ExplorerUICheckBoxAdapter)toggleSwitch.ControlAdapter).IsChecked.HasValue &&
                ((ExplorerUICheckBoxAdapter)toggleSwitch.ControlAdapter).IsChecked == entity.Visible)
            {
                return;
            }

            ignorePropertyChanged = true;
            ((ExplorerUICheckBoxAdapter)toggleSwitch.ControlAdapter).IsChecked = entity.Visible;
            ignorePropertyChanged = false;
        }
    }
}
