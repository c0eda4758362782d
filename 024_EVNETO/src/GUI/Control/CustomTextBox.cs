namespace EVNETO.GUI.Control
{
    using System.Windows.Forms;

    /// <summary>
    /// Enable管理付きカスタムテキストボックス
    /// TextがDisable時に自動的にクリアされるのが、Designerからできないため、クラスで実装
    /// </summary>
    public class CustomTextBox : TextBox
    {
        /// <summary>
        /// テキスト
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                // While disabled, writes are ignored and the text stays. This applies only through
                // this type, because "new" hides Text.
                if (base.Enabled)
                {
                    base.Text = value;
                }
            }
        }
    }
}
