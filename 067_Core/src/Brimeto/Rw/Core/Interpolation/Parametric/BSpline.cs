using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Interpolation.Parametric
{
  /// <summary>
  /// Cubic B-spline through a row of data points, with natural ends (no bending at either end).
  /// The parameter runs from 0 to 1 by chord length: data point i lies at knot i + 3 of the
  /// clamped knot vector [0, 0, 0, 0, t1, .., tn-2, 1, 1, 1, 1], which therefore holds six entries
  /// more than there are data points.
  /// </summary>
  public sealed class BSpline : IEquatable<BSpline>
  {
    private const int Degree = 3;
    private const int SamplesPerSpan = 8;

    private static readonly double[] GaussNodes = { -0.9061798459386640, -0.5384693101056831, 0.0, 0.5384693101056831, 0.9061798459386640 };
    private static readonly double[] GaussWeights = { 0.2369268850561891, 0.4786286704993665, 0.5688888888888889, 0.4786286704993665, 0.2369268850561891 };

    private double[] knots;
    private Point3D[] controlPoints;
    private double[] arcLengthTable;

    public BSpline(IEnumerable<Point3D> points)
    {
      Point3D[] data = points.ToArray();
      if (data.Length < 2)
        throw new ArgumentException("A B-spline needs at least two data points.", nameof(points));
      this.knots = CreateKnots(data);
      this.controlPoints = SolveControlPoints(data, this.knots);
    }

    private BSpline(double[] knots, Point3D[] controlPoints)
    {
      this.knots = knots;
      this.controlPoints = controlPoints;
    }

    /// <summary>
    /// The clamped knot vector, from 0 to 1.
    /// </summary>
    public double[] Knots => this.knots;

    public int NumDataPoints => this.controlPoints.Length - 2;

    /// <summary>
    /// The parameter of data point index.
    /// </summary>
    public double KnotValueForIndex(int index) => this.knots[index + Degree];

    /// <summary>
    /// The curve at data point index, that is the data point itself.
    /// </summary>
    public Point3D EvaluateAtIndex(int index) => this.EvaluateAtParametric(this.KnotValueForIndex(index));

    public Point3D EvaluateAtParametric(double parameter)
    {
      return DeBoor(this.knots, this.controlPoints, Degree, Clamp(parameter));
    }

    /// <summary>
    /// The curve at parameter and its unit tangent there.
    /// </summary>
    public Point3D EvaluateAtParametric(double parameter, out Vector3D direction)
    {
      double t = Clamp(parameter);
      direction = this.Derivative(t).Normalize();
      return DeBoor(this.knots, this.controlPoints, Degree, t);
    }

    /// <summary>
    /// As EvaluateAtParametric inside [0, 1]; outside, the curve is continued along the straight
    /// line of its end tangent (linear in the parameter).
    /// </summary>
    public Point3D ExtrapolateAtParametric(double parameter, out Vector3D direction)
    {
      if (parameter >= 0.0 && parameter <= 1.0)
        return this.EvaluateAtParametric(parameter, out direction);
      double end = parameter < 0.0 ? 0.0 : 1.0;
      Vector3D derivative = this.Derivative(end);
      direction = derivative.Normalize();
      return this.EvaluateAtParametric(end) + derivative * (parameter - end);
    }

    /// <summary>
    /// First derivative of the curve by the parameter.
    /// </summary>
    public Vector3D Derivative(double parameter)
    {
      double t = Clamp(parameter);
      Point3D[] q = new Point3D[this.controlPoints.Length - 1];
      for (int i = 0; i < q.Length; i++)
      {
        double span = this.knots[i + Degree + 1] - this.knots[i + 1];
        Vector3D d = span > 0 ? new Vector3D(this.controlPoints[i], this.controlPoints[i + 1]) * (Degree / span) : Vector3D.Zero;
        q[i] = new Point3D(d.X, d.Y, d.Z);
      }
      double[] derivativeKnots = new double[this.knots.Length - 2];
      Array.Copy(this.knots, 1, derivativeKnots, 0, derivativeKnots.Length);
      return (Vector3D) DeBoor(derivativeKnots, q, Degree - 1, t);
    }

    /// <summary>
    /// Arc length of the whole curve.
    /// </summary>
    public double Length() => this.ArcLength(1.0, false);

    /// <summary>
    /// Arc length of the curve seen in plan (X and Y only).
    /// </summary>
    public double Length2D() => this.ArcLength(1.0, true);

    /// <summary>
    /// Arc length of the curve from parameter 0 to parameter.
    /// </summary>
    public double LengthAtParametric(double parameter) => this.ArcLength(Clamp(parameter), false);

    /// <summary>
    /// The parameter at which the arc length from parameter 0 reaches length (clamped to the
    /// curve).
    /// </summary>
    public double ParametricAtLength(double length) => this.ParameterAtArcLength(length);

    /// <summary>
    /// The point at arc length station, where stations start..end span the whole curve.
    /// </summary>
    public Point3D EvaluateAtStation(double station, double start, double end)
    {
      double length = this.Length();
      double target = end.Equals(start) ? 0.0 : (station - start) / (end - start) * length;
      return this.EvaluateAtParametric(this.ParameterAtArcLength(target));
    }

    /// <summary>
    /// Turns the direction of the curve round; the same points are passed in reverse order.
    /// </summary>
    public void Reverse()
    {
      double[] reversedKnots = new double[this.knots.Length];
      for (int i = 0; i < reversedKnots.Length; i++)
        reversedKnots[i] = 1.0 - this.knots[this.knots.Length - 1 - i];
      this.knots = reversedKnots;
      this.controlPoints = this.controlPoints.Reverse().ToArray();
      this.arcLengthTable = null;
    }

    public BSpline Copy() => new BSpline((double[]) this.knots.Clone(), (Point3D[]) this.controlPoints.Clone());

    public bool Equals(BSpline other)
    {
      return other != null && this.knots.SequenceEqual(other.knots) && this.controlPoints.SequenceEqual(other.controlPoints);
    }

    public override bool Equals(object obj) => this.Equals(obj as BSpline);

    public override int GetHashCode()
    {
      int hash = 17;
      foreach (Point3D p in this.controlPoints)
        hash = (hash * 23) + p.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Counts, knots and control points, in machine byte order.
    /// </summary>
    public static byte[] ToBytes(BSpline spline)
    {
      int size = 8 + (8 * spline.knots.Length) + (24 * spline.controlPoints.Length);
      byte[] buffer = new byte[size];
      int offset = 0;
      WriteInt(buffer, ref offset, spline.knots.Length);
      WriteInt(buffer, ref offset, spline.controlPoints.Length);
      foreach (double k in spline.knots)
        WriteDouble(buffer, ref offset, k);
      foreach (Point3D p in spline.controlPoints)
      {
        WriteDouble(buffer, ref offset, p.X);
        WriteDouble(buffer, ref offset, p.Y);
        WriteDouble(buffer, ref offset, p.Z);
      }
      return buffer;
    }

    /// <summary>
    /// Reads what ToBytes wrote, from offset; returns the offset after it.
    /// </summary>
    public static int FromBytes(byte[] buffer, int offset, out BSpline spline)
    {
      int knotCount = BitConverter.ToInt32(buffer, offset);
      int controlCount = BitConverter.ToInt32(buffer, offset + 4);
      offset += 8;
      double[] knots = new double[knotCount];
      for (int i = 0; i < knotCount; i++, offset += 8)
        knots[i] = BitConverter.ToDouble(buffer, offset);
      Point3D[] control = new Point3D[controlCount];
      for (int i = 0; i < controlCount; i++, offset += 24)
        control[i] = new Point3D(BitConverter.ToDouble(buffer, offset), BitConverter.ToDouble(buffer, offset + 8), BitConverter.ToDouble(buffer, offset + 16));
      spline = new BSpline(knots, control);
      return offset;
    }

    private static void WriteInt(byte[] buffer, ref int offset, int value)
    {
      Array.Copy(BitConverter.GetBytes(value), 0, buffer, offset, 4);
      offset += 4;
    }

    private static void WriteDouble(byte[] buffer, ref int offset, double value)
    {
      Array.Copy(BitConverter.GetBytes(value), 0, buffer, offset, 8);
      offset += 8;
    }

    private static double Clamp(double t) => t < 0.0 ? 0.0 : (t > 1.0 ? 1.0 : t);

    /// <summary>
    /// Chord-length parameters of the data points, as a clamped cubic knot vector.
    /// </summary>
    private static double[] CreateKnots(Point3D[] data)
    {
      int n = data.Length;
      double[] chord = new double[n];
      for (int i = 1; i < n; i++)
        chord[i] = chord[i - 1] + Point3D.Distance(data[i - 1], data[i]);
      double total = chord[n - 1];
      double[] knots = new double[n + 6];
      for (int i = 0; i < n; i++)
        knots[i + Degree] = total > 0 ? chord[i] / total : (double) i / (n - 1);
      knots[Degree] = 0.0;
      knots[n + 2] = 1.0;
      for (int i = 0; i < Degree; i++)
      {
        knots[i] = 0.0;
        knots[n + 3 + i] = 1.0;
      }
      return knots;
    }

    /// <summary>
    /// Control points such that the curve passes through every data point and has no second
    /// derivative at either end. The system is tridiagonal and solved by the Thomas algorithm.
    /// </summary>
    private static Point3D[] SolveControlPoints(Point3D[] data, double[] knots)
    {
      int n = data.Length;
      int nc = n + 2;
      double[] a = new double[nc];
      double[] b = new double[nc];
      double[] c = new double[nc];
      Point3D[] d = new Point3D[nc];

      b[0] = 1.0;
      d[0] = data[0];

      double u4 = knots[4], u5 = knots[5];
      a[1] = 1.0 / u4;
      b[1] = -((1.0 / u4) + (1.0 / u5));
      c[1] = 1.0 / u5;
      d[1] = Point3D.Origin;

      double[] basis = new double[Degree + 1];
      for (int i = 1; i <= n - 2; i++)
      {
        int span = i + Degree;
        BasisFunctions(knots, span, knots[span], Degree, basis);
        // Nonzero at the knot itself: control points i, i + 1, i + 2 (basis[0..2]).
        a[i + 1] = basis[0];
        b[i + 1] = basis[1];
        c[i + 1] = basis[2];
        d[i + 1] = data[i];
      }

      double ea = 1.0 / (1.0 - knots[nc - 1]);
      double eb = 1.0 / (1.0 - knots[nc - 2]);
      a[nc - 2] = eb;
      b[nc - 2] = -(ea + eb);
      c[nc - 2] = ea;
      d[nc - 2] = Point3D.Origin;

      b[nc - 1] = 1.0;
      d[nc - 1] = data[n - 1];

      for (int i = 1; i < nc; i++)
      {
        double m = a[i] / b[i - 1];
        b[i] -= m * c[i - 1];
        d[i] = d[i] - (d[i - 1] * m);
      }
      Point3D[] x = new Point3D[nc];
      x[nc - 1] = d[nc - 1] / b[nc - 1];
      for (int i = nc - 2; i >= 0; i--)
        x[i] = (d[i] - (x[i + 1] * c[i])) / b[i];
      return x;
    }

    /// <summary>
    /// The degree + 1 nonzero basis functions N[span - degree .. span] at t (Cox-de Boor).
    /// </summary>
    private static void BasisFunctions(double[] knots, int span, double t, int degree, double[] n)
    {
      double[] left = new double[degree + 1];
      double[] right = new double[degree + 1];
      n[0] = 1.0;
      for (int j = 1; j <= degree; j++)
      {
        left[j] = t - knots[span + 1 - j];
        right[j] = knots[span + j] - t;
        double saved = 0.0;
        for (int r = 0; r < j; r++)
        {
          double denominator = right[r + 1] + left[j - r];
          double temp = denominator > 0 ? n[r] / denominator : 0.0;
          n[r] = saved + (right[r + 1] * temp);
          saved = left[j - r] * temp;
        }
        n[j] = saved;
      }
    }

    private static int FindSpan(double[] knots, int controlCount, int degree, double t)
    {
      if (t >= knots[controlCount])
        return controlCount - 1;
      int lo = degree;
      int hi = controlCount;
      while (hi - lo > 1)
      {
        int mid = (lo + hi) / 2;
        if (t < knots[mid])
          hi = mid;
        else
          lo = mid;
      }
      return lo;
    }

    private static Point3D DeBoor(double[] knots, Point3D[] control, int degree, double t)
    {
      int span = FindSpan(knots, control.Length, degree, t);
      double[] basis = new double[degree + 1];
      BasisFunctions(knots, span, t, degree, basis);
      double x = 0, y = 0, z = 0;
      for (int j = 0; j <= degree; j++)
      {
        Point3D p = control[span - degree + j];
        x += basis[j] * p.X;
        y += basis[j] * p.Y;
        z += basis[j] * p.Z;
      }
      return new Point3D(x, y, z);
    }

    private double Speed(double t, bool planOnly)
    {
      Vector3D d = this.Derivative(t);
      return planOnly ? Math.Sqrt((d.X * d.X) + (d.Y * d.Y)) : d.Length();
    }

    /// <summary>
    /// Arc length from 0 to parameter, by Gauss-Legendre quadrature over each knot span.
    /// </summary>
    private double ArcLength(double parameter, bool planOnly)
    {
      double total = 0.0;
      for (int k = Degree; k < this.controlPoints.Length; k++)
      {
        double a = this.knots[k];
        double b = Math.Min(this.knots[k + 1], parameter);
        if (b <= a)
          break;
        total += this.Integrate(a, b, planOnly);
      }
      return total;
    }

    private double Integrate(double a, double b, bool planOnly)
    {
      double half = (b - a) / 2.0;
      double mid = (a + b) / 2.0;
      double sum = 0.0;
      for (int i = 0; i < GaussNodes.Length; i++)
        sum += GaussWeights[i] * this.Speed(mid + (half * GaussNodes[i]), planOnly);
      return sum * half;
    }

    /// <summary>
    /// The parameter at which the arc length from 0 reaches length.
    /// </summary>
    private double ParameterAtArcLength(double length)
    {
      if (this.arcLengthTable == null)
      {
        int spans = this.controlPoints.Length - Degree;
        double[] table = new double[(spans * SamplesPerSpan) + 1];
        double[] parameters = this.SampleParameters();
        for (int i = 1; i < parameters.Length; i++)
          table[i] = table[i - 1] + this.Integrate(parameters[i - 1], parameters[i], false);
        this.arcLengthTable = table;
      }
      double[] ts = this.SampleParameters();
      double[] s = this.arcLengthTable;
      if (length <= 0)
        return 0.0;
      if (length >= s[s.Length - 1])
        return 1.0;
      int lo = 0, hi = s.Length - 1;
      while (hi - lo > 1)
      {
        int mid = (lo + hi) / 2;
        if (length < s[mid])
          hi = mid;
        else
          lo = mid;
      }
      // Newton steps on the arc length inside the sample interval.
      double t = ts[lo] + ((ts[hi] - ts[lo]) * (length - s[lo]) / (s[hi] - s[lo]));
      for (int i = 0; i < 20; i++)
      {
        double f = s[lo] + this.Integrate(ts[lo], t, false) - length;
        double speed = this.Speed(t, false);
        if (speed <= 0)
          break;
        double step = f / speed;
        t = Math.Min(Math.Max(t - step, ts[lo]), ts[hi]);
        if (Math.Abs(step) < 1e-15)
          break;
      }
      return t;
    }

    private double[] SampleParameters()
    {
      int spans = this.controlPoints.Length - Degree;
      double[] result = new double[(spans * SamplesPerSpan) + 1];
      for (int k = 0; k < spans; k++)
      {
        double a = this.knots[k + Degree];
        double b = this.knots[k + Degree + 1];
        for (int j = 0; j < SamplesPerSpan; j++)
          result[(k * SamplesPerSpan) + j] = a + ((b - a) * j / SamplesPerSpan);
      }
      result[result.Length - 1] = 1.0;
      return result;
    }

    /// <summary>
    /// Parameters that sample every knot span evenly, for searches along the curve.
    /// </summary>
    internal double[] GetSampleParameters() => this.SampleParameters();
  }
}
