/*
 * Base for the shaped steel input controls: it holds the name list, the selected standard name and
 * the control-wide input flag, and walks the control's logical tree to clear, flag or check every
 * combo box. The derived controls call SetIsInputComboBoxEvent once during setup and then
 * ClearAllComboBoxText; on each standard change they call ClearAllComboBoxIsInputComboBox, and
 * they use ComboBoxTextCheckAndAdd when collecting values. CheckComboBoxValue tells a caller
 * whether every box holds a number before GetSteelParameter parses them. Binding places the
 * control in a headed container whose header follows the standard name.
 */
using StandardContents.CreateContents;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using StandardContents.Data.ShapedSteel;

namespace StandardContents.UserControls.ShapedSteel
{
    /// <summary>
    /// 形鋼のUserControlの親クラス
    /// </summary>
    public class ShapedSteelUserControl : UserControl
    {
        /// <summary>
        /// Binding用のアイテムソース
        /// </summary>
        protected ObservableCollection<string> ItemSource { get; set; } = new();

        /// <summary>
        /// 形鋼名
        /// </summary>
        public string SteelMaterialName { get; protected set; }
        /// <summary>
        /// Selects this control's entries in ShapedSteelDataList and tags its InputedValues.
        /// </summary>
        public ShapedSteelType ShapedSteelType { get; protected set; }

        /// <summary>
        /// 規格名
        /// </summary>
        private static string _standardName;
        /// <summary>
        /// 規格名 アクセサー
        /// </summary>
        public string StandardName
        {
            // _standardName is static, so every instance of every derived control reads and writes
            // one shared value, while only the instance whose setter runs raises its own event.
            get => _standardName;
            protected set
            {
                _standardName = value;

                // Raised on every assignment, even when the name is unchanged.
                StandardChanged(new StandardChangedEventArgs()
                {
                    Standard = _standardName
                });
            }
        }
        /// <summary>
        /// 規格名変更時イベント
        /// </summary>
        public event StandardChangedEventHandler SteelStandardChanged;

        /// <summary>
        /// 入力されたフラグ
        /// </summary>
        protected bool IsInput { get; set; }

        /// <summary>
        /// Carries the newly set standard name to SteelStandardChanged handlers.
        /// </summary>
        public class StandardChangedEventArgs : EventArgs
        {
            public string Standard;
        }
        public delegate void StandardChangedEventHandler(object sender, StandardChangedEventArgs e);
        /// <summary>
        /// 規格名が変わった場合
        /// </summary>
        protected virtual void StandardChanged(StandardChangedEventArgs e)
        {
            // With no subscriber nothing is raised.
            SteelStandardChanged?.Invoke(this, e);
        }

        /// <summary>
        /// 全てのコンボボックスをクリアする
        /// 主にボタンクリック時に使用
        /// </summary>
        protected void ClearAllComboBoxText()
        {
            try
            {
                // 全プロパティにアクセスしコンボボックスだったらクリア
                ActionInAllProperty(this, (control) =>
                {
                    // CustomComboBox derives from ComboBox, so plain and custom combo boxes are
                    // both emptied.
                    if (control is ComboBox)
                    {
                        (control as ComboBox).Text = string.Empty;
                    }
                });
            }
            catch (Exception)
            {
                // 例外発生時、処理を終える
            }
        }
        /// <summary>
        /// 全てのコンボボックスの入力フラグをクリアする
        /// 主に形鋼名の切り替わり時に使用
        /// </summary>
        protected void ClearAllComboBoxIsInputComboBox()
        {
            try
            {
                // 全プロパティにアクセスしコンボボックスだったら入力フラグをクリア
                ActionInAllProperty(this, (control) =>
                {
                    // Only CustomComboBox carries the per-box flag; the control-wide IsInput is
                    // left as it is.
                    if (control is CustomComboBox)
                    {
                        (control as CustomComboBox).IsInputComboBox = false;
                    }
                });
            }
            catch (Exception)
            {
                // 例外発生時、処理を終える
            }
        }

