namespace GARTEBEX.ViewModel.Helpers
{
    /// <summary>
    /// <see cref="SettingBase"/>の実装クラスです。<para/>
    /// 標準の設定をモデル化したクラスです。<para/>
    /// </summary>
    public class StandardSetting : SettingBase
    {

        #region コンストラクタ

        /// <summary>
        /// インスタンスを初期化します。<para/>
        /// </summary>
        public StandardSetting() : base()
        {
            // The empty title and null EarthworkItem are the starting state. The base constructor
            // has already set the tolerance defaults and Protected is true.
            Title = string.Empty;
            HighlightBoundary = false;
            EarthworkItem = null;
            IsSlope = false;
        }

        /// <summary>
        /// インスタンスを初期化を指定された<see cref="StandardSetting"/>の値をコピーします。<para/>
        /// </summary>
        /// <param name="src"><see cref="StandardSetting"/>。</param>
        public StandardSetting(StandardSetting src) : base(src)
        {
            // EarthworkItem is a class, so the copy shares the same item instance with src rather
            // than getting its own.
            Title = src.Title;
            HighlightBoundary = src.HighlightBoundary;
            EarthworkItem = src.EarthworkItem;
            IsSlope = src.IsSlope;
        }

        #endregion コンストラクタ



        #region プロパティー

        /// <summary>
        /// ポップアップ ウィンドウの先頭に表示される文字列です。<para/>
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// <see cref="EarthworkItem"/>です。<para/>
        /// </summary>
        public EarthworkItem EarthworkItem { get; set; }

        /// <summary>
        /// 傾斜における出来形誤差検査を行うかどうかです。<para/>
        /// trueのとき傾斜面において法線方向の出来形誤差検査を行います。<para/>
        /// </summary>
        public bool IsSlope { get; set; }

        /// <summary>
        /// 境界線を設計しているかどうかです。<para/>
        /// </summary>
        public bool HighlightBoundary { get; set; }

        #endregion プロパティー



        #region メソッド

        /// <summary>
        /// 指定された<see cref="StandardSetting"/>が、現在の<see cref="StandardSetting"/>と等価かどうかを判断します。<para/>
        /// </summary>
        /// <param name="setting"><see cref="StandardSetting"/>。</param>
        /// <returns>指定されたオブジェクトが現在のオブジェクトと等しい場合は true、それ以外の場合は false。</returns>
        public bool Equals(StandardSetting setting)
        {
            // ベースクラスで比較する
            if (!base.Equals(setting)) return false;

            // 比較していく
            if (!string.Equals(Title, setting.Title)) return false;
            // Items are matched by Name only. Two items with the same Name but different Worktype
            // or Type count as the same setting here. Two settings without an EarthworkItem are equal
            // here, and a setting with one differs from a setting without one.
            if (!ReferenceEquals(EarthworkItem, setting.EarthworkItem)
                && (ReferenceEquals(EarthworkItem, null) || ReferenceEquals(setting.EarthworkItem, null)
                    || !string.Equals(EarthworkItem.Name, setting.EarthworkItem.Name))) return false;
            // Title and item are checked before these flags, so a differing flag only matters once
            // those already match.
            if (IsSlope != setting.IsSlope) return false;
            if (HighlightBoundary != setting.HighlightBoundary) return false;

            return true;
        }

        #endregion メソッド
    }
}
