namespace EVNETO.GUI.Control
{
    using System.Windows.Forms;

    /// <summary>
    /// Enable管理付きラジオボタン
    /// チェックがDisable時に自動的クリアされるのが、Designerからできないため、クラスで実装
    /// 値を設定するときは、<see cref="CustomRadioButton.Checked"/>を使用すること
    /// </summary>
    public class CustomRadioButton : RadioButton
    {
        /// <summary>
        /// ラジオボタンの選択状態
        /// </summary>
        public new bool Checked
        {
            get { return base.Checked; }
            set
            {
                // While disabled, writes are ignored and the check state stays. This applies only
                // through this type, because "new" hides Checked.
                if (base.Enabled)
                {
                    base.Checked = value;
                }
            }
        }
    }
}
