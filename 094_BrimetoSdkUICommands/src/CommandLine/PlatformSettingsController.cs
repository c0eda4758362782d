/*
 * Temporarily switches the command-line platform's selected layer, color and line style to the
 * values a command last used, and puts the user's own selections back on Dispose. The constructors
 * copy the current selections into the three _old fields, and RestoreLastSettings then reads
 * stored values keyed by the setting name plus "Layer", "Color" or "Linestyle", falling back to
 * the current selection when none is stored. SaveLastSettings writes the current selections under
 * those same keys for the next run.
 */
using System;
using System.Drawing;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    internal class PlatformSettingsController : IDisposable
    {
        private const string LayerKey = "Layer";
        private const string ColorKey = "Color";
        private const string LinestyleKey = "Linestyle";

        private readonly ICommandLineCommandPlatform _platform;
        private readonly string _settingName = string.Empty;
        private uint _oldLayerSerialNumber;
        private uint _oldLinestyleSerialNumber;
        private Color _oldColor = Color.Empty;

        /// <summary>
        /// Order matters: the selections must be saved before RestoreLastSettings changes them, or
        /// Dispose would put back the stored values instead of the user's.
        /// </summary>
        public PlatformSettingsController(ICommandLineCommandPlatform platform, string settingName)
        {
            _platform = platform;
            _settingName = settingName;
            SaveOldAppSettings();
            RestoreLastSettings();
        }

        public void Dispose()
        {
            RestoreOldAppSettings();
        }

        /// <summary>
        /// Changes the layer picker only when the serial number resolves to a Layer in the assumed
        /// project's concordance and differs from the current selection; with no project or an
        /// unknown number, the selection is left alone.
        /// </summary>
        void SerLayerSNCurent(uint serialNumber)
        {
            var project = this._platform.ClientSupport.InputSettings.AssumedProject;

            var concordance = (project != null) ? ((IProjectInternals)project).Concordance : null;

            var concordanceObj = (concordance != null) ? concordance.Lookup(serialNumber) : null;


            if (concordanceObj is Layer && this._platform.SelectedLayerSerialNumber != serialNumber)
                this._platform.LayerPickerControl.SetSelectedSerialNumber(serialNumber, InputMethod.Programmatically);
        }

        void SetColorCurrent(Color color)
        {
            var project = this._platform.ClientSupport.InputSettings.AssumedProject;

            // Colors are compared by ARGB value rather than Color equality, so a named color and
            // the same numeric color count as equal and nothing is set.
            if (((project != null) ? ((IProjectInternals)project).Concordance : null) == null || _platform.SelectedColor.ToArgb() == color.ToArgb())
                return;

            this._platform.SelectedColor = color;
        }

        /// <summary>
        /// Unlike the layer setter, this does not check what the serial number resolves to; it only
        /// needs a project that has a concordance.
        /// </summary>
        void SerLinstCurent(uint serialNumber)
        {
            var project = this._platform.ClientSupport.InputSettings.AssumedProject;

            if (((project != null) ? ((IProjectInternals)project).Concordance : null) != null 
                && this._platform.SelectedLinestyleSerialNumber != serialNumber)
                this._platform.LineStylePickerControl.SetSelectedSerialNumber(serialNumber, InputMethod.Programmatically);
        }

        void SaveOldAppSettings()
        {
            this._oldLayerSerialNumber = this._platform.SelectedLayerSerialNumber;
            this._oldLinestyleSerialNumber = this._platform.SelectedLinestyleSerialNumber;
            this._oldColor = this._platform.SelectedColor;
        }

        void RestoreOldAppSettings()
        {
            this.SerLayerSNCurent(this._oldLayerSerialNumber);
            this.SetColorCurrent(this._oldColor);
            this.SerLinstCurent(this._oldLinestyleSerialNumber);
        }

        void RestoreLastSettings()
        {
            this.SerLayerSNCurent(this._platform.ClientSupport.CommandSettings.GetUInt32(this._settingName + "Layer", this._platform.SelectedLayerSerialNumber));
            // Color is stored as a signed ARGB integer and rebuilt with Color.FromArgb, so the
            // default passed in is the current color's ARGB.
            this.SetColorCurrent(Color.FromArgb(this._platform.ClientSupport.CommandSettings.GetInt32(this._settingName + "Color", this._platform.SelectedColor.ToArgb())));
            this.SerLinstCurent(this._platform.ClientSupport.CommandSettings.GetUInt32(this._settingName + "Linestyle", this._platform.SelectedLinestyleSerialNumber));
        }

        public void SaveLastSettings()
        {
            this._platform.ClientSupport.CommandSettings.SetUInt32(this._settingName + "Layer", this._platform.SelectedLayerSerialNumber);
            this._platform.ClientSupport.CommandSettings.SetUInt32(this._settingName + "Linestyle", this._platform.SelectedLinestyleSerialNumber);
            this._platform.ClientSupport.CommandSettings.SetInt32(this._settingName + "Color", this._platform.SelectedColor.ToArgb());
        }

        // The scrambled constants the boundary command reads here (values chosen from their use): the factor a bulge is written with,
        // and the smallest difference of two offsets or stations.
        internal const double R = 1.0;
        internal const double Epsilon = 0.001;

        // The offset-line command's form: the application settings are kept at once, and the last ones taken by SetSettings.
        public PlatformSettingsController(ICommandLineCommandPlatform platform)
        {
            _platform = platform;
            SaveOldAppSettings();
        }

        /// <summary>
        /// Call after construction to apply the stored selections; until then the platform keeps
        /// the user's own.
        /// </summary>
        public void SetSettings()
        {
            RestoreLastSettings();
        }
    }
}
