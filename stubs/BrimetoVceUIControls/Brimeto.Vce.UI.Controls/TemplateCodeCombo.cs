// Stand-in for Brimeto.Vce.UI.Controls.TemplateCodeCombo of the host application: the picker of a template code (a plain combo
// box inside a user control listing the project's code container by name), with the members the parts call.
using System;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Corridor;

namespace Brimeto.Vce.UI.Controls
{
    public class TemplateCodeCombo : UserControl
    {
        private readonly ComboBox comboBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private Brimeto.Vce.Core.Components.Project project;

        public TemplateCodeCombo()
        {
            Controls.Add(comboBox);
            comboBox.SelectedIndexChanged += (s, e) => ValueChanged?.Invoke(this, new ValueChangedEventArgs(InputMethod.Programmatic));
        }

        public event ValueChangedEventHandler ValueChanged;

        public StatusProvider StatusProvider { get; set; }

        private string statusMessage = string.Empty;

        /// <summary>The message shown for the picker (shown through its status provider).</summary>
        public string StatusMessage
        {
            get { return statusMessage; }
            set { statusMessage = value ?? string.Empty; StatusProvider?.SetError(this, statusMessage); }
        }

        /// <summary>The project whose codes are listed.</summary>
        public Brimeto.Vce.Core.Components.Project Project
        {
            get { return project; }
            set
            {
                project = value;
                comboBox.Items.Clear();
                if (project != null)
                    foreach (ICode code in CodeContainer.ProvideCodeContainer(project))
                        comboBox.Items.Add(new Item(code));
            }
        }

        /// <summary>The code picked (null: none).</summary>
        public ICode SelectedCode => (comboBox.SelectedItem as Item)?.Code;

        /// <summary>The serial number of the code picked (0: none); setting it picks that code.</summary>
        public uint SelectedSerial
        {
            get { return SelectedCode?.SerialNumber ?? 0; }
            set
            {
                if (project != null && !comboBox.Items.Cast<Item>().Any(i => i.Code.SerialNumber == value))
                    Project = project;
                comboBox.SelectedItem = comboBox.Items.Cast<Item>().FirstOrDefault(i => i.Code.SerialNumber == value);
            }
        }

        private sealed class Item
        {
            public Item(ICode code) { Code = code; }
            public ICode Code { get; }
            public override string ToString() => Code.Name;
        }
    }
}
