/*
 * Gives one arc's signed share of a boundary's area and of the other integrals: each Calc method
 * evaluates an antiderivative at E, subtracts its value at S, and scales the result by Sign. CalcA
 * must run first, because it sets the offset center O and caches the sines and cosines that the
 * native calls reuse.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Mechcalc.Utility;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mechcalc.Dwg
{
  /// <summary>
  /// 円弧の補助クラス
  /// </summary>
  internal class ArcEx : CircleEx
  {
    [DllImport("CalcSettings.grx", EntryPoint = "ArcSx", CallingConvention = CallingConvention.Cdecl)]
    public static extern double ArcSx(double R, double ox, double oy, double th, double cos, double sin);

    [DllImport("CalcSettings.grx", EntryPoint = "ArcSy", CallingConvention = CallingConvention.Cdecl)]
    public static extern double ArcSy(double R, double ox, double oy, double th, double cos, double sin);

    [DllImport("CalcSettings.grx", EntryPoint = "ArcIxx", CallingConvention = CallingConvention.Cdecl)]
    public static extern double ArcIxx(double R, double ox, double oy, double th, double cos, double sin);

    [DllImport("CalcSettings.grx", EntryPoint = "ArcIyy", CallingConvention = CallingConvention.Cdecl)]
    public static extern double ArcIyy(double R, double ox, double oy, double th, double cos, double sin);

    [DllImport("CalcSettings.grx", EntryPoint = "ArcIxy", CallingConvention = CallingConvention.Cdecl)]
    public static extern double ArcIxy(double R, double ox, double oy, double th, double cos, double sin);

    /// <summary>
    /// Angles in radians; the constructor leaves E no less than S.
    /// </summary>
    private double S { get; set; }
    private double E { get; set; }
    private double CS { get; set; }
    private double CE { get; set; }
    private double SS { get; set; }
    private double SE { get; set; }

    public ArcEx(Arc arc, bool isReverse)
    {
      Sp = arc.StartPoint;
      Ep = arc.EndPoint;
      C = arc.Center;
      R = arc.Radius;
      S = arc.StartAngle;
      E = arc.EndAngle;

      // Moves the end past the start so the sweep runs counterclockwise across zero: S=6.109
      // (350°) and E=0.175 (10°) give E=6.458, a 20° sweep.
      if (E < S)
      {
        E = E + Math.PI * 2;
      }

      if (isReverse)
      {
        Reverse();
      }
    }

    public override double CalcA(Vector3d ofs)
    {
      O = C - ofs;

      CS = Math.Cos(S);
      CE = Math.Cos(E);
      SS = Math.Sin(S);
      SE = Math.Sin(E);

      Func<double, double, double, double> Intg = (th, cos, sin) =>
      {
        // Antiderivative of half of x·dy − y·dx along x=O.X+R·cos t, y=O.Y+R·sin t; for a full
        // circle with O=(0,0), S=0 and E=2π it gives π·R².
        return R * (-cos * O.Y + sin * O.X + R * th) / 2;
      };

      var area = Intg(E, CE, SE) - Intg(S, CS, SS);
      Logger.Log.DebugFormat("Arc area={0} * {1:F4} S={2:F4} E={3:F4}", Sign, area, S.RoundAngle(), E.RoundAngle());
      return Sign * area;
    }

    public override double CalcSx()
    {
      // Same end-minus-start pattern as CalcA, passing the cached cosine and sine for each angle.
      var v1 = ArcSx(R, O.X, O.Y, E, CE, SE);
      var v2 = ArcSx(R, O.X, O.Y, S, CS, SS);
      return Sign * (v1 - v2);
    }

    public override double CalcSy()
    {
      var v1 = ArcSy(R, O.X, O.Y, E, CE, SE);
      var v2 = ArcSy(R, O.X, O.Y, S, CS, SS);
      return Sign * (v1 - v2);
    }

    public override double CalcIxx()
    {
      var v1 = ArcIxx(R, O.X, O.Y, E, CE, SE);
      var v2 = ArcIxx(R, O.X, O.Y, S, CS, SS);
      return Sign * (v1 - v2);
    }

    public override double CalcIyy()
    {
      var v1 = ArcIyy(R, O.X, O.Y, E, CE, SE);
      var v2 = ArcIyy(R, O.X, O.Y, S, CS, SS);
      return Sign * (v1 - v2);
    }

    public override double CalcIxy()
    {
      var v1 = ArcIxy(R, O.X, O.Y, E, CE, SE);
      var v2 = ArcIxy(R, O.X, O.Y, S, CS, SS);
      return Sign * (v1 - v2);
    }

    /// <summary>
    /// 応力度Ｐの作用中心候補となる点の一覧を取得
    /// </summary>
    /// <param name="ofs">基準位置</param>
    /// <param name="ang">ねじれ角</param>
    /// <returns></returns>
    public override List<Vector3d> GetScStCandidates(Point3d ofs, double ang)
    {
      // Vector from ofs to the point on the circle at angle d, found by rotating an X-axis vector
      // of length R about Z.
      Func<double, Vector3d> vec = d =>
      {
        var mat = Matrix3d.Rotation(d, Vector3d.ZAxis, Point3d.Origin);
        var v = R * Vector3d.XAxis.TransformBy(mat);
        return C - ofs + v;
      };
      var vecs = new List<Vector3d>
      {
        vec(S), vec(E)
      };

      // Adds the point at angle d only when it falls strictly inside the sweep, so the endpoints
      // already listed are not repeated; with S=π/2, E=π and a normalized angle of 2.0 the point
      // is added, while 2.0+π lies past E and is skipped.
      Action<double> forward = d =>
      {
        d = d.NormalizeAngle();
        if (d < S)
        {
          d = d + Math.PI * 2;
        }
        if (d > S && d < E)
        {
          vecs.Add(vec(d));
        }
      };

      forward(ang);
      forward(ang + Math.PI);

      return vecs;
    }
  }
}
