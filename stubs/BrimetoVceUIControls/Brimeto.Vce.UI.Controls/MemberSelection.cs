// Stand-in for Brimeto.Vce.UI.Controls.MemberSelection of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>The list of entities a command works on, picked in the view or from a selection: a plain user control.</summary>
    public class MemberSelection : UserControl, System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>
    {
        /// <summary>The members the command works on: those of the project selected in the host.</summary>
        public Brimeto.Vce.Core.SelectedEntities SelectedMembers(Brimeto.Vce.Interfaces.Client.IProject project)
            => Brimeto.Vce.Core.GlobalSelection.SelectedMembers(project);

        public bool OptionsButtonVisibility { get; set; } = true;
        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LockedCoordinateSystem { get; set; }

        public StatusProvider StatusProvider { get; set; }
        public bool AssumeCtrlAtStart { get; set; }
        /// <summary>The options menu of the selection button (the host UI's selection context menu handler).</summary>
        public object ButtonContextMenu { get; set; }
        /// <summary>Raised when the selection changes (handlers take the sender and the change arguments).</summary>
        public ControlValueChangedEvent ValueChanged { get; set; } = new ControlValueChangedEvent();
        public bool PrePopulate { get; set; }
        public bool ProcessGlobalSelectionChanges { get; set; }
        public bool UseLocalSelection { get; set; }
        /// <summary>Whether an entity (by serial number) may be in the selection.</summary>
        public Brimeto.Sdk.Interfaces.UI.EntityValidationDelegate IsEntityValidCallback { get; set; }

        private Brimeto.Vce.Interfaces.Client.IProject selectionProject;

        /// <summary>How many members the selection last set holds.</summary>
        public int Count => selectionProject == null ? 0 : SelectedMembers(selectionProject).Count;

        /// <summary>Makes these entities (less those the callback refuses) the selection.</summary>
        public void SetSelection(Brimeto.Vce.Interfaces.Client.IProject project, uint[] serialNumbers)
        {
            selectionProject = project;
            var valid = System.Array.FindAll(serialNumbers, s => IsEntityValidCallback == null || IsEntityValidCallback(s));
            SelectedMembers(project).Set(valid, true);
        }

        public void SetSelection(Brimeto.Vce.Interfaces.Client.IProject project, System.Collections.Generic.IEnumerable<uint> serialNumbers)
            => SetSelection(project, System.Linq.Enumerable.ToArray(serialNumbers));
    
        /// <summary>Empties the selection.</summary>
        public void ResetSelection()
        {
            if (selectionProject != null)
                SelectedMembers(selectionProject).Set(new uint[0], true);
        }

        /// <summary>The members the selection last set holds.</summary>
        public System.Collections.Generic.IEnumerator<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> GetEnumerator()
            => (selectionProject == null ? new System.Collections.Generic.List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>() : System.Linq.Enumerable.ToList(SelectedMembers(selectionProject))).GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Whether the control's text follows the selection as it changes.</summary>
        public bool UpdateTextOnSelectionChange { get; set; } = true;

        /// <summary>Whether the selection holds none, one or many members.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.MemberCount HasMembers
            => Count == 0 ? Brimeto.Vce.Interfaces.SnapIn.MemberCount.Zero : Count == 1 ? Brimeto.Vce.Interfaces.SnapIn.MemberCount.One : Brimeto.Vce.Interfaces.SnapIn.MemberCount.Many;

        /// <summary>Whether the entity is in the selection.</summary>
        public bool Contains(uint serialNumber) => selectionProject != null && SelectedMembers(selectionProject).Contains(serialNumber);

        /// <summary>Adds the entity to the selection.</summary>
        public void Add(uint serialNumber)
        {
            if (selectionProject != null && !Contains(serialNumber))
                SelectedMembers(selectionProject).Add(serialNumber);
        }

        /// <summary>Copies the selection's members into the array from the index.</summary>
        public void CopyTo(Brimeto.Vce.Interfaces.SnapIn.ISnapIn[] array, int index)
        {
            foreach (var member in this)
                array[index++] = member;
        }

        /// <summary>The message shown beside the selection (through its status provider, where it has one).</summary>
        public string StatusMessage
        {
            get => statusMessage;
            set { statusMessage = value; StatusProvider?.SetError(this, value); }
        }
        private string statusMessage = string.Empty;
}
}
