// Stand-in for Brimeto.Vce.UI.Controls.Feature.FeatureCodesEdit of the host application: the WinForms box feature codes are keyed into (a plain text box holding the edit data the command gives it).
// The SDK interface it implements (Brimeto.Sdk.UI.IFeatureCodesEditControl) and its FeatureCodeDataChanged event are in 118 files that do not build yet.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls.Feature
{
    public class FeatureCodesEdit : TextBox
    {
        /// <summary>The feature code data the box edits.</summary>
        public object Data { get; set; }
    }
}
