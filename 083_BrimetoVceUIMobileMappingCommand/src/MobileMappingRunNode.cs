/*
 * Shows a mobile mapping run as an explorer tree node whose children are image station nodes for
 * the run's photo stations. Children are made either all at once in Populate or one at a time as
 * entities are added, and this node is its own comparer, so they sort by serial number.
 */
namespace Brimeto.Vce.UI.MobileMappingCommands
{
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Sdk;
    using Brimeto.Vce.Data.MobileMapping;
    using Brimeto.Vce.Data.RawData;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.ProjectExplorer2;

    public class MobileMappingRunNode : ItemBase<MobileMappingRun>, IComparer<IExplorerItem>
    {
        public MobileMappingRunNode(IExplorerItem parent, MobileMappingRun block)
            : base(parent, block)
        {
            if (Wrapper != null)
            {
                this.Text = this.Wrapper.Description;
            }

            // Children are ordered by this node's Compare, that is, by ascending serial number.
            this.Items.SortComparer = this;
        }

        private MobileMappingRun Run
        {
            get
            {
                return this.entity;
            }
        }

        public override bool HasChildren
        {
            get
            {
                // Returns true on the first station of any type, without walking the rest.
                foreach (ISnapIn item in this.Run.Stations)
                {
                    return true;
                }

                return false;
            }
        }

        int IComparer<IExplorerItem>.Compare(IExplorerItem a, IExplorerItem b)
        {
            return a.SerialNumber.CompareTo(b.SerialNumber);
        }

        public override bool OnEntityAdded(ISnapIn entity)
        {
            RDPhotoStation block = entity as RDPhotoStation;

            if (block != null)
            {
                // Only a photo station listed in this run gets a node, and the base handler still
                // sees every entity.
                if (this.Run.Stations.Contains(entity.SerialNumber))
                {
                    this.Items.Add(new ImageStationNode(this, block));
                }
            }

            return base.OnEntityAdded(entity);
        }

        public override void Populate()
        {
            foreach (RDPhotoStation block in this.Run.Stations.OfType<RDPhotoStation>())
            {
                this.Items.Add(new ImageStationNode(this, block));
            }
        }

        public override void OnEntityUpdated()
        {
            // Here the text comes from Name, while the constructor set it from the wrapper's
            // Description.
            var name = this.Run.Name;

            if (this.Text != name)
            {
                this.Text = name;
            }

            base.OnEntityUpdated();
        }
    }
}
