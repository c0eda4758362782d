/*
 * Converts ReportContentStyles values to and from their two display strings, Excel and Pdf. It
 * also reports those two values as the standard set, so an editor can offer them as a fixed
 * choice. Unknown strings or enum values raise InvalidOperationException, while other types are
 * passed to EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace GARTEBEX.UI.Reports
{
  /// <summary>
  /// Controls how the Report Style is displayed depending on the report availability.
  /// </summary>
  public class ReportContentStyleTypeConverter : EnumConverter
  {
    /// <summary>
    /// The array is indexed by the enum's numeric value, so its order must match the numeric values
    /// of Excel and Pdf.
    /// </summary>
    readonly String[] _repContentStrings =
    {
        StrongTypedStringTable.Report_ContentStyle_Excel,
        StrongTypedStringTable.Report_ContentStyle_Pdf
    };
    /// <summary>
    /// Initialize Converter
    /// </summary>
    /// <param name="type"></param>
    public ReportContentStyleTypeConverter(Type type)
        : base(type)
    {
    }
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
      // Returning true, together with GetStandardValues, gives the editor a list of exactly two
      // values.
      return true;
    }
    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
      return new StandardValuesCollection(new ReportContentStyles[] {
          ReportContentStyles.Excel,
          ReportContentStyles.Pdf
            });
    }
    /// <summary>
    /// A null value converts to null instead of being passed to the base converter.
    /// </summary>
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      if (value == null)
      {
        return null;
      }
      if (value is string)
      {
        // Matching is an exact, case-sensitive comparison with the display string. Any string
        // other than the two display strings throws.
        if (((string)value) == _repContentStrings[(int)ReportContentStyles.Excel])
        {
          return ReportContentStyles.Excel;
        }
        if (((string)value) == _repContentStrings[(int)ReportContentStyles.Pdf])
        {
          return ReportContentStyles.Pdf;
        }
        throw new InvalidOperationException(StrongTypedStringTable.Exception_ForceValidValues);
      }
      // Non-string sources are converted by EnumConverter.
      return base.ConvertFrom(context, culture, value);
    }
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (value == null)
      {
        return null;
      }
      // Only string targets are mapped here; other destination types go to the base converter.
      if (destinationType == typeof(string))
      {
        switch ((ReportContentStyles)value)
        {
          case ReportContentStyles.Excel:
            return _repContentStrings[(int)ReportContentStyles.Excel];
          case ReportContentStyles.Pdf:
            return _repContentStrings[(int)ReportContentStyles.Pdf];
        }
        // An enum value other than Excel or Pdf falls through the switch and throws.
        throw new InvalidOperationException(StrongTypedStringTable.Exception_ForceValidValues);
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
