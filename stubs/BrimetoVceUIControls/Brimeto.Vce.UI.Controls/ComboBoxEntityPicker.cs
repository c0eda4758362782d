// Stand-in for Brimeto.Vce.UI.Controls.ComboBoxEntityPicker of the host application's SDK: a plain version with only the members the parts call.
// A combo box listing the project members of the given types (less the excluded ones) by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class ComboBoxEntityPicker : ComboBox
    {
        private Type[] entityTypes = new Type[0];
        private readonly HashSet<uint> excluded = new HashSet<uint>();
        private readonly List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> entities = new List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>();

        public ComboBoxEntityPicker()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);   // the panels lay it on their background
        }

        public string CustomNewEntityText { get; set; }
        public string CustomNoEntityText { get; set; }
        public bool UseSelectionEngine { get; set; }

        /// <summary>Raised when another member is picked (handlers take the sender and the change arguments).</summary>
        public ControlValueChangedEvent ValueChanged { get; set; } = new ControlValueChangedEvent();

        /// <summary>The serial numbers of the members listed, by their place in the list.</summary>
        public Dictionary<int, uint> EntitySerialNumbers
            => entities.Select((e, i) => new { e, i }).ToDictionary(x => x.i, x => ((Brimeto.Vce.Interfaces.SnapIn.IUnique)x.e).SerialNumber);

        /// <summary>Lists the current project's members of those types.</summary>
        public void SetEntityType(Type[] types, bool uniquelyOwned)
        {
            entityTypes = types ?? new Type[0];
            Fill();
        }

        public void SetExcludedEntities(IEnumerable<uint> serialNumbers)
        {
            excluded.Clear();
            foreach (var sn in serialNumbers ?? Enumerable.Empty<uint>()) excluded.Add(sn);
            Fill();
        }

        public void SelectBySerialNumber(uint serialNumber)
        {
            int i = entities.FindIndex(e => ((Brimeto.Vce.Interfaces.SnapIn.IUnique)e).SerialNumber == serialNumber);
            if (i >= 0) SelectedIndex = i;
        }

        /// <summary>The member picked, or null.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn SelectedEntity() => SelectedIndex >= 0 && SelectedIndex < entities.Count ? entities[SelectedIndex] : null;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Raise(this, EventArgs.Empty);
        }

        private void Fill()
        {
            var selected = SelectedEntity();
            entities.Clear();
            Items.Clear();
            var project = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            if (project == null) return;
            foreach (var member in AllMembers(project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Root)))
            {
                if (!entityTypes.Any(t => t.IsInstanceOfType(member)) || !(member is Brimeto.Vce.Interfaces.SnapIn.IUnique u) || excluded.Contains(u.SerialNumber))
                    continue;
                entities.Add(member);
                Items.Add((member as Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion)?.Name ?? member.ToString());
            }
            if (selected != null) SelectedIndex = entities.IndexOf(selected);
        }

        private static IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> AllMembers(IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> container)
        {
            foreach (var member in container)
            {
                yield return member;
                if (member is IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> inner)
                    foreach (var m in AllMembers(inner)) yield return m;
            }
        }
    

        public void SelectFirstEntity()
        {
            if (Items.Count > 0) SelectedIndex = 0;
        }

        /// <summary>The serial number of the entity picked; 0 where none is.</summary>
        public uint SelectedSerialNumber() => (SelectedEntity() as Brimeto.Vce.Interfaces.SnapIn.IUnique)?.SerialNumber ?? 0;

        public bool SelectOnAdd { get; set; }
        public StatusProvider StatusProvider { get; set; }

        /// <summary>Whether the picker may be left with no member picked.</summary>
        public bool AllowNone { get; set; }

        /// <summary>Whether picking a member moves the focus to the next control.</summary>
        public bool AutoTab { get; set; }

        /// <summary>The command run to make a new member of the listed types (an Action or the UI SDK's NewCmdDelegate).</summary>
        public Delegate NewCmdCallback { get; set; }

        /// <summary>Lists the current project's members of that type.</summary>
        public void SetEntityType(Type type, bool uniquelyOwned) => SetEntityType(new[] { type }, uniquelyOwned);

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (AutoTab) Parent?.SelectNextControl(this, true, true, true, true);
        }

        /// <summary>Asked whether an entity may be offered (the UI SDK's ValidateSnapInDelegate, an assembly above this one).</summary>
        public Func<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, bool> ValidateSnapInCallback { get; set; }
    
        /// <summary>Whether the list follows members added to the project, and the other model events (changed, removed).</summary>
        public bool RegisteredForEntityAdded { get; set; }
        public bool RegisteredForModelEventsExceptAdded { get; set; }

        /// <summary>Whether members inside the project's sub-containers are listed too (the stand-in always looks through them).</summary>
        public bool SearchSubContainer { get; set; }

        /// <summary>The members to list in place of the project's (the panels set none; the stand-in lists the project's).</summary>
        public Func<IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>> GetEntities { get; set; }

        /// <summary>The serial number of the container whose members are listed (the stand-in lists the members of the whole
        /// project of the entity types, which holds that container's).</summary>
        public uint SearchContainer { get; set; }

        /// <summary>Picks the member at that place in the list; false where there is none.</summary>
        public bool SelectIndex(int index)
        {
            if (index < 0 || index >= Items.Count) return false;
            SelectedIndex = index;
            return true;
        }

        /// <summary>What the picker shows when no member is picked.</summary>
        public Brimeto.Sdk.UI.NoEntityText NoEntityTextString { get; set; }

        /// <summary>The serial numbers left out of the list.</summary>
        public IEnumerable<uint> ExcludedSerials => excluded.ToArray();

        /// <summary>Lists the current project's members of those types; with addNullChoice the picker may be left empty.</summary>
        public void SetEntityType(Type[] types, bool addNullChoice, bool uniquelyOwned = false)
        {
            AllowNone = addNullChoice;
            SetEntityType(types, uniquelyOwned);
        }

        private string statusMessage = string.Empty;

        /// <summary>The message shown for the picker (through its status provider).</summary>
        public string StatusMessage
        {
            get { return statusMessage; }
            set { statusMessage = value ?? string.Empty; StatusProvider?.SetError(this, statusMessage); }
        }
}
}
