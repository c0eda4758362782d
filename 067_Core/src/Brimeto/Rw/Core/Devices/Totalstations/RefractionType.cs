namespace Brimeto.Rw.Core.Devices.Totalstations
{
  /// <summary>
  /// None is the first member, so a default value means no refraction setting.
  /// </summary>
  public enum RefractionType
  {
    None,
    Curv_Only,
    Factor_0_13,
    Factor_0_142,
  }
}
