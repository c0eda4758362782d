using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Units
{
  /// <summary>
  /// How values are shown: in which unit and with how many decimal places.
  /// </summary>
  public sealed class UnitDisplayStyle
  {
    public UnitDisplayStyle(Unit unit, int decimalPlaces)
    {
      if (decimalPlaces < 0)
        throw new ArgumentOutOfRangeException(nameof(decimalPlaces));
      this.Unit = unit;
      this.DecimalPlaces = decimalPlaces;
    }

    public Unit Unit { get; }

    public int DecimalPlaces { get; }

    /// <summary>
    /// The value, given in the base unit (meters or radians), converted and rounded for display.
    /// </summary>
    public string Format(double value, IFormatProvider provider)
    {
      double converted = value * UnitExtensions.ConversionFactor(this.Unit);
      return converted.ToString("F" + this.DecimalPlaces.ToString(CultureInfo.InvariantCulture), provider);
    }
  }
}
