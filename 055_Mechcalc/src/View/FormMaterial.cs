using System.Drawing;
using System.IO;
using Mechcalc.Model;

namespace Mechcalc.View;

/// <summary>
/// Material table: picks one material from Material.csv beside the assembly
/// (one line each: name, E [N/mm²], Re [N/mm²], Poisson's ratio, density).
/// </summary>
internal class FormMaterial : Form
{
    private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };
    private readonly List<MaterialData> _items = new List<MaterialData>();

    internal MaterialData Material { get; private set; }

    public FormMaterial()
    {
        Text = "材料";
        ClientSize = new Size(320, 240);
        StartPosition = FormStartPosition.CenterParent;
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
        Controls.Add(_list);
        Controls.Add(ok);
        Controls.Add(cancel);
        AcceptButton = ok;
        CancelButton = cancel;
        ok.Click += (s, e) =>
        {
            // Without a selection, the dialog stays open instead of closing with OK.
            if (_list.SelectedIndex < 0) { DialogResult = DialogResult.None; return; }
            Material = _items[_list.SelectedIndex];
        };
        // List entries and _items are added in the same order, so the list index picks the
        // matching material.
        foreach (var m in Load(MaterialPath))
        {
            _items.Add(m);
            _list.Items.Add(m.MaterialName);
        }
    }

    /// <summary>
    /// Falls back to a bare file name, resolved against the working directory, when the assembly
    /// has no directory.
    /// </summary>
    internal static string MaterialPath => Path.Combine(Path.GetDirectoryName(typeof(FormMaterial).Assembly.Location) ?? "", "Material.csv");

    internal static IEnumerable<MaterialData> Load(string path)
    {
        // A missing file simply yields no materials.
        if (!File.Exists(path)) yield break;
        foreach (var line in File.ReadAllLines(path))
        {
            var f = line.Split(',');
            // Needs name, E and Re; no quoting, so a comma inside a name shifts the fields. Values
            // stay as trimmed text and are not parsed.
            if (f.Length < 3 || string.IsNullOrWhiteSpace(f[0])) continue;
            yield return new MaterialData
            {
                MaterialName = f[0].Trim(),
                E = f[1].Trim(),
                Re = f[2].Trim(),
                Poisson = f.Length > 3 ? f[3].Trim() : "",
                Density = f.Length > 4 ? f[4].Trim() : ""
            };
        }
    }
}
