// Stand-in for Brimeto.Vce.UI.Controls.EmbeddableEditor of the host application's SDK: a grid column editor that edits
// its cells with one of the host's edit controls, which it creates from the control's type.
using System;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class EmbeddableEditor : Infragistics.Win.EmbeddableEditorBase
    {
        public EmbeddableEditor(Type controlType)
        {
            HostedControl = (Control)Activator.CreateInstance(controlType);
        }

        /// <summary>The edit control the cells are edited with.</summary>
        public Control HostedControl { get; }

        /// <summary>The object (the form or panel) that hosts the grid.</summary>
        public object HostingObject { get; set; }
    }
}
