using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Brimeto.Sdk.UserInterfaces;

using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Context;
using Brimeto.Vce.Interfaces.GE.Imaging;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls.Extensions;
using Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
    /// <summary>
    /// Class for Mobile Mapping Rooted Tree Node.
    /// </summary>
    [RootNode(69)]
    [Guid("2E9FD38A-E611-4375-9DE4-87DB8DF63AFA")]
    public class MobileMappingContainerNode : ItemBase<ISnapIn>, IComparer<Controls.IExplorerItem>
    {
        /// <summary>
        /// Mobile Mapping Tree Node Constructor
        /// </summary>
        /// <param name="parent"></param>
        public MobileMappingContainerNode(Controls.IExplorerItem parent)
            : base(parent, null)
        {
            Text = StringTable.MobileMapping;
            Image = TheServer.ResolveService<IRasterBitmapService>().LoadBitmapFromStream(GetType().Assembly.GetManifestResourceStream("Brimeto.Vce.UI.MobileMappingCommands.Resources.MobileMapping_small.png"), true);
            Visible = HasChildren;
            Items.SortComparer = this;
        }

        private MobileMappingContainer MobileMappingContainer
        {
            get { return MobileMappingContainer.GetUniqueInstance(ExplorerData.TheExplorer.Project); }
        }

        #region IComparer<IExplorerItem> Members
        int IComparer<Controls.IExplorerItem>.Compare(Controls.IExplorerItem a, Controls.IExplorerItem b)
        {
            string id_a = a.Text;
            string id_b = b.Text;
            return Point.Helpers.CompareId(id_a, id_b);
        }
        #endregion

        /// <summary>
        /// Adds context menu items for the Mobile Mapping RootedTree node
        /// </summary>
        /// <param name="menu">Menu item collection.</param>
        public override void AddContextMenuItems(Menu.MenuItemCollection menu)
        {
            CommandMenuItem item = CommandMenuItem.CreateItem(StringTable.Import_H__MOBMAP_MIS);
            if (null != item) menu.Add(item.ToWinformMenuItem());
        }
        /// <summary>
        /// Override for the base class property
        /// </summary>
        /// <value>
        /// The has children.
        /// </value>
        public override bool HasChildren
        {
            get
            {
                bool hasmissions = MobileMappingContainer.OfType<MobileMappingRun>().Any();

                if (hasmissions) return true;

                hasmissions = MobileMappingContainer.OfType<MobileMappingMission>().Any();

                if (hasmissions) return true;

                return false;
            }
        }
        /// <summary>
        /// Populates the subtree nodes of this rooted tree node
        /// </summary>
        public override void Populate()
        {
            foreach (MobileMappingRun mission in MobileMappingContainer.OfType<MobileMappingRun>())
                Items.Add(new MobileMappingRunNode(this, mission));
            foreach (MobileMappingMission mission in MobileMappingContainer.OfType<MobileMappingMission>())
                Items.Add(new MobileMappingMissionNode(this, mission));
        }

        /// <summary>
        /// Adds a tree node for the entity if it is a mobile mapping mission or run
        /// </summary>
        /// <param name="entity">A ISnapIn container</param>
        public override bool OnEntityAdded(ISnapIn entity)
        {
            IItemBase newItem;

            if (entity is MobileMappingMission)
                newItem = new MobileMappingMissionNode(this, (MobileMappingMission)entity);
            else if (entity is MobileMappingRun)
                newItem = new MobileMappingRunNode(this, (MobileMappingRun)entity);
            else
                return base.OnEntityAdded(entity);

            Visible = true;

            if (Expanded)
                Items.Add(newItem);
            else
            {
                if (Items.Count > 0)
                    Expanded = true;
            }

            return true;
        }
    }
}
