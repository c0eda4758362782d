using System;

namespace GARTEBEX.ViewModel.Helpers
{
    /// <summary>
    /// <see cref="IStandardSetting"/> <see cref="IToleranceSettings"/> パラメータを定義した抽象クラスです。<para/>
    /// </summary>
    public abstract class SettingBase
    {
        #region コンストラクタ

        /// <summary>
        /// インスタンスを初期化します。<para/>
        /// </summary>
        public SettingBase()
        {
            // 値の初期化
            Name = string.Empty;
            // Default band is -3 to +3 cm for the average error. The individual limits are both 4,
            // with no sign on MinimumTolerance.
            MaxAverageTolerance = 3;
            MinAverageTolerance = -3;
            MaximumTolerance = 4;
            MinimumTolerance = 4;
            // One required point per unit of area. ComputeMinRequiredDataCount then returns the
            // rounded-up area itself.
            MinRequiredDataCount = 1;
            // 0.2 allows 20 percent of points to be rejected. For example, 23 points give 4.
            MaxRejectableDataRatio = 0.2;
        }

        /// <summary>
        /// インスタンスを初期化しを指定された<see cref="SettingBase"/>の値をコピーします。<para/>
        /// </summary>
        /// <param name="src">値を参照する<see cref="SettingBase"/>。</param>
        public SettingBase(SettingBase src)
        {
            // Protected is not copied. The new instance keeps its initializer value of true
            // whatever src holds.
            Name = src.Name;
            MaxAverageTolerance = src.MaxAverageTolerance;
            MinAverageTolerance = src.MinAverageTolerance;
            MaximumTolerance = src.MaximumTolerance;
            MinimumTolerance = src.MinimumTolerance;
            MinRequiredDataCount = src.MinRequiredDataCount;
            MaxRejectableDataRatio = src.MaxRejectableDataRatio;
        }

        #endregion コンストラクタ



        #region プロパティー

        /// <summary>
        /// この設定が隠されているかどうかです。<para/>
        /// 末端モード上では選択リストに表示されません。<para/>
        /// ユーザーは表示を変更できません。<para/>
        /// </summary>
        public bool Protected { get; set; } = true;

        /// <summary>
        /// この設定の名称です。<para/>
        /// 必ず入力してください。<para/>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 最大平均出来形誤差です。<para/>
        /// X cm。<para/>
        /// </summary>
        public double MaxAverageTolerance { get; set; }

        /// <summary>
        /// 最小平均出来形誤差です。<para/>
        /// X cm。<para/>
        /// </summary>
        public double MinAverageTolerance { get; set; }

        /// <summary>
        /// 最大個別出来形誤差 (出来形管理) ・計測誤差限界値 (構造物) です。<para/>
        /// X cm。<para/>
        /// </summary>
        public double MaximumTolerance { get; set; }

        /// <summary>
        /// 最小出来形誤差 (出来形管理) ・出来形管理単位内平均値 (構造物) です。<para/>
        /// X cm。<para/>
        /// </summary>
        public double MinimumTolerance { get; set; }

        /// <summary>
        /// 出来形管理での計測密度不足箇所発見に使用する最小必要測定データ数です。<para/>
        /// ただし、計算後、小数点以下が存在する場合は切り捨てます。<para/>
        /// </summary>
        public int MinRequiredDataCount { get; set; }

        /// <summary>
        /// 個別出来形誤差超過判定での棄却可能なデータの割合です。<para/>
        /// ただし、計算後、小数点以下が存在する場合は切り捨てます。<para/>
        /// </summary>
        public double MaxRejectableDataRatio { get; set; }

        #endregion プロパティー



        #region メソッド

        /// <summary>
        /// 指定された<see cref="SettingBase"/>が、現在の<see cref="SettingBase"/>と等価かどうかを判断します。<para/>
        /// </summary>
        /// <param name="setting"><see cref="SettingBase"/>。</param>
        /// <returns>指定されたオブジェクトが現在のオブジェクトと等しい場合は true、それ以外の場合は false。</returns>
        protected bool Equals(SettingBase setting)
        {
            // 比較していく
            if (!string.Equals(Name, setting.Name)) return false;
            // Exact double equality. Values that went through arithmetic and differ only in the
            // last bit compare unequal. Protected is not part of the comparison.
            if (MaxAverageTolerance != setting.MaxAverageTolerance) return false;
            if (MinAverageTolerance != setting.MinAverageTolerance) return false;
            if (MaximumTolerance != setting.MaximumTolerance) return false;
            if (MinimumTolerance != setting.MinimumTolerance) return false;
            if (MinRequiredDataCount != setting.MinRequiredDataCount) return false;
            if (MaxRejectableDataRatio != setting.MaxRejectableDataRatio) return false;

            return true;
        }

        /// <summary>
        /// この<see cref="SettingBase"/>を文字列に変換します。<para/>
        /// </summary>
        /// <returns>
        /// この<see cref="SettingBase"/>を表す文字列。
        /// </returns>
        public override string ToString()
        {
            // 名前を返す
            return Name;
        }

        /// <summary>
        /// 対象範囲の全データ数から棄却可能なデータ数を算出します。<para/>
        /// ただし、計算後、小数点以下が存在する場合は切り捨てます。<para/>
        /// </summary>
        /// <param name="allDataCount">対象範囲内の全データ数。</param>
        /// <returns>棄却可能なデータ数</returns>
        public int ComputeRejectableCount(int allDataCount)
        {
            // Rounds down, so the count never exceeds the ratio. For example, 23 * 0.2 = 4.6 gives
            // 4, and 4 * 0.2 = 0.8 gives 0, so small sets allow no rejection.
            return (int)Math.Floor(allDataCount * MaxRejectableDataRatio);
        }

        /// <summary>
        /// 指定した面積から出来形管理での計測密度不足箇所発見に必要な最小必要測定データ数を算出します。<para/>
        /// ただし、計算後、小数点以下が存在する場合は切り上げます。<para/>
        /// </summary>
        /// <param name="area">面積。</param>
        /// <returns>必要なデータ数</returns>
        public int ComputeMinRequiredDataCount(double area)
        {
            // 切り上げして整数化
            return (int)Math.Ceiling(area * MinRequiredDataCount);
        }

        #endregion メソッド
    }
}
