// Stand-in for Brimeto.Vce.UI.BaseCommands.AutoBinder.AutoBinderBase<TView, TViewModel> of the host application's SDK: binds a
// command panel to its view model (the panel gets the view model) and lists the panel's controls.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.BaseCommands.AutoBinder
{
    public class AutoBinderBase<TView, TViewModel> where TView : Control, IAutoBind<TViewModel>
    {
        private readonly TView view;

        public AutoBinderBase(TView view)
        {
            this.view = view;
        }

        /// <summary>The project the panel was bound for.</summary>
        public Brimeto.Vce.Interfaces.Client.IProject Project { get; private set; }

        /// <summary>Hands the view model to the panel.</summary>
        public void BindTo(TViewModel viewModel, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Project = project;
            view.ViewModel = viewModel;
        }

        /// <summary>The control and all the controls inside it, depth first.</summary>
        public IEnumerable<Control> GetControlEnumerable(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (var inner in GetControlEnumerable(child))
                    yield return inner;
            }
        }
    }
}
