// Stand-in for Brimeto.Vce.UI.Controls.Wpf.MemberSelection of the host application: the WPF box where a person picks project
// members (entities) by serial number; it keeps the picked members the validation callback accepts.
using System.Collections.Generic;
using System.Windows.Controls;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Vce.UI.Controls.Wpf
{
    public class MemberSelection : UserControl
    {
        private readonly List<uint> members = new List<uint>();

        /// <summary>Tells whether an entity may be picked; every entity may when none is set.</summary>
        public EntityValidationDelegate IsEntityValidCallback { get; set; }

        public bool OptionsButtonVisibility { get; set; }

        /// <summary>The menu the options button opens.</summary>
        public SelectionContextMenuHandler ButtonContextMenu { get; set; }

        /// <summary>The picked members' serial numbers.</summary>
        public IReadOnlyList<uint> Members => members;

        /// <summary>Picks an entity; false when the validation callback turns it down.</summary>
        public bool AddMember(uint serialNumber)
        {
            if (IsEntityValidCallback != null && !IsEntityValidCallback(serialNumber)) return false;
            if (!members.Contains(serialNumber)) members.Add(serialNumber);
            return true;
        }
    }
}
