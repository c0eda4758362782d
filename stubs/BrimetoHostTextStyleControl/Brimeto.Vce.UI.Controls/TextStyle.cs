// Stand-in for Brimeto.Vce.UI.Controls.TextStyle of the host application's SDK: the text style picker box (a plain combo box
// listing the project's text styles by name, answering the style picked and its serial number).
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class TextStyle : ComboBox
    {
        private Brimeto.Vce.Core.Components.TextStyle[] styles = new Brimeto.Vce.Core.Components.TextStyle[0];

        public TextStyle()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);   // the panels lay it on their background
        }

        /// <summary>Whether a change of the pick is an undo step of the command.</summary>
        public bool AddCommandMarker { get; set; }

        /// <summary>Lists the project's text styles and picks the one of that serial number (none if it is no text style).</summary>
        public void SelectBySerialNumber(uint serialNumber, Brimeto.Vce.Core.Components.Project project)
        {
            styles = project == null ? new Brimeto.Vce.Core.Components.TextStyle[0]
                : project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.TextStyles).OfType<Brimeto.Vce.Core.Components.TextStyle>().ToArray();
            Items.Clear();
            foreach (var s in styles) Items.Add(s.Name);
            SelectedIndex = System.Array.FindIndex(styles, s => s.SerialNumber == serialNumber);
        }

        /// <summary>The text style picked; null for none.</summary>
        public Brimeto.Vce.Core.Components.TextStyle SelectedStyle() => SelectedIndex >= 0 && SelectedIndex < styles.Length ? styles[SelectedIndex] : null;

        /// <summary>The serial number of the text style picked, 0 for none.</summary>
        public uint SelectedSerialNumber() => SelectedStyle()?.SerialNumber ?? 0u;
    
        /// <summary>Raised when another text style is chosen.</summary>
        public event Brimeto.Sdk.UI.ValueChangedEventHandler ValueChanged;

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, new Brimeto.Sdk.UI.ValueChangedEventArgs(Brimeto.Sdk.UI.InputMethod.DropList));
        }
    }
}
