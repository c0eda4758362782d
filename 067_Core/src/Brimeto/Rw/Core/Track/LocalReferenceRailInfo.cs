namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// The reference rails that apply from a parameter of the local track on.
  /// </summary>
  public sealed class LocalReferenceRailInfo
  {
    public LocalReferenceRailInfo(double parametricLocation, Side heightReferenceRail, Side positionReferenceRail)
    {
      this.ParametricLocation = parametricLocation;
      this.HeightReferenceRail = heightReferenceRail;
      this.PositionReferenceRail = positionReferenceRail;
    }

    public double ParametricLocation { get; }

    public Side HeightReferenceRail { get; }

    public Side PositionReferenceRail { get; }
  }
}