        /// <summary>
        /// 入力コンボボックスのフラグをセットする
        /// </summary>
        protected void SetIsInputComboBoxEvent()
        {
            // Each call adds another set of the three handlers to every CustomComboBox found.
            try
            {
                // 全プロパティにアクセスしコンボボックスだったらイベント設定
                ActionInAllProperty(this, (control) =>
                {
                    if (control is CustomComboBox)
                    {
                        var cbox = (control as CustomComboBox);

                        // 入力したら入力フラグON
                        cbox.PreviewTextInput += (sender, e) =>
                        {
                            // Typing marks both the box and the whole control as user input.
                            IsInput = cbox.IsInputComboBox = true;
                        };

                        // 項目を選択したら入力フラグON
                        cbox.SelectionChanged += (sender, e) =>
                        {
                            IsInput = cbox.IsInputComboBox = true;
                        };

                        // ロスト時
                        cbox.PreviewLostKeyboardFocus += (sender, e) =>
                        {
                            // An empty box may lose focus without any check.
                            if (string.IsNullOrEmpty(cbox.Text))
                            {
                                return;
                            }

                            // 数値化できるか判定
                            if (double.TryParse(cbox.Text, out var val))
                            {
                                // A valid number is remembered so a later non-numeric entry can be
                                // reverted: with 12 remembered, text 12a turns back into 12, the
                                // box's input flag drops and the handled event keeps focus in the
                                // box; with nothing remembered the text becomes empty.
                                cbox.PreviousValue = val;
                            }
                            else
                            {
                                // 数値化できない場合は
                                cbox.Text = $"{cbox.PreviousValue}";

                                // もし入力値フラグが立ってたら消す
                                cbox.IsInputComboBox = false;
                                // フォーカス移動キャンセル
                                e.Handled = true;
                            }
                        };
                    }
                });
            }
            catch (Exception)
            {
                // 例外発生時、処理を終える
            }
        }
        /// <summary>
        /// ロジカルツリーの全要素を処理する
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        protected static void ActionInAllProperty(DependencyObject control, Action<DependencyObject> action)
        {
            try
            {
                // Pre-order walk: the node itself first, then each DependencyObject child, while
                // other children such as string content are skipped; an exception stops only the
                // current node's subtree, because each recursive call has its own catch and the
                // parent's loop goes on.
                action(control);
                // ロジカルツリーのカウントを実施
                foreach (var child in LogicalTreeHelper.GetChildren(control))
                {
                    // ロジカルツリー分実施
                    if (child is DependencyObject)
                    {
                        ActionInAllProperty(child as DependencyObject, action);
                    }
                }
            }
            catch (Exception)
            {
                // エラー発生時は何も処理しない
            }
        }

        /// <summary>
        /// コンボボックスの値を数値型に変換を試みて、入力値であればコレクションに追加する
        /// </summary>
        /// <param name="isInput"></param>
        /// <param name="value"></param>
        /// <param name="selectItemValue"></param>
        /// <param name="collection"></param>
        protected void ComboBoxTextCheckAndAdd(bool isInput, string value, double selectItemValue, Collection<double> collection)
        {
            // Text that does not parse as a number is ignored.
            if (double.TryParse(value, out var val))
            {
                // 入力コンボボックスフラグがONであり、かつ、リストに存在しない場合はコレクションに追加
                if (isInput &&
                    !collection.Contains(val) && selectItemValue != val)
                {
                    // Example: {100, 150} plus 120 is rebuilt as {100, 120, 150}; the same
                    // collection instance is cleared and refilled so controls bound to it see the
                    // new order.
                    var list = collection.ToList();
                    list.Add(val);
                    list.Sort();
                    collection.Clear();
                    list.ForEach(val =>
                    {
                        collection.Add(val);
                    });
                }
            }
        }

        /// <summary>
        /// 入力値をセット
        /// </summary>
        /// <param name="values"></param>
        public virtual void SetInputedValues(object values) { return; }
        /// <summary>
        /// 入力値を取得
        /// </summary>
        /// <returns></returns>
        public virtual InputedValues GetInputedValues() { return null; }
        /// <summary>
        /// 鋼材パラメータを取得
        /// </summary>
        /// <returns></returns>
        public virtual StandardContentsParameter GetSteelParameter() { return null; }
        /// <summary>
        /// 実行前チェック
        /// コンボボックスに数値が入っているか
        /// </summary>
        /// <returns></returns>
        public bool CheckComboBoxValue()
        {
            // Starts true and turns false at any CustomComboBox whose text, empty included, does
            // not parse as a number; plain ComboBoxes are not checked.
            bool existValue = true;

            try
            {
                // 全プロパティにアクセスしコンボボックスの値チェック
                ActionInAllProperty(this, (control) =>
                {
                    if (control is CustomComboBox)
                    {
                        var cbox = (control as CustomComboBox);
                        if (!double.TryParse(cbox.Text, out var val))
                        {
                            existValue = false;
                        }
                    }
                });
            }
            catch (Exception)
            {
                // An exception counts as a failed check.
                existValue = false;
            }

            return existValue;
        }

        public void Binding(HeaderedContentControl contorol)
        {
            // The header starts as the material name and becomes material - standard whenever
            // StandardName is set; each call subscribes another handler.
            contorol.Content = this;
            contorol.Header = SteelMaterialName ?? string.Empty;
            SteelStandardChanged += (sender, e) =>
            {
                contorol.Header = SteelMaterialName + " - " + e.Standard;
            };
        }

    }

    /// <summary>
    /// コンボボックスに作ったクラス
    /// 入力値チェックに必要な情報を追加
    /// </summary>
    public class CustomComboBox : ComboBox
    {
        /// <summary>
        /// データ入力かを判定
        /// </summary>
        public bool IsInputComboBox { get; set; }
        /// <summary>
        /// 1つ前の値
        /// </summary>
        public double? PreviousValue { get; set; }
    }

    /// <summary>
    /// 入力された値保存用クラス
    /// </summary>
    public class InputedValues
    {
        /// <summary>
        /// The steel type the saved list belongs to.
        /// </summary>
        public ShapedSteelType Type { get; protected set; }

        /// <summary>
        /// The derived control's items-source holder, the object its SetInputedValues accepts.
        /// </summary>
        public object InputedList { get; protected set; }

        public InputedValues(ShapedSteelType type, object list)
        {
            Type = type;
            InputedList = list;
        }
    }

}
