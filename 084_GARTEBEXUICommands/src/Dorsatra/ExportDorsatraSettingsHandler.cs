/*
 * Defines a user settings handler for Dorsatra export settings that leaves settings management to
 * its base class and adds only the lookup of settings files from earlier versions.
 */
using System;
using System.Windows.Forms;

using Autofac;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Results;

using NxtMCLib;
using GARTEBEX.VM.Export.Dorsatra;
using GARTEBEX.Data.Export.Dorsatra;

using Brimeto.Vce.Geometry.Coordinates;
using Brimeto.Vce.DxC;
using System.Runtime.InteropServices;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms.VisualStyles;
using GARTEBEX.VM.Configuration.GartebexCommonSettings;

namespace GARTEBEX.UI.Commands.Dorsatra
{
    /// <summary>
    /// The attribute marks the class as a settings handler, and the Guid gives the type a fixed
    /// identifier.
    /// </summary>
    [UserSettingsHandler, Guid("F6A78E55-431E-4709-ABF5-6391258FA48B")]
    class ExportDorsatraSettingsHandler : UserSettingsHandlerBase
    {
        /// <summary>
        /// The settings manager goes straight to the base class; this handler keeps no state of its
        /// own.
        /// </summary>
        public ExportDorsatraSettingsHandler(IUserSettingsManager usm) : base(usm) { }

        public override ISettingsFileInfo[] GetPreviousVersionFiles()
        {
            // The base class's GetFiles does the search, and the string-table entry supplies the
            // description for the files it finds.
            return GetFiles(d.daw("", 62798), StrongTypedStringTable.ExportDorsatraSetting_FileDescription);
        }
    }

}
