// The panel of CreatePointCloudSectionLinesCmd. It is made with its command, told whether it may highlight triangles,
// bound to the host's view model and the project, and hands the toolbar's clicks on.
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;
using Infragistics.Win.UltraWinToolbars;

namespace GARTEBEX.UI.Commands
{
    public class CreateCrossSectionsFromPointCloudCmdUI : HighlightingCommandUI
    {
        public CreateCrossSectionsFromPointCloudCmdUI(Brimeto.Vce.UI.Interfaces.ICommand command)
            : base(command)
        {
        }

        public bool HighlightTrianglesAvailable { get; set; }

        public CreateCrossSectionsFromPointCloudViewModel ViewModel { get; private set; }

        public Brimeto.Vce.Interfaces.Client.IProject Project { get; private set; }

        public void BindTo(CreateCrossSectionsFromPointCloudViewModel viewModel, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            ViewModel = viewModel;
            Project = project;
        }

        internal void ToolClick(ToolClickEventArgs e)
        {
        }
    }
}
