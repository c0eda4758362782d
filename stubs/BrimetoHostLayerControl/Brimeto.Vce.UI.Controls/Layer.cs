// Stand-in for Brimeto.Vce.UI.Controls.Layer of the host application's SDK: the layer picker box (a plain combo box
// listing the project's layers by name, answering the serial number of the one picked).
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class Layer : ComboBox
    {
        private uint[] serialNumbers = new uint[0];
        private uint selected;

        public Layer()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);   // the panels lay it on their background
        }

        public StatusProvider StatusProvider { get; set; }
        public bool UseUndoMarkers { get; set; }

        private Brimeto.Vce.Core.Components.Project listedProject;

        /// <summary>Lists the project's layers and picks the one of that serial number (none if it is no layer).</summary>
        public void SelectBySerialNumber(uint serialNumber, Brimeto.Vce.Core.Components.Project project)
        {
            var layers = project == null ? new Brimeto.Vce.Core.Components.Layer[0]
                : project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Layers).OfType<Brimeto.Vce.Core.Components.Layer>().ToArray();
            serialNumbers = layers.Select(l => l.SerialNumber).ToArray();
            listedProject = project;
            Items.Clear();
            foreach (var l in layers) Items.Add(l.Name);
            int index = System.Array.IndexOf(serialNumbers, serialNumber);
            SelectedIndex = index;
            selected = index < 0 ? 0u : serialNumber;
        }

        /// <summary>The serial number of the layer picked, 0 for none.</summary>
        public uint SelectedSerialNumber() => SelectedIndex >= 0 && SelectedIndex < serialNumbers.Length ? serialNumbers[SelectedIndex] : selected;

        /// <summary>Set by pickers that offer only some layers; the stand-in's box lists every layer and does not ask it.</summary>
        public event System.Func<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, bool> ValidateSnapInCallback;

        /// <summary>Whether the focus moves on to the next control once a layer is picked.</summary>
        public bool AutoTab { get; set; }

        /// <summary>Whether the box offers to make a new layer (the stand-in's box lists the project's layers only).</summary>
        public bool AllowAddNewLayer { get; set; }

        /// <summary>The layer picked; null for none (or when the box has not listed the project's layers).</summary>
        public Brimeto.Vce.Core.Components.Layer SelectedLayer()
        {
            uint serial = SelectedSerialNumber();
            return serial == 0 ? null : listedProject?.Concordance.Lookup(serial) as Brimeto.Vce.Core.Components.Layer;
        }

        /// <summary>Raised when another layer is chosen.</summary>
        public event Brimeto.Sdk.UI.ValueChangedEventHandler ValueChanged;

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, new Brimeto.Sdk.UI.ValueChangedEventArgs(Brimeto.Sdk.UI.InputMethod.DropList));
        }

        /// <summary>Lists the layers of the project (taken as the host's client project) and picks the one of that serial number.</summary>
        public void SelectBySerialNumber(uint serialNumber, Brimeto.Vce.Interfaces.Client.IProject project)
            => SelectBySerialNumber(serialNumber, project as Brimeto.Vce.Core.Components.Project);
    }
}
