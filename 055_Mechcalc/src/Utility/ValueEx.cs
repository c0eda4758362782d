/*
 * Wraps a double with a category that decides how ToString turns it into text. The constructor
 * splits the value's E12 scientific string into a mantissa (_eValue) and a decimal exponent
 * (_byteCount). Each formatting method rebuilds a scaled number from these two parts, truncates or
 * rounds it, and switches to exponent notation when the exponent is MaxByte or more, or negative.
 * Value itself is never changed, so formatting does not alter the stored number.
 */
using Mechcalc.Enum;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System;
using System.Globalization;

namespace Mechcalc.Utility
{
    /// <summary>
    /// 拡張値の幅指定
    /// </summary>
    /// プラン設計計算書P.121
    public class ValueEx
    {
        /// <summary>
        /// Exponent threshold at which formatting switches to exponent notation.
        /// </summary>
        private const int MaxByte = 12;
        /// <summary>
        /// Mantissa of Value in scientific form; for example, 12345.678 gives 1.2345678.
        /// </summary>
        private readonly double _eValue;
        /// <summary>
        /// Decimal exponent of Value; for example, 12345.678 gives 4 and 0.00012 gives -4.
        /// </summary>
        private readonly int _byteCount;

        /// <summary>元の値</summary>
        public double Value { get; private set; }

