/*
 * Shows one GeneratedScan as a childless project-explorer row, labelled with the wrapper's
 * description and fronted by one visibility checkbox. The checkbox is built once in the
 * constructor. A user toggle flows from the adapter's change action into ToggleRelatedEntity,
 * which passes the scan's serial number to NodeHelper. The entity's VisibilityUpdated event flows
 * back through UpdateCheckbox to bring the box in line. The showCheckboxes flag is shared by the
 * two paths, so syncing the box from the entity does not toggle the entity again.
 */
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.GE.Imaging;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.ProjectExplorer;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer
{
    public class GeneratedScanNode : ItemBase<GeneratedScan>, IHaveProjectTreeControls
    {
        ExplorerCheckbox mobileMappingImageToFolderCheckboxToggle;
        IEnumerable<IProjectTreeControl> controlList;
        /// <summary>
        /// True only while UpdateCheckbox is writing IsChecked; while it is set,
        /// ToggleRelatedEntity skips the NodeHelper call.
        /// </summary>
        bool showCheckboxes;

        public GeneratedScanNode(IExplorerItem parent, GeneratedScan entity) : base(parent, entity)
        {
            showCheckboxes = false;

            // Text is assigned only when a Wrapper exists; otherwise the label stays unset until
            // OnEntityUpdated runs.
            if (Wrapper != null)
            {
                Text = Wrapper.Description;
            }

            InsertCheckbox();
        }

        public override bool HasChildren => false;

        public override void Populate()
        {

        }

        public override void OnEntityUpdated()
        {
            Text = Wrapper.Description;
        }

        void InsertCheckbox()
        {
            var departedCheckOff = Brimeto.Vce.UI.Controls.ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "CheckboxUnchecked.bmp");
            var departedCheckOn = Brimeto.Vce.UI.Controls.ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "VCE-Checkbox-Check-24.png");

            var arrivedCheckOn = Brimeto.Vce.UI.Controls.ThemeManager.GetRasterBitmap(typeof(ImageAccess).Assembly, "CheckboxChecked.bmp");

            // Pixels of RGB (31, 31, 31) are made transparent in all three bitmaps before the
            // checkbox receives them.
            Brimeto.Vce.Interfaces.GE.Imaging.IRasterBitmapExtensions.MakeTransparent(departedCheckOff, Color.FromArgb(31, 31, 31));
            Brimeto.Vce.Interfaces.GE.Imaging.IRasterBitmapExtensions.MakeTransparent(departedCheckOn, Color.FromArgb(31, 31, 31));

            Brimeto.Vce.Interfaces.GE.Imaging.IRasterBitmapExtensions.MakeTransparent(arrivedCheckOn, Color.FromArgb(31, 31, 31));

            var explorerCheckBoxAdapter = new ExplorerUICheckBoxAdapter();
            explorerCheckBoxAdapter.IsEnabled = true;
            explorerCheckBoxAdapter.OnIsCheckedChangedAction += ToggleRelatedEntity;
            mobileMappingImageToFolderCheckboxToggle = new ExplorerCheckbox("GeneratedScanVisibilityCheckbox",
                this, explorerCheckBoxAdapter,
                new Point(arrivedCheckOn.Width + 0, 0), departedCheckOn, departedCheckOff,
                arrivedCheckOn, this.OnEntityChanged);
            // The box starts from the entity's current visibility, and the VisibilityUpdated
            // subscription keeps it in line afterwards.
            explorerCheckBoxAdapter.IsChecked = entity.Visible;
            entity.VisibilityUpdated += this.UpdateCheckbox;
            controlList = new ExplorerCheckbox[] { mobileMappingImageToFolderCheckboxToggle };
        }
        public IEnumerable<IProjectTreeControl> Controls => controlList;

        public Point TextOffset
        {
            get
            {
                // Sums each control's Offset, starting from the origin; with the single checkbox
                // at an Offset of (24, 0), the text is drawn at (24, 0).
                Point offset = new Point(0, 0);
                foreach (IProjectTreeControl control in controlList)
                {
                    offset.Offset(control.Offset);
                }
                return offset;
            }
        }

        public IProjectTreeControl ToggleSwitch => mobileMappingImageToFolderCheckboxToggle;

        private void ToggleRelatedEntity()
        {
            if (mobileMappingImageToFolderCheckboxToggle == null)
            {
                return;
            }

            if (!showCheckboxes)
            {
                NodeHelper.ToggleRelatedEntity(mobileMappingImageToFolderCheckboxToggle, entity.SerialNumber);
            }
            // Refresh is invoked only when its invocation list has entries.
            if (mobileMappingImageToFolderCheckboxToggle.Refresh.GetInvocationList().Length == 0)
            {
                return;
            }

            mobileMappingImageToFolderCheckboxToggle.Refresh();
        }

        private void OnEntityChanged()
        {
            ExplorerData.TheExplorer.InvalidateUI(this);
        }

        private void UpdateCheckbox(object sender, System.EventArgs e)
        {
            // A disabled adapter is left as it is.
            if (!mobileMappingImageToFolderCheckboxToggle.ControlAdapter.IsEnabled)
            {
                return;
            }

            bool? isChecked = ((ExplorerUICheckBoxAdapter)mobileMappingImageToFolderCheckboxToggle.ControlAdapter).IsChecked;
            // IsChecked is nullable, so a null state never equals Visible and is always
            // overwritten; an equal state returns without writing anything.
            if (isChecked == entity.Visible)
            {
                return;
            }
            // The flag brackets the write so that, if setting IsChecked fires ToggleRelatedEntity,
            // that handler only refreshes and does not call NodeHelper to toggle the entity back.
            showCheckboxes = true;
            ((ExplorerUICheckBoxAdapter)mobileMappingImageToFolderCheckboxToggle.ControlAdapter).IsChecked = entity.Visible;
            showCheckboxes = false;
        }
    }
}
