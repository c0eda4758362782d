using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
  /// <summary>
  /// Represents metadata about the cant changes along the track.
  /// There are multiple CantTrackElements along the track - defining the cant each point of track has.
  /// </summary>
  public sealed class CantTrackElement : IntervalMetadataItemBase, IEquatable<CantTrackElement>
  {
    /// <summary>
    /// Kept readonly, so reversing the chainage direction leaves the ramp type unchanged while the
    /// cant values are swapped.
    /// </summary>
    private readonly CantTrackElementRampType _rampType;

    /// <summary>
    /// Cant value on the left rail at the start of the track metadata element.
    /// Zero value means that there's no cant on the left side of the track element.
    /// </summary>
    public double StartCantLeft { get; private set; }

    /// <summary>
    /// Cant value on the right rail at the start of the track metadata element.
    /// Zero value means that there's no cant on the right side of the track element.
    /// </summary>
    public double StartCantRight { get; private set; }

    /// <summary>
    /// Gets a value indicating whether the track element is canted on the left or right side or both or none at the start of the track element.
    /// </summary>
    public CantSide StartCantedSide
    {
      get
      {
        // Both sides nonzero counts as Both, even if the values differ. A Left or Right result
        // needs one side at zero. Equals is an exact comparison, so any tiny nonzero value counts
        // as canted.
        if (!StartCantLeft.Equals(0.0) && !StartCantRight.Equals(0.0))
          return CantSide.Both;

        // Reached only when at least one side is zero. For example, left 0.1 and right 0 gives
        // Left. A negative value on one side gives the other side.
        if (StartCantLeft > StartCantRight)
          return CantSide.Left;

        if (StartCantLeft < StartCantRight)
          return CantSide.Right;

        return CantSide.None;
      }
    }

    /// <summary>
    /// Defines whether the start/end cant of the track element is constant or changes along the track element.
    /// </summary>
    public CantTrackElementRampType RampType
    {
      get
      {
        return _rampType;
      }
    }

    /// <summary>
    /// Cant value on the left rail at the end of the track metadata element.
    /// Zero value means that there's no cant on the left side of the track element.
    /// </summary>
    public double EndCantLeft { get; private set; }

    /// <summary>
    /// Cant value on the right rail at the end of the track metadata element.
    /// Zero value means that there's no cant on the right side of the track element.
    /// </summary>
    public double EndCantRight { get; private set; }

    /// <summary>
    /// Gets a value indicating whether the track element is canted on the left or right side or both or none at the end of the track element.
    /// </summary>
    public CantSide EndCantedSide
    {
      get
      {
        // Same rules as StartCantedSide, applied to the end values.
        if (!EndCantLeft.Equals(0.0) && !EndCantRight.Equals(0.0))
          return CantSide.Both;

        if (EndCantLeft > EndCantRight)
          return CantSide.Left;

        if (EndCantLeft < EndCantRight)
          return CantSide.Right;

        return CantSide.None;
      }
    }

    /// <summary>
    /// Creates a new cant track element at a specified location by setting the local chainage range and cant values at the start and end.
    /// </summary>
    /// <param name="localStartChainage">The start local chainage of the track interval.</param>
    /// <param name="localEndChainage">The end local chainage of the track interval.</param>
    /// <param name="startCantLeft">Cant value on the left rail at the start of the track metadata element. Zero value means that there's no cant on the left side of the track element.</param>
    /// <param name="startCantRight">Cant value on the right rail at the start of the track metadata element. Zero value means that there's no cant on the right side of the track element.</param>
    /// <param name="rampType">Defines whether the start/end cant of the track element is constant or changes along the track element.</param>
    /// <param name="endCantLeft">Cant value on the left rail at the end of the track metadata element. Zero value means that there's no cant on the left side of the track element.</param>
    /// <param name="endCantRight">Cant value on the right rail at the end of the track metadata element. Zero value means that there's no cant on the right side of the track element.</param>
    public CantTrackElement(double localStartChainage, double localEndChainage, double startCantLeft, double startCantRight, CantTrackElementRampType rampType, double endCantLeft, double endCantRight)
      : base(localStartChainage, localEndChainage)
    {
      StartCantLeft = startCantLeft;
      StartCantRight = startCantRight;
      _rampType = rampType;
      EndCantLeft = endCantLeft;
      EndCantRight = endCantRight;
    }

    /// <summary>
    /// Gets a value indicating whether left side of the railway is canted (available at least on the start or end of the track element).
    /// </summary>
    /// <returns>True if left side of the railway is canted on the start or end of the track element, False otherwise.</returns>
    public bool IsLeftSideCanted()
    {
      // An "includes" or "starting" ramp reports both sides as canted, regardless of the cant
      // values. Only the other ramp types fall through to the value checks.
      switch (RampType)
      {
        case CantTrackElementRampType.includes:
        case CantTrackElementRampType.starting:
          return true;
      }

      if(!StartCantLeft.Equals(0.0))
        return true;

      return !EndCantLeft.Equals(0.0);
    }

    /// <summary>
    /// Gets a value indicating whether right side of the railway is canted (available at least on the start or end of the track element).
    /// </summary>
    /// <returns>True if right side of the railway is canted on the start or end of the track element, False otherwise.</returns>
    public bool IsRightSideCanted()
    {
      // Mirrors IsLeftSideCanted. Those ramp types again report the right side as canted whatever
      // the values are.
      switch (RampType)
      {
        case CantTrackElementRampType.includes:
        case CantTrackElementRampType.starting:
          return true;
      }

      if (!StartCantRight.Equals(0.0))
        return true;

      return !EndCantRight.Equals(0.0);
    }

    /// <summary>
    /// Gets a value indicating whether the track element is canted on both side (on the start and end of the track element).
    /// </summary>
    /// <returns>True if the track element is canted on both side, False otherwise.</returns>
    public bool IsCantedOnBothSides()
    {
      // Always true for the "includes" and "starting" ramp types, because both side checks
      // short-circuit on the ramp type.
      return IsLeftSideCanted() && IsRightSideCanted();
    }

    public bool Equals(CantTrackElement other)
    {
      // Double.Equals treats NaN as equal to NaN, so elements holding NaN cants still compare
      // equal to themselves.
      return other != null && base.Equals(other) && RampType == other.RampType
        && StartCantLeft.Equals(other.StartCantLeft) && StartCantRight.Equals(other.StartCantRight)
        && EndCantLeft.Equals(other.EndCantLeft) && EndCantRight.Equals(other.EndCantRight);
    }

    public override bool Equals(object obj)
    {
      return Equals(obj as CantTrackElement);
    }

    public override int GetHashCode()
    {
      // Must combine exactly the fields compared in Equals, so that equal elements hash alike. The
      // 397 multiplier mixes the fields in order.
      return ((((base.GetHashCode() * 397 ^ StartCantLeft.GetHashCode()) * 397 ^ StartCantRight.GetHashCode()) * 397 ^ (int)RampType) * 397 ^ EndCantLeft.GetHashCode()) * 397 ^ EndCantRight.GetHashCode();
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    public override string ToString()
    {
      bool cantedOnBothSides = IsCantedOnBothSides();
      string cantChangeStr;
      if (cantedOnBothSides)
      {
        // The arrows give the direction of change from start to end on each side. For example,
        // left 0.05 to 0.1 gives ↗.
        char startChange = (StartCantLeft < EndCantLeft) ? '↗' :
          (StartCantLeft > EndCantLeft) ? '↘' : '~';

        char endChange = (StartCantRight < EndCantRight) ? '↗' :
         (StartCantRight > EndCantRight) ? '↘' : '~';

        // Cant values are multiplied by 1000 for display, so they are taken to be metres and shown
        // as millimetres; 0.12 prints as 120mm.
        cantChangeStr = string.Format(CultureInfo.InvariantCulture, "{0} {1}mm ⇢ {2}mm <-> {3}mm ⇢ {4}mm {5}", startChange, StartCantLeft * 1000, EndCantLeft * 1000, StartCantRight * 1000, EndCantRight * 1000, endChange);
      }
      else
      {
        // Only the start side is shown here. End values are omitted, and a start with no cant
        // prints the enum name, such as None, even when the end is canted.
        switch (StartCantedSide)
        {
          case CantSide.Left:
            cantChangeStr = string.Format(CultureInfo.InvariantCulture, "← {0}mm ⇆ 0mm", StartCantLeft * 1000);
            break;
          case CantSide.Right:
            cantChangeStr = string.Format(CultureInfo.InvariantCulture, "0mm ⇆ {0}mm →", StartCantRight * 1000);
            break;
          default:
            cantChangeStr = StartCantedSide.ToString();
            break;
        }
      }

      // InvariantCulture keeps the decimal separator stable regardless of the thread culture.
      return string.Format(CultureInfo.InvariantCulture, @"[{0}-{1}] RampType: {2}, {3}", LocalStartChainage, LocalEndChainage, RampType, cantChangeStr);
    }

    protected override void OnChainageDirectionReversed()
    {
      // The originals are saved first because the assignments below overwrite them. Reversing
      // swaps both start with end and left with right, since running the other way turns the left
      // rail into the right one. For example, start left 10 becomes end right 10.
      double startCantLeft = StartCantLeft;
      double startCantRight = StartCantRight;
      StartCantLeft = EndCantRight;
      StartCantRight = EndCantLeft;
      EndCantLeft = startCantRight;
      EndCantRight = startCantLeft;
    }

    #region Serialization code

    protected internal override byte[] ToBytes()
    {
      return TrackMetadataSerializer.SerializeCantTrackElement(this);
    }

    internal override IntervalMetadataItemBase CloneItem()
    {
      return new CantTrackElement(LocalStartChainage, LocalEndChainage, StartCantLeft, StartCantRight, RampType, EndCantLeft, EndCantRight);
    }
    #endregion Serialization code
  }
}
