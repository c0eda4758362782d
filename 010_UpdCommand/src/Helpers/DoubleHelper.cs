using Const = UpdCommand.Utility.Const;

namespace UpdCommand.Helpers;

internal static class DoubleHelper
{
    /// <summary>
    /// 誤差を含めて、ゼロとして認識
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool IsZero(this double value)
    {
        // Inclusive tolerance of Const.EpsValue.
        return Math.Abs(value) <= Const.EpsValue;
    }

    /// <summary>
    /// 二つの値の同一性判定
    /// </summary>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <returns></returns>
    public static bool IsEqual(this double value1, double value2)
    {
        // Tolerant comparison, so it is not transitive. a≈b and b≈c do not imply a≈c.
        return (value1 - value2).IsZero();
    }

    /// <summary>
    /// value1の方が大きいか
    /// 以上を取る
    /// </summary>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <returns></returns>
    public static bool OrMore(this double value1, double value2)
    {
        return value1.IsEqual(value2) || value1 > value2;
    }

    /// <summary>
    /// value1のほうが小さいか
    /// 以下をとる
    /// </summary>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <returns></returns>
    public static bool OrLess(this double value1, double value2)
    {
        return value1.IsEqual(value2) || value1 < value2;
    }

    /// <summary>
    /// value1の方が大きいか
    /// </summary>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <returns></returns>
    public static bool More(this double value1, double value2)
    {
        // True only when value1 exceeds value2 by more than EpsValue.
        return !value1.OrLess(value2);
    }

    /// <summary>
    /// value1のほうが小さいか
    /// </summary>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <returns></returns>
    public static bool Less(this double value1, double value2)
    {
        return !value1.OrMore(value2);
    }

    public static double Division(this double bunsi, double bunbo)
    {
        // Returns 0 instead of infinity or NaN when the divisor is near zero.
        if (bunsi.IsZero() || bunbo.IsZero())
        {
            return 0;
        }
        else
        {
            return bunsi / bunbo;
        }
    }

    /// <summary>
    /// 2数の間の値になっているか
    /// </summary>
    /// <returns></returns>
    public static bool IsRange(this double value, double range1, double range2)
    {
        // Only values near zero are snapped. Other bounds are compared exactly, inclusive at both
        // ends, and either bound order works.
        var val1 = range1.IsZero() ? 0 : range1;
        var val2 = range2.IsZero() ? 0 : range2;
        var target = value.IsZero() ? 0 : value;

        //assending
        if (val1 <= target && target <= val2)
            return true;

        //desending
        if (val2 <= target && target <= val1)
            return true;

        return false;
    }

    /// <summary>
    /// %0.1を四捨五入する
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static int Round(this double value)
    {
        // Truncates toward zero, then adds 1 when the fraction is at least 0.5. For example, 2.5
        // gives 3 and 2.4 gives 2. For negatives the fraction is never ≥ 0.5, so -2.7 gives -2.
        var y = (int)value;
        if (value - y >= 0.5) { y++; }
        return y;
    }   

    private static double NormalizeLoopRange(double val, double min, double max)
    {
        // Maps into [min, max). A value within EpsValue of max wraps. With [0, 2π), 7 gives about
        // 0.717 and -1 gives about 5.283.
        if (min >= max || min.IsEqual(max))
            throw new ArgumentException("need min < max");
        if (val >= max || val.IsEqual(max))
            return min + ((val - min) % (max - min));
        if (val < min)
            return max - ((min - val) % (max - min));
        return val;
    }

    /// <param name="radian">ラジアン値</param>
    /// <returns>正規化されたラジアン値</returns>
    public static double NormalizeAngle(this double radian)
    {
        return NormalizeLoopRange(radian,0, 2*Math.PI);
    }

    public static double ToFloorValue(this double value)
    {
        // A value within EpsValue below an integer floors to that integer rather than one less.
        return Math.Floor(value + Const.EpsValue);
    }

    public static double ToTestVal(this double value)
    {
       return Math.Round(value,4);
    }

    /// <summary>
    /// [° -> ラジアン] に変換
    /// </summary>
    /// <param name="degree"></param>
    /// <returns></returns>
    public static double DegreesToRadians(this double degree)
    {
        return Math.PI * degree / 180.0;
    }
    /// <summary>
    /// [ラジアン -> °] に変換
    /// </summary>
    /// <param name="radian"></param>
    /// <returns></returns>
    public static double RadiansToDegrees(this double radian)
    {
        return radian * 180.0 / Math.PI;
    }
    /// <summary>
    /// ラジアンを「°」「分」「秒」に変換する
    /// </summary>
    /// <param name="radian"></param>
    /// <returns></returns>
    public static string RadiansToDegreesMinutes(this double radian, int dimadec)
    {
        // Total arc seconds, rounded. For example, 1 radian is 206265 seconds, which gives
        // 57d17'45".
        int sec = (int)Math.Round(radian * 360.0 * 60.0 * 60.0 / (2 * Math.PI));
        int sec1 = sec % 60;
        int min = (sec / 60) % 60;
        int deg = sec / 3600;

        switch (dimadec)
        {
            // {"0 - 0"}
            case 0:
                return deg.ToString() + "d";
            case 1:
            case 2:
                // {"0d00 - 0d00} - {"0d0'0 - 0d0'0"}
                return deg.ToString() + "d" + min.ToString() + "'";
            default:
                // {"0d00'00 - 0d0'0"}
                return deg.ToString() + "d" + min.ToString() + "'" + sec1.ToString() + "\"";
        }
    }

    /// <summary>
    /// [ラジアン -> グラード] に変換
    /// </summary>
    /// <param name="radian"></param>
    /// <returns></returns>
    public static double RadiansToGradians(this double radian, int dimadec)
    {
        // Degrees times 400/360, rounded to dimadec places. Math.Round throws when dimadec is
        // outside 0–15.
        return Math.Round(radian.RadiansToDegrees() * 400.0 / 360.0, dimadec);
    }
}
