// Stand-in for Brimeto.Vce.Alignment.CrackModel.CracksDisplaySettings of the host application's SDK: the project's crack display
// settings (one member of the project): the width the cracks are drawn with, the colour of each width band and damage kind,
// whether names show. Saved to and loaded from a settings file in the stand-in's own text format (one setting a line).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Alignment.CrackModel
{
    [System.Runtime.InteropServices.Guid("5B1C7C52-3F0E-4C0B-9C6C-2E7E3A1C1003")]
    public class CracksDisplaySettings : EntityBase
    {
        private const string FileHeader = "CRACKS DISPLAY SETTINGS 1";
        private readonly List<CracksColorSetting> colorSettings = new List<CracksColorSetting>();
        private readonly List<DamageAreaSettings> damageAreaSettings = new List<DamageAreaSettings>();

        public CracksDisplaySettings(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the settings last provided (the ones the views follow).</summary>
        public static uint CurrentSerialNumber { get; private set; }

        /// <summary>The project's settings, made (with the host's default bands and damage colours) on first use.</summary>
        public static CracksDisplaySettings ProvideCollection(IProject project)
        {
            var worldView = ((Brimeto.Vce.Core.Components.Project)project).GetMemberContainer(MandatoryContainers.WorldView);
            var settings = worldView.OfType<CracksDisplaySettings>().FirstOrDefault();
            if (settings == null)
            {
                settings = worldView.Add<CracksDisplaySettings>();
                settings.SetDefaults();
            }
            CurrentSerialNumber = settings.SerialNumber;
            return settings;
        }

        /// <summary>Whether every width band is shown.</summary>
        public static bool AllCracksVisible(IProject project) => ProvideCollection(project).ColorSettings.All(s => s.Visible);

        public CrackWidthMode WidthMode { get; set; } = CrackWidthMode.Measured;
        public bool ShowCracksName { get; set; } = true;
        public bool ShowDamagesName { get; set; } = true;

        public IReadOnlyList<CracksColorSetting> ColorSettings => colorSettings;
        public IReadOnlyList<DamageAreaSettings> DamageAreaSettings => damageAreaSettings;

        public void ClearColorSetting() => colorSettings.Clear();
        public void AddColorSetting(CracksColorSetting setting) => colorSettings.Add(setting);
        public void ClearDamageSetting() => damageAreaSettings.Clear();
        public void AddDamageAreaSetting(DamageAreaSettings setting) => damageAreaSettings.Add(setting);

        /// <summary>The band the width falls in (the last band for wider cracks; a black visible band without bands).</summary>
        public CracksColorSetting FindColorSetting(double width)
            => colorSettings.FirstOrDefault(s => s.Contains(width)) ?? colorSettings.LastOrDefault() ?? new CracksColorSetting(0, double.MaxValue, Color.Black, true);

        private void SetDefaults()
        {
            colorSettings.Add(new CracksColorSetting(0.0, 0.2, Color.Blue, true));
            colorSettings.Add(new CracksColorSetting(0.2, 0.5, Color.Green, true));
            colorSettings.Add(new CracksColorSetting(0.5, 1.0, Color.Orange, true));
            colorSettings.Add(new CracksColorSetting(1.0, 99.0, Color.Red, true));
            foreach (DamageArea.DamageAreaType type in Enum.GetValues(typeof(DamageArea.DamageAreaType)))
                damageAreaSettings.Add(new DamageAreaSettings(true, type, Color.Magenta));
        }

        /// <summary>Writes the settings; false where the file can't be written.</summary>
        public bool SaveToFile(string fileName)
        {
            try
            {
                var lines = new List<string> { FileHeader, "WidthMode " + WidthMode, "ShowCracksName " + ShowCracksName, "ShowDamagesName " + ShowDamagesName };
                lines.AddRange(colorSettings.Select(s => string.Format(CultureInfo.InvariantCulture, "Band {0} {1} {2} {3}", s.WidthS, s.WidthE, s.Color.ToArgb(), s.Visible)));
                lines.AddRange(damageAreaSettings.Select(s => string.Format(CultureInfo.InvariantCulture, "Damage {0} {1} {2}", s.DamageType, s.DamageColor.ToArgb(), s.Visible)));
                File.WriteAllLines(fileName, lines);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>Reads settings SaveToFile wrote; false (leaving the settings as they were) where the file is not such a file.</summary>
        public bool LoadFromFile(string fileName)
        {
            try
            {
                var lines = File.ReadAllLines(fileName);
                if (lines.Length == 0 || lines[0] != FileHeader)
                    return false;
                var bands = new List<CracksColorSetting>();
                var damages = new List<DamageAreaSettings>();
                CrackWidthMode widthMode = WidthMode;
                bool showCracks = ShowCracksName, showDamages = ShowDamagesName;
                foreach (var line in lines.Skip(1))
                {
                    var parts = line.Split(' ');
                    switch (parts[0])
                    {
                        case "WidthMode": widthMode = (CrackWidthMode)Enum.Parse(typeof(CrackWidthMode), parts[1]); break;
                        case "ShowCracksName": showCracks = bool.Parse(parts[1]); break;
                        case "ShowDamagesName": showDamages = bool.Parse(parts[1]); break;
                        case "Band":
                            bands.Add(new CracksColorSetting(double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture),
                                Color.FromArgb(int.Parse(parts[3], CultureInfo.InvariantCulture)), bool.Parse(parts[4])));
                            break;
                        case "Damage":
                            damages.Add(new DamageAreaSettings(bool.Parse(parts[3]), (DamageArea.DamageAreaType)Enum.Parse(typeof(DamageArea.DamageAreaType), parts[1]),
                                Color.FromArgb(int.Parse(parts[2], CultureInfo.InvariantCulture))));
                            break;
                        default: return false;
                    }
                }
                WidthMode = widthMode;
                ShowCracksName = showCracks;
                ShowDamagesName = showDamages;
                colorSettings.Clear();
                colorSettings.AddRange(bands);
                damageAreaSettings.Clear();
                damageAreaSettings.AddRange(damages);
                return true;
            }
            catch (Exception e) when (e is IOException || e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }
    
        /// <summary>Shows or hides every width band (each keeps its widths and colour).</summary>
        public static void AllCracksVisible(IProject project, bool visible)
        {
            CracksDisplaySettings settings = ProvideCollection(project);
            var bands = settings.ColorSettings.ToList();
            settings.ClearColorSetting();
            foreach (CracksColorSetting band in bands)
                settings.AddColorSetting(new CracksColorSetting(band.WidthS, band.WidthE, band.Color, visible));
        }
}
}
