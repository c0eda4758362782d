// Stand-in for Brimeto.Vce.License.NoHardwareKeyErrorForm of the host application's SDK: the dialog that says a feature is not licensed.
using System.Windows.Forms;

namespace Brimeto.Vce.License
{
    public class NoHardwareKeyErrorForm : Form
    {
        public NoHardwareKeyErrorForm(string featureName)
        {
            FeatureName = featureName;
            Text = "Not licensed";
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "No licence allows " + featureName + "." });
        }

        /// <summary>What is not licensed.</summary>
        public string FeatureName { get; }
    }
}
