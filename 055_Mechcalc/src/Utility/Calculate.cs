/*
 * Computes section properties of a shape made of EntityEx pieces by summing each piece's
 * contributions. CalcInertia runs first: area, first moments, centroid, then the centroidal
 * moments Ix, Iy and Ixy, the principal moments I1 and I2, and the principal axis angles.
 * SetFAngle must come after it, because it reads I1, I2, MainAngle2 and Center to compute If,
 * Ieff, the deflection angle, and the Sc and St extents. Ofs should be set before CalcInertia,
 * since the area sum and Center both use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.Geometry;
using Mechcalc.Dwg;
using Mechcalc.Enum;

namespace Mechcalc.Utility
{
    /// <summary>
    /// 断面性能計算クラス
    /// </summary>
    class Calculate
    {
        /// <summary>
        /// Pieces whose sums make up every section property; the list is held by reference, not
        /// copied.
        /// </summary>
        private readonly List<EntityEx> _entityList;

        /// <summary>
        /// Centroid without Ofs; the public Center adds Ofs on read.
        /// </summary>
        private Point3d _center;
        public ValueEx A { get; set; }

        private double Sx { get; set; }
        private double Sy { get; set; }

        /// <summary>
        /// 図心
        /// </summary>
        public Point3d Center => _center + Ofs;
        /// <summary>
        /// Offset passed to each piece's area calculation and added to the stored centroid by
        /// Center.
        /// </summary>
        public Vector3d Ofs { get; set; }

        /// <summary>
        /// X軸断面二次モーメント
        /// </summary>
        public ValueEx Ix { get; private set; }
        /// <summary>
        /// ｙ軸断面二次モーメント
        /// </summary>
        public ValueEx Iy { get; private set; }
        /// <summary>
        /// 断面相乗モーメント
        /// </summary>
        public double Ixy { get; private set; }

        /// <summary>
        /// 主軸1の断面二次モーメント
        /// </summary>
        public ValueEx I1 { get; private set; }
        /// <summary>
        /// 主軸2の断面二次モーメント
        /// </summary>
        public ValueEx I2 { get; private set; }
        /// <summary>
        /// f軸の断面二次モーメント
        /// </summary>
        public ValueEx If { get; private set; }
        /// <summary>
        /// 有効断面二次モーメント
        /// </summary>
        public ValueEx Ieff { get; private set; }
        /// <summary>
        /// 主軸1の角度
        /// </summary>
        public ValueEx MainAngle1 { get; private set; }
        /// <summary>
        /// 主軸2の角度
        /// </summary>
        public ValueEx MainAngle2 { get; private set; }
        /// <summary>
        /// f軸の角度
        /// </summary>
        public ValueEx FAngle { get; private set; }
        /// <summary>
        /// たわみの角度
        /// </summary>
        public ValueEx TawamiAngle { get; private set; }
        /// <summary>
        /// たわみ軸に直角方向のたわみ抵抗上線
        /// </summary>
        public ValueEx Sc { get; private set; }
        /// <summary>
        /// たわみ軸に並行な断面の外縁距離
        /// </summary>
        public ValueEx St { get; private set; }

        public Calculate(List<EntityEx> entityList)
        {
            _entityList = entityList;
        }

        /// <summary>
        /// 断面性能計算
        /// </summary>
        public void CalcInertia()
        {
            // Order matters: the centroid needs A, Sx and Sy, and the centroidal moments need the
            // centroid.
            CalcA();
            CalcSx();
            CalcSy();
            CalcCenter();
            CalcIy();
            CalcIx();
            CalcIxy();
            CalcI();
            CalcMainShaftAngle();
        }

        /// <summary>
        /// Stores the f-axis angle, then derives If, Ieff, the deflection angle and Sc/St from
        /// results that CalcInertia must already have set.
        /// </summary>
        public void SetFAngle(double angle)
        {
            FAngle = new ValueEx(MathEx.NormalizeAngle(angle), ValueCategory.Angle);
            CalcIf();
            CalcIeff();
            CalcTawamiAngle();
            CalcScSt();
        }

        public void DebugLog()
        {
            Logger.Log.Debug("------------------");
            Logger.Log.DebugFormat("A           ={0:R}", A.Value);
            Logger.Log.DebugFormat("Sx          ={0:R}", Sx);
            Logger.Log.DebugFormat("Sy          ={0:R}", Sy);
            Logger.Log.DebugFormat("図心        =({0:R}, {1:R})", Center.X, Center.Y);
            Logger.Log.DebugFormat("Ix          ={0:R}", Ix.Value);
            Logger.Log.DebugFormat("Iy          ={0:R}", Iy.Value);
            Logger.Log.DebugFormat("Ixy         ={0:R}", Ixy);
            Logger.Log.DebugFormat("I1          ={0:R}", I1.Value);
            Logger.Log.DebugFormat("I2          ={0:R}", I2.Value);
            Logger.Log.DebugFormat("If          ={0:R}", If.Value);
            Logger.Log.DebugFormat("Ieff        ={0:R}", Ieff.Value);
            Logger.Log.DebugFormat("主軸1の角度 ={0:R}", MainAngle1.Value);
            Logger.Log.DebugFormat("主軸2の角度 ={0:R}", MainAngle2.Value);
            Logger.Log.DebugFormat("Fの角度     ={0:R}", FAngle.Value);
            Logger.Log.DebugFormat("たわみの角度={0:R}", TawamiAngle.Value);
            Logger.Log.DebugFormat("Sc          ={0:R}", Sc.Value);
            Logger.Log.DebugFormat("St          ={0:R}", St.Value);
            Logger.Log.Debug("------------------");
        }

        /// <summary>
        /// 角f-1a(f軸とメインの角度)
        /// </summary>
        /// <returns></returns>
        public ValueEx GetFO1Angle()
        {
            // Angle from principal axis 1 to the f axis, normalized by MathEx.NormalizeHalfAngle.
            return new ValueEx(MathEx.NormalizeHalfAngle(FAngle.Value - MainAngle1.Value), ValueCategory.Angle);
        }
        
        /// <summary>
        /// 角1-oX
        /// </summary>
        /// <returns></returns>
        public ValueEx Get1OXAngle()
        {
            return new ValueEx(MathEx.NormalizeHalfAngle(MainAngle1.Value), ValueCategory.Angle);
        }

        /// <summary>
        /// 面積計算
        /// </summary>
        private void CalcA()
        {
            // Only this sum receives Ofs; the first and second moment sums are called without it.
            double v = _entityList.Sum(a => a.CalcA(Ofs));
            A = new ValueEx(v, ValueCategory.Area);
        }

        private void CalcSx()
        {
            Func<EntityEx, double> action = entity => entity.CalcSx();
            Sx = _entityList.Sum(action);
        }

        private void CalcSy()
        {
            Func<EntityEx, double> action = entity => entity.CalcSy();
            Sy = _entityList.Sum(action);
        }

        private void CalcCenter()
        {
            // Centroid x is Sy/A and y is Sx/A, so Sy acts as the sum of x·dA. If A is zero,
            // double division gives infinity or NaN rather than throwing.
            _center = new Point3d(Sy / A.Value, Sx / A.Value, 0);
        }

        private void CalcIy()
        {
            Func<EntityEx, double> action = entity => entity.CalcIyy();
            double yy = _entityList.Sum(action);
            // Parallel-axis shift from the reference axes to the centroid: Iy = Σ(about origin) −
            // x̄²·A.
            double sumIy = yy - Math.Pow(_center.X, 2) * A.Value;
            Iy = new ValueEx(sumIy, ValueCategory.I);
            Logger.Log.DebugFormat("yy={0:R}", yy);
        }

        private void CalcIx()
        {
            Func<EntityEx, double> action = entity => entity.CalcIxx();
            double xx = _entityList.Sum(action);
            double sumIx = xx - Math.Pow(_center.Y, 2) * A.Value;
            Ix = new ValueEx(sumIx, ValueCategory.I);
            Logger.Log.DebugFormat("xx={0:R}", xx);
        }

        private void CalcIxy()
        {
            Func<EntityEx, double> action = entity => entity.CalcIxy();
            double xy = _entityList.Sum(action);
            // Product of inertia moved to the centroid: Ixy = Σxy − x̄·ȳ·A.
            Ixy = xy - _center.X * _center.Y * A.Value;
            Logger.Log.DebugFormat("xy={0:R}", xy);
        }

        private void CalcI()
        {
            // Radius of Mohr's circle, giving I1 as the larger and I2 as the smaller principal
            // moment. Example: Ix=5, Iy=3, Ixy=0 gives r=1, so I1=5 and I2=3.
            double r = Math.Sqrt(Math.Pow((Ix.Value - Iy.Value) * 0.5, 2) + Ixy * Ixy);
            I1 = new ValueEx(((Ix.Value + Iy.Value) * 0.5) + r, ValueCategory.I);
            I2 = new ValueEx(((Ix.Value + Iy.Value) * 0.5) - r, ValueCategory.I);
        }

        /// <summary>
        /// 主軸角度計算
        /// </summary>
        private void CalcMainShaftAngle()
        {
            // When I2 already equals Iy, principal axis 1 is taken as the X axis (angle 0).
            // Otherwise the angle comes from atan2(I2 − Iy, Ixy). With Ix=5, Iy=3, Ixy=0, I2=3
            // equals Iy, so a1=0.
            double a1 = MathEx.NormalizeAngle(MathEx.Equal(I2,new ValueEx(Iy.Value, ValueCategory.I)) ? 0 : Math.Atan2(I2.Value - Iy.Value, Ixy));

            // An angle of exactly 270° is kept. Any angle from 90° up to, but not including, 270°
            // is turned by 180°. Both directions describe the same axis, so the result stays
            // consistent.
            if (!MathEx.Equal(a1, (270 * Math.PI) / 180))
            {
                if (MathEx.Equal(a1, (90 * Math.PI) / 180) ||
                    ((90 * Math.PI) / 180) < a1 && a1 < (270 * Math.PI) / 180)
                {
                    a1 = MathEx.NormalizeAngle(a1 + Math.PI);
                }
            }


            // Principal axis 2 is always a quarter turn counterclockwise from axis 1.
            double a2 = MathEx.NormalizeAngle(a1 + (Math.PI / 2));

            MainAngle1 = new ValueEx(a1, ValueCategory.Angle);
            MainAngle2 = new ValueEx(a2, ValueCategory.Angle);
        }

        /// <summary>
        /// Ifを計算
        /// </summary>
        private void CalcIf()
        {
            // θ is measured from principal axis 2. At θ=0 this gives If=I1; at θ=90° it gives
            // If=I2.
            double angle = FAngle.Value - MainAngle2.Value;
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            If = new ValueEx(I1.Value * cos * cos + I2.Value * sin * sin, ValueCategory.I);
        }

        /// <summary>
        /// Ieffを計算
        /// </summary>
        private void CalcIeff()
        {
            double angle = FAngle.Value - MainAngle2.Value;
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            // Combines the two principal moments by angle. At θ=0 the result is I1; at θ=90° it is
            // I2. If both I1 and I2 are zero, the result is NaN.
            Ieff = new ValueEx(Math.Sqrt((I1.Value * I1.Value * I2.Value * I2.Value) /
                (I2.Value * I2.Value * cos * cos + I1.Value * I1.Value * sin * sin)), ValueCategory.I);
        }

        /// <summary>
        /// たわみの角度を求める
        /// </summary>
        private void CalcTawamiAngle()
        {
            // The deflection direction comes from atan2(I1·tanθ, I2) and is then shifted back by
            // axis 2's angle. It equals the f angle only when I1 equals I2.
            double angle = FAngle.Value - MainAngle2.Value;
            //たわみの角度はラジアン
            double tawami = Math.Atan2(I1.Value * Math.Tan(angle), I2.Value) + MainAngle2.Value;
            //求めた角度が作用角に並行な時の対策
            double tmp = MathEx.NormalizeAngle(tawami - FAngle.Value);
            // atan2 can point the opposite way from the load. If the result lies more than 90° and
            // less than 270° from F, it is flipped 180° onto the same side as F.
            if (tmp > (Math.PI / 2) && tmp < ((3 * Math.PI) / 2))
            {
                tawami += Math.PI;
            }

            TawamiAngle = new ValueEx(MathEx.NormalizeAngle(tawami), ValueCategory.Angle);
        }

        private void CalcScSt()
        {
            var list = new List<Vector3d>();
            //たわみ線用のスナップ軸を作成
            foreach (var entity in _entityList)
            {
                list.AddRange(entity.GetScStCandidates(Center, TawamiAngle.Value));
            }

            //たわみ軸をｘ軸と一致させ、
            var mat = Matrix3d.Rotation(TawamiAngle.Value, new Vector3d(0, 0, 1), new Point3d(0, 0, 0));

            // Unit vector along the deflection direction, found by rotating X about Z through the
            // origin.
            var tawamiAxis = Vector3d.XAxis.TransformBy(mat);

            // Both extremes start at 0, so Sc and St are never negative. An empty candidate list
            // gives 0 for both.
            double min = 0;
            double max = 0;
            foreach (var vec in list)
            {
                double tmp = tawamiAxis.DotProduct(vec);
                min = Math.Min(min, tmp);
                max = Math.Max(max, tmp);
            }

            // Sc is the farthest projection on the negative side of the deflection axis. St is the
            // farthest on the positive side, measured from the candidates built around Center.
            Sc = new ValueEx(-min, ValueCategory.ScSt);
            St = new ValueEx(max, ValueCategory.ScSt);
        }
    }
}
