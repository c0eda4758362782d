// Stand-in for Brimeto.Vce.UI.Wpf.UserControls.UcSerializedConfig of the host application: the panel that edits a set of
// serialized settings (a plain WinForms list here). When it is first shown it asks its owner to add its rows (headers,
// separators and one editor per setting: a check box for a flag, a text box for a number); the edits are kept in the
// settings when the owner's command closes (OnCloseCommand). A text that is no value of the setting's type keeps the old value.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Brimeto.Sdk.Core.SerializedConfig;

namespace Brimeto.Vce.UI.Wpf.UserControls
{
    public class UcSerializedConfig : UserControl
    {
        private readonly FlowLayoutPanel rows = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private readonly Action setControls;
        private readonly List<Action> edits = new List<Action>();

        public UcSerializedConfig(SerializedConfigBase config, Action setControls)
        {
            Config = config;
            this.setControls = setControls;
            Controls.Add(rows);
            OnCloseCommand = () => edits.ForEach(keep => keep());
        }

        public SerializedConfigBase Config { get; }

        /// <summary>What the owner runs when its command closes: keeps the edits in the settings.</summary>
        public Action OnCloseCommand { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (rows.Controls.Count == 0) setControls?.Invoke();
        }

        public void AddHeader(string text) => rows.Controls.Add(new Label { Text = text, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });

        public void AddSeparator() => rows.Controls.Add(new Label { BorderStyle = BorderStyle.Fixed3D, Height = 2, Width = 200 });

        public void AddConfigValue<T>(ConfigValue<T> value, string text)
        {
            if (value is ConfigValue<bool> flag)
            {
                var box = new CheckBox { Text = text, AutoSize = true, Checked = flag.Value };
                rows.Controls.Add(box);
                edits.Add(() => flag.Value = box.Checked);
                return;
            }
            rows.Controls.Add(new Label { Text = text, AutoSize = true });
            rows.Controls.Add(Editor(value));
        }

        public void AddConfigValue<T>(ConfigValue<T> lower, ConfigValue<T> upper, string text)
        {
            rows.Controls.Add(new Label { Text = text, AutoSize = true });
            var pair = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            pair.Controls.Add(Editor(lower));
            pair.Controls.Add(Editor(upper));
            rows.Controls.Add(pair);
        }

        private TextBox Editor<T>(ConfigValue<T> value)
        {
            var box = new TextBox { Text = Convert.ToString(value.Value, CultureInfo.InvariantCulture) };
            edits.Add(() =>
            {
                try { value.Value = (T)Convert.ChangeType(box.Text, typeof(T), CultureInfo.InvariantCulture); }
                catch (FormatException) { }
                catch (OverflowException) { }
            });
            return box;
        }
    }
}