        /// <summary>値のカテゴリー</summary>
        public ValueCategory Category { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="realValue"></param>
        /// <param name="category"></param>
        public ValueEx(double realValue, ValueCategory category)
        {
            Value = realValue;
            Category = category;

            /* E12の文字列を取得し指数部と仮数部に分割する。

            C#ではtoStringで変換する際に、科学的指数表記で返却される場合、指数部が2桁固定となる。そのため1桁の指数部を返さない。   
            http://connect.microsoft.com/VisualStudio/feedback/details/773642/formatting-exponent-with-a-single-digit-e
            */
            string twelveString = Value.ToString("E12");
            // NaN and infinities format without an E, so both parts stay 0. Otherwise the text
            // before E is the mantissa and the text after it is the signed exponent.
            int eIndex = twelveString.IndexOf("E", StringComparison.CurrentCultureIgnoreCase);
            if (twelveString.Length == 0 || eIndex < 0)
            {
                _eValue = 0;
                _byteCount = 0;
                return;
            }

            // Parsing uses the current culture, the same culture ToString used, so the decimal
            // separator matches.
            if (!double.TryParse(twelveString.Substring(0, eIndex), out _eValue))
            {
                _eValue = 0;
            }
            if (!int.TryParse(twelveString.Substring(eIndex + 1), out _byteCount))
            {
                _byteCount = 0;
            }
        }

        /// <summary>
        /// 値のカテゴリによって文字列化方法を変える
        /// </summary>
        public override string ToString()
        {
            switch (Category)
            {
                case ValueCategory.I:
                    // 指定された桁を切り捨て、桁数が12を超えている場合は指数表記を使う。
                    // DecimalRoundを使うとRoundされるので注意
                    double tu1D = Math.Truncate(_eValue * Math.Pow(10, 5));
                    // This truncates the mantissa to five decimals, which keeps six significant
                    // digits. Trace for 12345.678: 1.2345678 × 10^5 truncates to 123456, and
                    // multiplying by 10^(4-5) gives 12345.6.
                    double mulS1 = Math.Pow(10, _byteCount - 5);
                    double result1 = tu1D * mulS1;
                    // Runtime Error回避
                    if (_byteCount >= MaxByte) return result1.ToString("0.00000E+0");
                    // A negative exponent is shown in exponent form; 0.0012345678 becomes
                    // "1.23456E-3".
                    if (_byteCount < 0) return result1.ToString("0.00000E0", CultureInfo.CurrentCulture);
                    return result1.ToString("0.#####");

                case ValueCategory.ScSt:
                    // Sc and St are rounded up, Area is truncated and Center is rounded to
                    // nearest, each through the same DecimalRound path with roundPoint 4.
                    return DecimalRound(4, RoundType.Up);

                case ValueCategory.Angle:
                    return MathEx.RoundAngle(Value).ToString(CultureInfo.InvariantCulture);

                case ValueCategory.Area:
                    return DecimalRound(4, RoundType.Down);

                case ValueCategory.Center:
                    return DecimalRound(4, RoundType.Round);

                case ValueCategory.Defline:
                    return DecimalRoundDefline(7);

                case ValueCategory.Scale:
                    return DecimalRoundDefline(5);

                case ValueCategory.SijiFM:
                    // Loads are formatted with 2 fixed decimals, and values below 0.01 are shown
                    // as zero.
                    return DecimalRoundSiji(3, RoundType.Round);

                default:
                    // documentationを参照すれば分かるように、RoundtripのE12が一番精度が実値に近いそうな。
                    // ちなみにIEEEの関係上E16がぎりぎりで正確に表せるかどうかの数値なのでE14を指定することが望ましいのかも。
                    // http://msdn.microsoft.com/ja-jp/library/dwhawy9k.aspx
                    return Value.ToString("R");
            }
        }

        /// <summary>
        /// 小数点以下を指定した桁数まで処理し文字列化して返す
        /// </summary>
        /// <remarks>
        /// EX value："0.0000400" -> "4.00E-005"を"0.0000400"に変換するイメージ
        /// 小数点以下を指定した桁数まで処理し文字列化して返す
        /// intの範囲を超える（または0）は無償値として返す
        /// </remarks>
        private string DecimalRound(int roundPoint, RoundType roundType)
        {
            // For a non-negative exponent, the value is rounded at `point` decimal places. For a
            // negative exponent, it is rounded to `point` decimals of the mantissa, which is
            // roundPoint significant digits.
            int point = roundPoint - 1;

            Func<double, double> func = value =>
            {
                switch (roundType)
                {
                    case RoundType.Round:
                        // Math.Round on a double rounds a midpoint to the even neighbour.
                        return Math.Round(value);
                    case RoundType.Up:
                        return Math.Ceiling(value);
                    case RoundType.Down:
                        return Math.Truncate(value);
                    default:
                        return 0;
                }
            };

            decimal result;
            if (_byteCount >= 0)
            {
                // Because _eValue × 10^_byteCount equals Value, this rounds Value × 10^point.
                // Trace for ScSt with 12.34567: 12345.67 rounds up to 12346, and × 10^-3 gives
                // 12.346.
                result = Convert.ToDecimal(func(_eValue * Math.Pow(10, _byteCount + point)) * Math.Pow(10, -point));
            }
            else
            {
                // Trace for ScSt with 0.0001234567: 1234.567 rounds up to 1235, and × 10^-7 gives
                // 0.0001235, shown below as "1.235E-4".
                result = Convert.ToDecimal(func(_eValue * Math.Pow(10, point)) * Math.Pow(10, _byteCount - point));
            }

            if (_byteCount >= MaxByte)
            {
                // 少数点以下を表現していないとRuntimeExceptionが発生
                result = Math.Truncate(result / 10000000) * 10000000;
                // Very large values drop everything below the 10^7 place before exponent
                // formatting.
                return result.ToString("0.00000E+0");
            }
            if (_byteCount + point + 1 >= MaxByte)
            {
                // With 12 or more digits in total, G12 limits the text to 12 significant digits.
                return result.ToString("G" + MaxByte);
            }
            if (_byteCount < 0)
            {
                // ゼロ有効桁を指定することで、小数点以下がゼロの場合でも"0"でなく"0.0000E0"になる
                string zero = "0." + new string('0', point) + "E0";
                return result.ToString(zero, CultureInfo.CurrentCulture);
            }
            return result.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Deflineを10ケタ制限に指数表示してた時の5.01E-011の0.000000000501にする処理(演算前の状態が必要1E-10)
        /// </summary>
        private string DecimalRoundDefline(int point)
        {
            var result = Convert.ToDecimal(Value);
            // intLength counts the characters before the decimal point, including any minus sign.
            // A value with no point uses its full length.
            int intLength = result.ToString(CultureInfo.CurrentCulture).IndexOf(".", StringComparison.CurrentCultureIgnoreCase);
            if(intLength < 0)
            {
                intLength = result.ToString(CultureInfo.CurrentCulture).Length;
            }
            // This keeps `point` characters of integer and fraction in total. With point 7, the
            // value 123.456789 has intLength 3, leaves 4 decimals and gives "123.4568".
            var fractionalLength = point - intLength;

            string value;
            if (fractionalLength == 0)
            {
                value = result.ToString("#");
            }
            else if (fractionalLength < 0)
            {
                // If the integer part already fills the limit, the fraction is dropped. Integer
                // parts of MaxByte or more characters switch to exponent form.
                value = (intLength < MaxByte) ? result.ToString("#") : result.ToString("0.00000E+0");
            }
            else
            {
                string insertValue = "0." + new string('#', fractionalLength);
                value = result.ToString(insertValue);
            }

            //Int32.MaxValueをこえていなければintへ変換
            int intVal;
            if (Int32.TryParse(value, out intVal))
            {
                //0.000*121みたいな数値へ変換したときに0にまるめられた場合は0.0を返す
                if (intVal == 0)
                {
                    // A small value that rounds to nothing, such as 5E-10 with point 7 (pattern
                    // "0.######"), gives "0" and is returned as "0.0".
                    value = "0.0";
                }
            }

            return value;
        }

        /// <summary>
        ///荷重条件の小数部の判定を行う
        /// </summary>
        private string DecimalRoundSiji(int roundPoint, RoundType roundType)
        {
            int point = roundPoint - 1;
            // 現在の値を切り捨ててもゼロで返す。
            string allZero = "F" + point;
            // Values whose exponent is below -point print as zero. With roundPoint 3, 0.004
            // (exponent -3) gives "0.00".
            if (_byteCount < -1d * point) return 0.ToString(allZero);

            // 非ゼロの部分の垢抜け処理
            string result = DecimalRound(roundPoint, roundType);
            // 小数点以下の桁数
            int prm = result.IndexOf(".");
            // This count runs from the point to the end of the text, with the point included, so
            // "12.3" counts 2 and is returned as is.
            int fractionalLength = prm > 0 ? result.Length - prm : 0;
            // 指定桁数まで小数点以下が存在しない場合はゼロ埋めで返す
            if (prm < 0 || fractionalLength < point) return Convert.ToDecimal(result).ToString(allZero);
            return result;
        }
    }
}
