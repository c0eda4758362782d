namespace Brimeto.Rw.Core.Units
{
  /// <summary>How a unit is shown next to a value.</summary>
  public enum UnitDisplayStyle
  {
  }
}
