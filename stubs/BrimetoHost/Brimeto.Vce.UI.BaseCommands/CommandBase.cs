// Stand-in for Brimeto.Vce.UI.BaseCommands.CommandBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;
using Infragistics.Win.UltraWinToolbars;

namespace Brimeto.Vce.UI.BaseCommands
{
    /// <summary>A host command: a key, captions, a licence and what it does.</summary>
    public abstract class CommandBase : ILicense, Brimeto.Vce.UI.Interfaces.ICommand
    {
        public abstract string Key { get; }
        public virtual string CommandName => Key;
        public virtual string Caption => CommandName;
        public virtual string Category => string.Empty;
        public virtual string HelpTopic => string.Empty;
        public virtual string NamedDestination => string.Empty;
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

        public virtual string ShortCaption => Caption;
        public virtual string DescriptionOnMenu => Caption;
        public virtual string ToolTipTitle => Caption;
        public virtual string ToolTipTextFormatted => CommandName;
    }
}
