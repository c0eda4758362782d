/*
 * Holds a refraction coefficient together with a curvature flag, and converts between that pair
 * and the RefractionType enum. The implicit operator maps each enum member to one of four presets.
 * ToRefractionType goes the other way by comparing the stored coefficient with the preset values
 * within a tolerance the caller chooses.
 */
using System;

namespace Brimeto.Rw.Core.Devices.Totalstations
{
  public struct AtmosphericCorrection
  {
    private readonly double refraction;
    private readonly bool curvature;

    /// <summary>
    /// The default struct value has refraction 0.0 and curvature false.
    /// </summary>
    public static AtmosphericCorrection None => new AtmosphericCorrection();

    public static AtmosphericCorrection Curv_Only => new AtmosphericCorrection(0.0, true);

    public static AtmosphericCorrection Factor_0_13 => new AtmosphericCorrection(0.13, true);

    public static AtmosphericCorrection Factor_0_142 => new AtmosphericCorrection(0.142, true);

    public double Refraction => refraction;

    public bool Curvature => curvature;

    public static implicit operator AtmosphericCorrection(RefractionType type)
    {
      switch (type)
      {
        case RefractionType.None:
          return AtmosphericCorrection.None;
        case RefractionType.Curv_Only:
          return AtmosphericCorrection.Curv_Only;
        case RefractionType.Factor_0_13:
          return AtmosphericCorrection.Factor_0_13;
        case RefractionType.Factor_0_142:
          return AtmosphericCorrection.Factor_0_142;
        default:
          // Any enum value without a preset throws here.
          throw new NotImplementedException();
      }
    }

    public AtmosphericCorrection(double Refraction, bool Curvature)
    {
      refraction = Refraction;
      curvature = Curvature;
    }

    public RefractionType ToRefractionType(double RefractionEpsilon)
    {
      // Without curvature the result is None whatever the coefficient is, so (0.13, false) maps to
      // None.
      if (!Curvature)
        return RefractionType.None;
      double absoluteRefraction = Math.Abs(Refraction);
      // The checks run in order and the first match wins. Example: with epsilon 0.001 and
      // refraction 0.1305, the first test fails because 0.1305 is not below 0.001, then |0.1305 −
      // 0.13| = 0.0005 matches Factor_0_13.
      if (absoluteRefraction < RefractionEpsilon)
        return RefractionType.Curv_Only;
      if (Math.Abs(Refraction - 0.13) < RefractionEpsilon)
        return RefractionType.Factor_0_13;
      if (Math.Abs(Refraction - 0.142) < RefractionEpsilon)
        return RefractionType.Factor_0_142;
      // A coefficient that is not near any preset cannot be mapped and throws.
      throw new InvalidCastException();
    }
  }
}
