// Stand-in for the host's view command Brimeto.Vce.Navigation.SetCameraOperator, which turns the current view's camera to a
// camera slot (side, backward, ...): the runner draws no view, so it writes its key and the slot to the runner's output.
using System;
using System.IO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.License;

namespace Brimeto.Host.Runner
{
    public class RunnerCameraCommand : IUiCommand
    {
        public const string Key = "Brimeto.Vce.Navigation.SetCameraOperator";

        private readonly TextWriter output;

        public RunnerCameraCommand(TextWriter output) { this.output = output; }

        public event EventHandler CaptionChanged { add { } remove { } }
        public event EventHandler ImageNameChanged { add { } remove { } }
        public event EventHandler CanExecuteChanged { add { } remove { } }

        string IBaseCommand.Key => Key;
        public string Caption => Key;
        public string Category => "View";
        public string CommandName => Key;
        public string ShortCaption => Key;
        public string ToolTipTitle => Key;
        public string ToolTipText => Key;
        public string DescriptionOnMenu => Key;
        public bool Hidden { get; set; } = true;
        public string HelpTopic => string.Empty;
        public string ImageName => string.Empty;
        public Feature[] LicenseCodes => new Feature[0];

        public bool IsLicenseValid() => true;

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => output.WriteLine("view: " + Key + " " + parameter);
    }
}
