/*
 * Converts an integer raw reading to a gauge value with value = Offset + raw / 1000 · Factor.
 * ToRaw is the rounded inverse.
 */
using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Devices.Trolleys.Sensors
{
  public class GaugeSensor : ISensor<int, double>
  {
    private double offset;
    private double factor;

    public GaugeSensor(double offset, double factor)
    {
      Offset = offset;
      Factor = factor;
    }

    public double Offset
    {
      get => offset;
      set => offset = value;
    }

    public double Factor
    {
      get => factor;
      set => factor = value;
    }

    public double FromRaw(int rawValue)
    {
      // A NaN offset or factor is treated as unconfigured and throws.
      if (double.IsNaN(Offset) || double.IsNaN(Factor))
        throw new MissingMemberException();
      // Example: offset 1.435, factor 0.01 and raw 2500 give 1.435 + 2.5 · 0.01 = 1.46.
      return Offset + rawValue / 1000.0 * Factor;
    }

    public int ToRaw(double value)
    {
      if (double.IsNaN(Offset) || double.IsNaN(Factor))
        throw new MissingMemberException();
      // Example: ToRaw(1.46) with the same settings gives (0.025 / 0.01) · 1000 = 2500, rounded to
      // the nearest integer.
      return (int) Math.Round((value - Offset) / Factor * 1000.0);
    }

    public override string ToString() => string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(2215), Offset, Factor);
  }
}
