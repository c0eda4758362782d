namespace Brimeto.Vce.Data.SenseFly
{
  using System;
  using System.ComponentModel;
  using System.Globalization;

  using Brimeto.Vce.Interfaces.Client;

  /// <summary>
  /// Shows the resolution with the project's sub-unit (centimetres or inches) and reads it back.
  /// </summary>
  public class ResolutionConverter : DoubleConverter
  {
    public IProject Project { get; set; }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      // With no project the base DoubleConverter formats the bare number, so the text carries no
      // unit.
      if (destinationType == typeof(string) && value is double resolution && this.Project != null)
      {
        return resolution.ToString(culture) + " " + EmjsonExporter.GetSubUnitsAcronym(this.Project);
      }

      return base.ConvertTo(context, culture, value, destinationType);
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      if (value is string text && this.Project != null)
      {
        // Replace strips every occurrence of the acronym, and Trim drops the space ConvertTo put
        // before it. The number left is parsed with the same culture that formatted it.
        value = text.Replace(EmjsonExporter.GetSubUnitsAcronym(this.Project), string.Empty).Trim();
      }

      return base.ConvertFrom(context, culture, value);
    }
  }
}
