// Stand-in for Brimeto.Vce.UI.UIManager.MainFormBase of the host application: the base of the host's main window form.
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.UIManager
{
    public class MainFormBase : Form
    {
        /// <summary>The view window of the active child window (the stand-in's view windows are controls inside the child forms),
        /// or the child form itself where it holds none.</summary>
        public new Control ActiveMdiChild
        {
            get
            {
                Form child = base.ActiveMdiChild;
                if (child == null)
                    return null;
                return (Control)child.Controls.OfType<Brimeto.Vce.UI.ViewWindowBase>().FirstOrDefault() ?? child;
            }
        }
    }
}
