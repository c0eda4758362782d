using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.Command.Cable
{
    /// <summary>
    /// Lets the user pick the cable to draw and edit the drawing settings (pitches, line width,
    /// text size, label style). OK is only possible with a cable selected.
    /// </summary>
    public class FormCableShape : Form
    {
        private readonly ListBox _list = new ListBox { Left = 12, Top = 12, Width = 220, Height = 200 };
        private readonly PropertyGrid _props = new PropertyGrid { Left = 244, Top = 12, Width = 260, Height = 200 };
        /// <summary>
        /// OK starts disabled and is enabled only while the list has a selection, so closing with
        /// OK means SelectedItem is set.
        /// </summary>
        private readonly Button _ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 348, Top = 222, Enabled = false };
        private CableShapeSetting _setting;

        public FormCableShape()
        {
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Left = 430, Top = 222 };
            // The list shows each item's CableName property.
            _list.DisplayMember = nameof(CableConnection.CableName);
            _list.SelectedIndexChanged += (s, e) => _ok.Enabled = _list.SelectedItem != null;
            Controls.AddRange(new Control[] { _list, _props, _ok, cancel });
            AcceptButton = _ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(516, 256);
            Text = "ケーブル形状";
        }

        /// <summary>The settings edited in place.</summary>
        public CableShapeSetting ShapeSetting
        {
            get => _setting;
            // The grid edits this very object, so changes land on the instance the caller passed
            // in.
            set { _setting = value; _props.SelectedObject = value; }
        }

        public IEnumerable<CableConnection> Cables
        {
            set
            {
                // value must not be null, because Cast would throw on it.
                _list.Items.Clear();
                _list.Items.AddRange(value.Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        public CableConnection SelectedItem => _list.SelectedItem as CableConnection;
    }
}
