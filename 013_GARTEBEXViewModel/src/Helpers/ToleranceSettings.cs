using GARTEBEX.ViewModel.Interfaces;

namespace GARTEBEX.ViewModel.Helpers
{
    /// <summary>
    /// <see cref="IToleranceSettings"/>の実装クラスです。<para/>
    /// </summary>
    public class ToleranceSettings : IToleranceSettings
    {
        #region プロパティー

        /// <summary>
        /// この設定が隠されているかどうかです。<para/>
        /// 末端モード上では選択リストに表示されません。<para/>
        /// ユーザーは表示を変更できません。<para/>
        /// </summary>
        public bool Protected { get; set; }

        /// <summary>
        /// この設定の名称です。<para/>
        /// 必ず入力してください。<para/>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// この設定に紐づいた<see cref="IEarthworkItem"/>です。<para/>
        /// </summary>
        public IEarthworkItem EarthworkItem { get; set; }

        /// <summary>
        /// 傾斜かどうかです。<para/>
        /// </summary>
        public bool IsSlope { get; set; }

        /// <summary>
        /// ポップアップ ウィンドウの先頭に表示される文字列です。<para/>
        /// </summary>
        public string Title { get; set; }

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
    }
}
