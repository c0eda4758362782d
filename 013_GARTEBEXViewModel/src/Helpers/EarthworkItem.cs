using System;

using GARTEBEX.ViewModel.Interfaces;

namespace GARTEBEX.ViewModel.Helpers
{
    /// <summary>
    /// <see cref="IEarthworkItem"/>の実装クラスです。<para/>
    /// </summary>
    public class EarthworkItem : IEarthworkItem
    {
        #region プロパティー

        /// <summary>
        /// この設定が隠されているかどうかです。<para/>
        /// 末端モード上では選択リストに表示されません。<para/>
        /// ユーザーは表示を変更できません。<para/>
        /// </summary>
        public bool Protected { get; set; }

        /// <summary>
        /// 作業道具です。<para/>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 作業の種類です。<para/>
        /// </summary>
        public string Worktype { get; set; }

        /// <summary>
        /// 作業道具の種類です。<para/>
        /// </summary>
        public string Type { get; set; }

        #endregion プロパティー



        #region メソッド

        /// <summary>
        /// この<see cref="EarthworkItem"/>を文字列に変換します。<para/>
        /// </summary>
        /// <returns>この<see cref="EarthworkItem"/>を表す文字列。</returns>
        public override string ToString() { return Name; }

        /// <summary>
        /// 指定された<see cref="EarthworkItem"/>が、現在の<see cref="EarthworkItem"/>と等価かどうかを判断します。<para/>
        /// </summary>
        /// <param name="earthwork"><see cref="EarthworkItem"/>。</param>
        /// <returns>指定されたオブジェクトが現在のオブジェクトと等しい場合は true、それ以外の場合は false。</returns>
        public bool Equals(EarthworkItem earthwork)
        {
            // 比較していく
            if (!string.Equals(Name, earthwork.Name)) return false;
            // Comparison is ordinal and case-sensitive. Two null names count as equal. Protected
            // is not compared, so items that differ only in visibility are equal.
            if (!string.Equals(Worktype, earthwork.Worktype)) return false;
            if (!string.Equals(Type, earthwork.Type)) return false;

            // Reached only when Name, Worktype and Type all match.
            return true;
        }

        #endregion メソッド
    }
}
