// Stand-in for Brimeto.Vce.UI.BaseCommands.CommandBase of the host application's SDK: a plain in-memory version with only the members the parts call.
// It sits above the UI SDK (118): commands declare 118's ICommandIconExtension and take its members from here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;
using Infragistics.Win.UltraWinToolbars;

namespace Brimeto.Vce.UI.BaseCommands
{
    /// <summary>A host command: a key, captions, a licence and what it does.</summary>
    public abstract class CommandBase : ILicense, Brimeto.Vce.UI.Interfaces.ICommand, IUiCommand, IDisposable
    {
        public abstract string Key { get; }
        public virtual string CommandName => Key;
        public virtual string Caption => CommandName;
        public virtual string Category => string.Empty;
        public virtual string HelpTopic => string.Empty;
        protected virtual string NamedDestination => string.Empty;
        public virtual bool Hidden { get; set; }
        public virtual IRasterBitmap ImageSmall => null;
        public virtual ContainerControl CommandUI { get; protected set; }
        public virtual Feature[] LicenseCodes => new Feature[0];

        /// <summary>The tool the host made for this command.</summary>
        public ToolBase Tool { get; set; }

        /// <summary>A command with licence codes runs only where the licence service grants them.</summary>
        public virtual bool IsLicenseValid()
        {
            var codes = LicenseCodes;
            return codes == null || codes.Length == 0 || ((ILicenseServer)Server.TheServer).CanUseFeature(codes);
        }

        public virtual void Execute(params object[] Parameters) { }
        public virtual void ToolClick(ToolClickEventArgs e) => Execute();
        public virtual void UpdateTool(ToolBase Tool, UIProject CurrentProject) { }

        /// <summary>A command that runs alone: starting it ends the others.</summary>
        public bool IsExclusive { get; set; }

        /// <summary>The tools the command's panel adds to the host's toolbar while it is shown.</summary>
        public ToolBase[] InternalTools { get; set; } = new ToolBase[0];

        /// <summary>The caption without its mnemonic markers and trailing dots.</summary>
        public string CleanCaption()
        {
            var text = Caption ?? string.Empty;
            var builder = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '&' && i + 1 < text.Length && text[i + 1] != '&') continue;
                builder.Append(text[i]);
            }
            return builder.ToString().TrimEnd('.');
        }

        /// <summary>Shows the command's panel in the host's main window.</summary>
        public virtual void ShowCommand()
        {
            var panel = CommandUI;
            var form = BrimetoOffice.TheOffice.MainWindow?.Form;
            if (panel == null || form == null) return;
            if (!form.Controls.Contains(panel))
            {
                panel.Dock = DockStyle.Right;
                form.Controls.Add(panel);
            }
            panel.Show();
        }

        /// <summary>The image of this name among the command assembly's resources (null when it has none).</summary>
        public IRasterBitmap GetCommandImage(string imageName, bool bFlag = false)
        {
            if (string.IsNullOrEmpty(imageName)) return null;
            var assembly = GetType().Assembly;
            var resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("." + imageName, StringComparison.OrdinalIgnoreCase) || n == imageName);
            if (resource == null) return null;
            using (var stream = assembly.GetManifestResourceStream(resource))
                return new RasterBitmap(new System.Drawing.Bitmap(stream));
        }

        public virtual string ShortCaption => Caption;
        public virtual string DescriptionOnMenu => Caption;
        public virtual string ToolTipTitle => Caption;
        public virtual string ToolTipTextFormatted => CommandName;

        public virtual string ImageName => Key;
        public virtual string ToolTipText => ToolTipTextFormatted;
        public event EventHandler CaptionChanged;
        public event EventHandler ImageNameChanged;

        /// <summary>As a WPF command: it can run where its licence allows; its parameter is handed to Execute.</summary>
        public event EventHandler CanExecuteChanged;
        public virtual bool CanExecute(object parameter) => IsLicenseValid();
        void System.Windows.Input.ICommand.Execute(object parameter)
            => Execute(parameter == null ? new object[0] : parameter as object[] ?? new[] { parameter });

        /// <summary>The command's icon: the image resource named after its key in the command's assembly.</summary>
        public virtual IRasterBitmap GetImage(string iconSetName, IconSize size)
        {
            return GetCommandImage(Key);
        }

        /// <summary>Whether the host updates the command's tool each time the selection changes.</summary>
        public bool UpdateToolOnSelection { get; set; }

        /// <summary>The command's small image: the image resource named by ImageName.</summary>
        protected IRasterBitmap DoGetImageSmall() => GetCommandImage(ImageName);

        /// <summary>The progress (percent) the command last reported.</summary>
        public byte Progress { get; private set; }

        protected void SetProgress(byte percent) => Progress = percent;

        /// <summary>The command's image: the image resource named by ImageName.</summary>
        public IRasterBitmap GetCommandImage() => GetCommandImage(ImageName);
    
        /// <summary>Lets go of the command's panel (commands are made in using blocks to ask them something).</summary>
        public void Dispose() => CommandUI?.Dispose();

        /// <summary>The host's current project as the core project (null when none is open).</summary>
        protected Brimeto.Vce.Core.Components.Project VCE_CurrentProject => BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
        /// <summary>The endings of the keys of a command's name and caption among its assembly's strings.</summary>
        protected const string COMMAND_NAME = "_Name";
        protected const string CAPTION = "_Caption";
        /// <summary>The command image of that name at the given size (the stand-in keeps no image cache to bypass).</summary>
        public IRasterBitmap GetCommandImage(string imageName, bool bypassCache, IconSize size = IconSize.small) => GetCommandImage(imageName);
        /// <summary>The version of the command: that of the assembly it comes from.</summary>
        public string Version => GetType().Assembly.GetName().Version.ToString();

        /// <summary>The command's own string resources (null for a name they do not hold).</summary>
        protected System.Resources.ResourceManager CommandResourceManager => commandResourceManager ?? (commandResourceManager = new CommandResourceStrings(GetType()));
        private System.Resources.ResourceManager commandResourceManager;
}
}
