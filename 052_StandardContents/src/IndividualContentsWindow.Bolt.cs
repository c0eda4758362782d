namespace StandardContents {
    public partial class IndividualContentsWindow {
        /// <summary>
        /// ボルトデータ初期化: no bolt panel or bolt data exists, so the details stay empty and OK
        /// does nothing.
        /// </summary>
        private void InitBolt()
        {
            UnbineUserControl();
        }
    }
}
