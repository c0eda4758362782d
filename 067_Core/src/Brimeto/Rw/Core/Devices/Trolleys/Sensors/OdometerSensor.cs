/*
 * Scales integer tick counts to a distance and back with distance = Factor / TPM · raw. ToRaw
 * divides by the same ratio and rounds.
 */
using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Devices.Trolleys.Sensors
{
  public class OdometerSensor : ISensor<int, double>
  {
    private double tpm;
    private double factor;

    public OdometerSensor(double tpm, double factor)
    {
      TPM = tpm;
      Factor = factor;
    }

    public double TPM
    {
      get => tpm;
      set => tpm = value;
    }

    public double Factor
    {
      get => factor;
      set => factor = value;
    }

    public double FromRaw(int rawValue)
    {
      // A NaN factor or TPM is treated as unconfigured and throws.
      if (double.IsNaN(Factor) || double.IsNaN(TPM))
        throw new MissingMemberException();
      // Example: TPM 1000 and Factor 1 turn 2500 ticks into 2.5.
      return Factor / TPM * rawValue;
    }

    public int ToRaw(double value)
    {
      if (double.IsNaN(Factor) || double.IsNaN(TPM))
        throw new MissingMemberException();
      // Example: with the same settings, 2.5004 becomes 2500.4 ticks, which rounds to 2500.
      return (int) Math.Round(value / (Factor / TPM));
    }

    public override string ToString() => string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(2298), TPM, Factor);
  }
}
