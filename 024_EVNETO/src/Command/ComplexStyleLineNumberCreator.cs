/*
 * Turns the current state of a MultiDecoratedNumberCreator into StyleLineNumber values. Prefix,
 * start number, suffix and digit count come from the creator, the count-up step comes from the
 * constructor, and the other settings are copied from an optional source style. GetCurrentStyle
 * reads without advancing. NextAndGetStyle advances the creator first, so repeated calls yield
 * successive numbers.
 */
using EVNETO.Common.Number;
using EVNETO.ProjectObject;
using EVNETO.Command.Helper;

namespace EVNETO.Command
{
    /// <summary>
    /// 線番作成および加算を行うクラス
    /// </summary>
    public class ComplexStyleLineNumberCreator : StyleLineNumberCreator
    {
        /// <summary>
        /// Holds the running position; only NextAndGetStyle moves it.
        /// </summary>
        private readonly MultiDecoratedNumberCreator numberCreator;
        private readonly int countUp;

        /// <summary>
        /// When null, results start from a default StyleLineNumber instead of a copy.
        /// </summary>
        private StyleLineNumber _srcStyle;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="numberCreator">数値作成クラス</param>
        /// <param name="count">加算する値(-1or1のみ)</param>
        /// <param name="style">線番スタイル</param>
        public ComplexStyleLineNumberCreator(MultiDecoratedNumberCreator numberCreator,
                                             int count = 1,
                                             StyleLineNumber style = null)
        {
            this.numberCreator = numberCreator;
            this.countUp = count;
            this._srcStyle = style;
        }

        /// <summary>
        /// 初期化時点のパラメータで線番作成
        /// </summary>
        /// <returns></returns>
        public StyleLineNumber GetCurrentStyle()
        {
            StyleLineNumber result = new StyleLineNumber();

            if (_srcStyle != null)
                result = new StyleLineNumber(_srcStyle);
            
            result.Prefix = numberCreator.GetCurrentHeaderValue();
            result.StartNumber = numberCreator.GetCurrentNumber();
            result.Suffix = numberCreator.GetCurrentFooterValue();
            // Digits is the length of the current number text, so "007" gives 3.
            result.Digits = numberCreator.GetCurrentNumberValue().Length;

            result.Countup = countUp;
            // Position and Deployment are forced to 0 whatever the source style held.
            result.Position = 0;
            result.Deployment = 0;
            return result;
        }

        /// <summary>
        /// 加算値を反映させた線番作成
        /// </summary>
        /// <returns></returns>
        public StyleLineNumber NextAndGetStyle()
        {
            // 次を指定
            numberCreator.Next();
            // 線番作成
            return GetCurrentStyle();
        }
    }
}
