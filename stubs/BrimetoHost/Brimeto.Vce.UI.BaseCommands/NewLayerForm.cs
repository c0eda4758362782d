// Stand-in for Brimeto.Vce.UI.BaseCommands.NewLayerForm of the host application's SDK: the form that asks a new layer's
// name and, on OK, adds the layer to the project.
using System;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.UI.BaseCommands
{
    public class NewLayerForm : Form
    {
        private readonly Project project;
        private readonly TextBox name = new TextBox { Dock = DockStyle.Top };
        private readonly Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };

        public NewLayerForm(Project project)
        {
            this.project = project;
            Text = "New layer";
            Controls.Add(name);
            Controls.Add(ok);
            AcceptButton = ok;
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    e.Cancel = CreateLayer(name.Text) == null;
            };
        }

        /// <summary>The layer made on OK.</summary>
        public Layer CreatedLayer { get; private set; }

        /// <summary>Shows the form over a WPF window.</summary>
        public DialogResult ShowDialog(System.Windows.Window owner) => ShowDialog();

        /// <summary>Adds a layer of the name (a name not empty and not taken) to the project's layers.</summary>
        public Layer CreateLayer(string layerName)
        {
            layerName = (layerName ?? string.Empty).Trim();
            var layers = project.GetMemberContainer(MandatoryContainers.Layers);
            if (layerName.Length == 0 || layers.OfType<Layer>().Any(l => string.Equals(l.Name, layerName, StringComparison.CurrentCultureIgnoreCase)))
                return null;
            var layer = layers.Add<Layer>();
            layer.Name = layerName;
            CreatedLayer = layer;
            return layer;
        }
    }
}
