/*
 * Holds the three emjson export options shown in a property grid and keeps them between uses
 * through OptionsManager. SetDefaultValues loads the stored values, turns a stored NaN into null,
 * and then gives the Resolution property descriptor a ResolutionConverter bound to the project
 * passed in. SaveDefaultValues writes the current values back and stores null as NaN, so a cleared
 * field reads back as cleared.
 */
namespace Brimeto.Vce.Data.SenseFly
{
  using System.ComponentModel;
  using System.Linq;

  using Brimeto.Vce.Data;
  using Brimeto.Vce.Data.Interfaces;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.Units;
  using Brimeto.DiskIO;
  using Brimeto.Properties;

  public class EmjsonExportSettings : PropertyGridObject, IExporterSettings
  {
    private string fileName;

    /// <summary>
    /// Option keys; each key is used both to load and to save its value, so renaming one leaves
    /// earlier stored values unread.
    /// </summary>
    private const string ResolutionSetting = "EmjsonExport.Resolution";

    private const string LateralOverlapSetting = "EmjsonExport.LateralOverlap";

    private const string LongitudinalOverlapSetting = "EmjsonExport.LongitudinalOverlap";

    [Browsable(false)]
    public string FileName { get => this.fileName; set => this.fileName = value; }

    public void SetDefaultValues(IProject iProject)
    {
      // GetDouble falls back to NaN when nothing is stored, and the next line maps that NaN to
      // null, so an option that was never set stays null.
      this.Resolution = OptionsManager.GetDouble(EmjsonExportSettings.ResolutionSetting, double.NaN);
      this.Resolution = !double.IsNaN((double)this.Resolution) ? this.Resolution : null;
      this.LateralOverlap = OptionsManager.GetDouble(EmjsonExportSettings.LateralOverlapSetting, double.NaN);
      this.LateralOverlap = !double.IsNaN((double)this.LateralOverlap) ? this.LateralOverlap : null;
      this.LongitudinalOverlap = OptionsManager.GetDouble(EmjsonExportSettings.LongitudinalOverlapSetting, double.NaN);
      this.LongitudinalOverlap = !double.IsNaN((double)this.LongitudinalOverlap) ? this.LongitudinalOverlap : null;

      // First throws if Properties holds no descriptor named Resolution, so the property name and
      // this nameof lookup must stay in step.
      var resolutionProperty = this.Properties.OfType<PropertyGridDescriptor>().First(
        desc => desc.Name == nameof(EmjsonExportSettings.Resolution));
      resolutionProperty.SetTypeConverter(new ResolutionConverter { Project = iProject });
    }

    public void SaveDefaultValues()
    {
      // GetValueOrDefault turns null into NaN, which SetDefaultValues later reads back as null.
      OptionsManager.SetValue(EmjsonExportSettings.ResolutionSetting, this.Resolution.GetValueOrDefault(double.NaN));
      OptionsManager.SetValue(EmjsonExportSettings.LateralOverlapSetting, this.LateralOverlap.GetValueOrDefault(double.NaN));
      OptionsManager.SetValue(EmjsonExportSettings.LongitudinalOverlapSetting, this.LongitudinalOverlap.GetValueOrDefault(double.NaN));
    }

    [Category("")]
    [PropertyRank(1)]
    public double? Resolution { get; set; }

    [Category("")]
    [PropertyRank(2)]
    public double? LateralOverlap { get; set; }

    [Category("")]
    [PropertyRank(3)]
    public double? LongitudinalOverlap { get; set; }
  }
}
