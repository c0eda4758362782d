using System;
using System.Globalization;
using Brimeto.Rw.Core.Units;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Functions for computing twist.
  /// </summary>
  public static class Twist
  {
    /// <summary>
    /// Calculates the actual twist value at station C using height reference side A to B and the given cantBase as C-C distance for reM261 and German Germany twist calculation methodics ("reduced twist"). reM261/Germany "non-Reduced Twist" is used if stationB is not provided (NaN).
    /// </summary>
    public static double Calculate(double stationA, double seA, Side heightReferenceA, double stationB, double seB,
      Side heightReferenceB, double stationC, double seC, Side heightReferenceC, double cantBase, double twistBase)
    {
      // With stationB given, the reference cant is interpolated linearly between A and B, at the
      // station twistBase short of C.
      if (!double.IsNaN(stationB))
      {
        // A cant measured against a different height-reference rail than C's is negated, so all
        // cants share C's sign convention.
        double signedCantA = seA*(heightReferenceA == heightReferenceC ? 1 : -1);
        double signedCantB = seB*(heightReferenceB == heightReferenceC ? 1 : -1);
        double distanceAB = Math.Abs(stationB - stationA);
        double distanceAC = Math.Abs(stationC - stationA);
        // For example, A = 0 m with cant 10, B = 10 m with cant 20, C = 15 m with cant 30 and
        // twistBase 3 give 30 - (10 + 1*(15-3)) = 8. cantBase is not used in this method.
        return seC - (signedCantA + (signedCantB - signedCantA)/distanceAB*(distanceAC - twistBase));
      }

      seA *= heightReferenceA == heightReferenceC ? 1 : -1;
      double distanceToC = Math.Abs(stationC - stationA);
      // Without B, the line is drawn from A to C itself. This reduces to (seC -
      // seA)*twistBase/|C-A|. It divides by zero when A and C coincide.
      return seC - (seA + (seC - seA)/distanceToC*(distanceToC - twistBase));
    }

    /// <summary>
    /// Calculates the non-reduced twist value at station B using height reference side A to B and the given cantBase as B-B distance.
    /// </summary>
    /// <param name="stationA">Measurement A.</param>
    /// <param name="seA">Superelevation at measurement A.</param>
    /// <param name="heightReferenceA">Height Reference side on measurement A.</param>
    /// <param name="stationB">Measurement B.</param>
    /// <param name="seB">Superelevation at measurement B.</param>
    /// <param name="heightReferenceB">Height Reference side on measurement B.</param>
    /// <param name="cantBase">CantBase in meters.</param>
    /// <param name="twistBase">Twist Base in meters.</param>
    /// <returns>Non-Reduced Twist value.</returns>
    public static double Calculate(double stationA, double seA, Side heightReferenceA, double stationB, double seB,
      Side heightReferenceB, double cantBase, double twistBase)
    {
      return Twist.Calculate(stationA, seA, heightReferenceA, double.NaN, double.NaN, Side.Unknown, stationB,
        seB, heightReferenceB, cantBase, twistBase);
    }

    /// <summary>
    /// Calculates the nonreduced twist value using height reference side A to B and the given cantBase (used as B-B distance).
    /// </summary>
    [Obsolete("S1123 DON'T KNOW WHY?")]
    public static double Calculate(double stationA, Side heightReferenceA, double cantA, double stationB,
      Side heightReferenceB, double cantB, double cantBase)
    {
      return Twist.Calculate(stationB - stationA, heightReferenceA, cantA, heightReferenceB, cantB,
        cantBase);
    }

    /// <summary>
    /// Calculates the nonreduced twist value using height reference side A to B and the given cantBase (used as B-B distance).
    /// </summary>
    [Obsolete("S1123 DON'T KNOW WHY?")]
    public static double Calculate(double deltaStation, Side heightReferenceA, double cantA, Side heightReferenceB,
      double cantB, double cantBase)
    {
      if (heightReferenceA == Side.Unknown)
        throw new ArgumentException(LocalizedStrings.GetString(29496));
      if (heightReferenceB == Side.Unknown)
        throw new ArgumentException(LocalizedStrings.GetString(29449));
      // Cant over cantBase is the sine of the inclination. It must lie within [-1, 1], otherwise
      // Asin returns NaN. A left height reference gives a positive angle.
      Angle angleA = Angle.FromRad(Math.Asin(cantA/cantBase)*(heightReferenceA == Side.Left ? 1 : -1));
      Angle angleB = Angle.FromRad(Math.Asin(cantB/cantBase)*(heightReferenceB == Side.Left ? 1 : -1));
      return Twist.Calculate(deltaStation, angleA, angleB, cantBase);
    }

    /// <summary>
    /// Calculates the nonreduced twist value associated with the second track measurement using the given cantBase (used as B-B distance) and the inclination values directly.
    /// </summary>
    [Obsolete("S1123 DON'T KNOW WHY?")]
    public static double Calculate(double stationA, Angle inclinationA, double stationB, Angle inclinationB,
      double cantBase)
    {
      return Twist.Calculate(stationB - stationA, inclinationA, inclinationB, cantBase);
    }

    /// <summary>
    /// Calculates the nonreduced twist value associated with the second track measurement using the given cantBase (used as B-B distance) and the inclination values directly.
    /// </summary>
    [Obsolete("S1123 DON'T KNOW WHY?")]
    public static double Calculate(double deltaStation, Angle inclinationA, Angle inclinationB, double cantBase)
    {
      // The result is always non-negative. A zero deltaStation gives infinity or NaN.
      return Math.Abs((Math.Sin(inclinationB.Rad) - Math.Sin(inclinationA.Rad))*cantBase/deltaStation);
    }

    /// <summary>
    /// Calculates the signed nonreduced twist between one point and measurement to the next measurements.
    /// </summary>
    public static double CalculateSigned(ITrackInfo current, ITrackInfo next)
    {
      if (current == null)
        throw new ArgumentNullException();
      if (next == null)
        throw new ArgumentNullException();
      Station globalStation = next.GlobalStation;
      double nextMeters = globalStation.GetSumInMeters();
      globalStation = current.GlobalStation;
      double stationDistance = nextMeters - globalStation.GetSumInMeters();
      // Next must lie more than 1 mm beyond current, which keeps the sign meaningful and avoids
      // division by zero.
      if (stationDistance <= 0.001)
        throw new ArithmeticException(string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(29466), stationDistance));
      return (next.GetSignedCant() - current.GetSignedCant())/stationDistance;
    }
  }
}
