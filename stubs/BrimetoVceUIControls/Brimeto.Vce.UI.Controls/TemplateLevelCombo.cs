// Stand-in for Brimeto.Vce.UI.Controls.TemplateLevelCombo of the host application: the base of the template level pickers (a
// plain owner-drawn combo box inside a user control), with the members the parts call.
using System;
using System.Windows.Forms;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.Controls
{
    public class TemplateLevelCombo : UserControl
    {
        /// <summary>The combo box the picker shows.</summary>
        protected Control m_ComboBox;

        /// <summary>The project whose levels are listed.</summary>
        protected Brimeto.Vce.Interfaces.Client.IProject m_InputProject;

        public TemplateLevelCombo()
        {
            var comboBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed };
            comboBox.DropDown += ComboBox_DropDown;
            comboBox.DropDownClosed += ComboBox_DropDownClosed;
            comboBox.DrawItem += ComboBox_DrawItem;
            comboBox.SelectedIndexChanged += (s, e) => ValueChanged?.Invoke(this, new ValueChangedEventArgs(InputMethod.Programmatic));
            m_ComboBox = comboBox;
            Controls.Add(comboBox);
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

        protected virtual void ComboBox_DropDown(object sender, EventArgs e) { }

        protected virtual void ComboBox_DropDownClosed(object sender, EventArgs e) { }

        protected virtual void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, ((ComboBox)m_ComboBox).Items[e.Index].ToString(), e.Font, e.Bounds, e.ForeColor);
        }
    }
}
