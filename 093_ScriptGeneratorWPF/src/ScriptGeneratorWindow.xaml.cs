/*
 * Hosts a WPF window that builds command scripts for a CAD host from a three-part template and a
 * list of drawing files. The header, contents and footer editors form the template. It is saved
 * and loaded as a text file whose first line holds the line counts of the three sections. The
 * file-list tab collects .dwg paths by dialog or by drag-and-drop. Generation copies the header,
 * repeats the contents once per listed file with path placeholders replaced, and appends the
 * footer; the result can be saved or sent to the host's active document. The template editors also
 * carry ten numbered line marks, and exceptions are shown in a warning dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;
using Microsoft.Win32;

using System.Reflection;
using System.IO;

using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

using Convert = System.Convert;

namespace ScriptGeneratorWPF
{
    /// <summary>
    /// ScriptGeneratorWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ScriptGeneratorWindow : System.Windows.Window
    {
        /// <summary>
        /// ウィンドウタイトルの先頭
        /// </summary>
        private static string TitleBegin = "スクリプトジェネレータ";
        /// <summary>
        /// Filter strings for the open and save dialogs, in the 'label|pattern' form the file
        /// dialogs use: templates are .tscr, drawings .dwg and generated scripts .scr.
        /// </summary>
        private static string FiletrTemplate = "テンプレートファイル(*.tscr) | *.tscr";
        private static string FiletrDWG = "図面ファイル(*.dwg)|*.dwg";
        private static string FiletrScript = "スクリプトファイル(*.scr)|*.scr";

        /// <summary>
        /// Path of the template file in use. Empty means no file yet, which makes SaveTamplate and
        /// CheckSaveTamplate fall back to the save dialog.
        /// </summary>
        private string _TemplateName = "";

        /// <summary>
        /// Mark state per template editor. The constructor fills it only for the header, contents
        /// and footer editors whose line-number margin could be replaced. An editor with no entry
        /// here silently ignores set, jump and mark-menu updates.
        /// </summary>
        private Dictionary<TextEditor, EditorMarkContext> contexts =
            new Dictionary<TextEditor, EditorMarkContext>();

        /// <summary>
        /// Active rectangle-selection controller per editor. An entry exists while rectangle mode
        /// is on for that editor. It is removed when the same toggle ends it, whether the toggle
        /// comes from the Ctrl+K binding or from the context menu.
        /// </summary>
        private readonly Dictionary<TextEditor, RectangleSelectionDragController> rectControllers =
            new();

        /// <summary>
        /// List index and window-relative mouse position recorded when a file-list row is pressed.
        /// PreviewDrop and CheckPositionOnControl read them back to reorder the list. Because they
        /// are static, every instance of this window shares them.
        /// </summary>
        private static int? PickIndex = null;
        private static Point? PickPosition = null;

        //ヘッダのエディタ行数
        private static int HeaderLineCount = 1;
        //本体のエディタ行数
        private static int ContensLineCount = 1;
        //フッタのエディタ行数
        private static int FooterLineCount = 1;
        //スクリプトエディタ行数
        private static int ScriptLineCount = 1;

        /// <summary>
        /// Values are cast to int and compared with TabControl_Maintab.SelectedIndex, so their
        /// order must match the order of the tabs.
        /// </summary>
        private enum ScriptGeneratorTab//テープ用
        {
            Template,
            Filelist,
            Script
        }

        /// <summary>
        /// Values are positions of entries in the EditorMenu context menu, because
        /// ContextMenu_EditorMenu_Click casts the clicked item's index to this type. Positions not
        /// listed here fall to the default case and do nothing, as does -1 for a source outside the
        /// menu.
        /// </summary>
        private enum EditorMenuIndex//コンテキストメニュー
        {
            Undo = 3,
            Redo,
            Cut,
            Copy,
            Paste,
            Delete,
            SelectAll = 10,
            UseRectangleSelection = 12,
        }

        //スクリプトテキスト更新タグ
        private enum TextEditorTag
        {
            /// <summary>
            /// Tells GenerateScriptText how to treat its source editor: header and footer are
            /// copied once, and contents are repeated for each drawing file.
            /// </summary>
            haeder,
            contents,
            footer
        }

        /// <summary>
        /// コマンド
        /// </summary>
        public static readonly RoutedUICommand New = ApplicationCommands.New;
        public static readonly RoutedUICommand Open = ApplicationCommands.Open;
        public static readonly RoutedUICommand Save = ApplicationCommands.Save;
        public static readonly RoutedUICommand SaveAs = new RoutedUICommand("SaveAs(_A)", "SaveAs", typeof(ScriptGeneratorWindow));
        public static readonly RoutedUICommand Quit = new RoutedUICommand("Quit(_Q)", "Quit", typeof(ScriptGeneratorWindow));
        public static readonly RoutedUICommand AddDWG = new RoutedUICommand("AddDWG", "AddDWG", typeof(ScriptGeneratorWindow));
        public static readonly RoutedUICommand Generator = new RoutedUICommand("Generator", "Generator", typeof(ScriptGeneratorWindow));
        public static readonly RoutedUICommand Execute = new RoutedUICommand("Execute", "Execute", typeof(ScriptGeneratorWindow));
        /// <summary>
        /// Mark commands are owned by TextEditor and bound on each editor in InitCommandBindings,
        /// so Ctrl+Shift+digit and Ctrl+digit act only while focus is inside an editor. The digit
        /// in the name is the mark slot, which is passed on as an index.
        /// </summary>
        public static readonly RoutedUICommand Set0 = new RoutedUICommand("Set0", "Set0", typeof(TextEditor));
        public static readonly RoutedUICommand Set1 = new RoutedUICommand("Set1", "Set1", typeof(TextEditor));
        public static readonly RoutedUICommand Set2 = new RoutedUICommand("Set2", "Set2", typeof(TextEditor));
        public static readonly RoutedUICommand Set3 = new RoutedUICommand("Set3", "Set3", typeof(TextEditor));
        public static readonly RoutedUICommand Set4 = new RoutedUICommand("Set4", "Set4", typeof(TextEditor));
        public static readonly RoutedUICommand Set5 = new RoutedUICommand("Set5", "Set5", typeof(TextEditor));
        public static readonly RoutedUICommand Set6 = new RoutedUICommand("Set6", "Set6", typeof(TextEditor));
        public static readonly RoutedUICommand Set7 = new RoutedUICommand("Set7", "Set7", typeof(TextEditor));
        public static readonly RoutedUICommand Set8 = new RoutedUICommand("Set8", "Set8", typeof(TextEditor));
        public static readonly RoutedUICommand Set9 = new RoutedUICommand("Set9", "Set9", typeof(TextEditor));
        public static readonly RoutedUICommand Jump0 = new RoutedUICommand("Jump0", "Jump0", typeof(TextEditor));
        public static readonly RoutedUICommand Jump1 = new RoutedUICommand("Jump1", "Jump1", typeof(TextEditor));
        public static readonly RoutedUICommand Jump2 = new RoutedUICommand("Jump2", "Jump2", typeof(TextEditor));
        public static readonly RoutedUICommand Jump3 = new RoutedUICommand("Jump3", "Jump3", typeof(TextEditor));
        public static readonly RoutedUICommand Jump4 = new RoutedUICommand("Jump4", "Jump4", typeof(TextEditor));
        public static readonly RoutedUICommand Jump5 = new RoutedUICommand("Jump5", "Jump5", typeof(TextEditor));
        public static readonly RoutedUICommand Jump6 = new RoutedUICommand("Jump6", "Jump6", typeof(TextEditor));
        public static readonly RoutedUICommand Jump7 = new RoutedUICommand("Jump7", "Jump7", typeof(TextEditor));
        public static readonly RoutedUICommand Jump8 = new RoutedUICommand("Jump8", "Jump8", typeof(TextEditor));
        public static readonly RoutedUICommand Jump9 = new RoutedUICommand("Jump9", "Jump9", typeof(TextEditor));
        public static readonly RoutedUICommand RectSelect = new RoutedUICommand("RectSelect", "RectSelect", typeof(TextEditor));
        /// <summary>
        /// List commands are bound on ListBox_DWG itself, so Delete and Ctrl+Up/Down remove or
        /// reorder files only while the list has focus.
        /// </summary>
        public static readonly RoutedUICommand ListRemove = new RoutedUICommand("RemoveDWG", "RemoveDWG", typeof(ListBox));
        public static readonly RoutedUICommand ListMoveUp = new RoutedUICommand("Move Up", "Move Up", typeof(ListBox));
        public static readonly RoutedUICommand ListMoveDown = new RoutedUICommand("Move Down", "Move Down", typeof(ListBox));

        //ショートカットキーの割り当て
        static ScriptGeneratorWindow()
        {
            // The static constructor runs once before the first window is created, so each gesture
            // is added a single time to these shared command objects. New, Open and Save come from
            // ApplicationCommands, which already carry the standard Ctrl+N, Ctrl+O and Ctrl+S
            // gestures.
            SaveAs.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Control | ModifierKeys.Shift));
            Quit.InputGestures.Add(new KeyGesture(Key.Q, ModifierKeys.Control));
            AddDWG.InputGestures.Add(new KeyGesture(Key.O, ModifierKeys.Control | ModifierKeys.Shift));
            Generator.InputGestures.Add(new KeyGesture(Key.G, ModifierKeys.Control));
            Execute.InputGestures.Add(new KeyGesture(Key.E, ModifierKeys.Control));

            //マーク設定 ctrl+shift+数字 / マーク移動 ctrl+数字
            var digits = new[] { Key.D0, Key.D1, Key.D2, Key.D3, Key.D4, Key.D5, Key.D6, Key.D7, Key.D8, Key.D9 };
            var sets = new[] { Set0, Set1, Set2, Set3, Set4, Set5, Set6, Set7, Set8, Set9 };
            var jumps = new[] { Jump0, Jump1, Jump2, Jump3, Jump4, Jump5, Jump6, Jump7, Jump8, Jump9 };
            // Pairs each digit key with its slot. For example, Key.D3 gives Ctrl+Shift+3 to Set3
            // and Ctrl+3 to Jump3. Only the main-row digit keys are registered, not the numeric
            // keypad.
            for (int i = 0; i < digits.Length; i++)
            {
                sets[i].InputGestures.Add(new KeyGesture(digits[i], ModifierKeys.Control | ModifierKeys.Shift));
                jumps[i].InputGestures.Add(new KeyGesture(digits[i], ModifierKeys.Control));
            }

            RectSelect.InputGestures.Add(new KeyGesture(Key.K, ModifierKeys.Control));
            ListRemove.InputGestures.Add(new KeyGesture(Key.Delete, ModifierKeys.None));
            ListMoveUp.InputGestures.Add(new KeyGesture(Key.Up, ModifierKeys.Control));
            ListMoveDown.InputGestures.Add(new KeyGesture(Key.Down, ModifierKeys.Control));
        }

        /// <summary>
        /// Placeholders typed into the contents template and replaced per drawing in
        /// GenerateScriptText. For C:\a\b.dwg they become C:\a\b.dwg, C:\a\ (with a trailing
        /// backslash), b.dwg and b. [FILENAME] is not a substring of [FILENAME2], so the order of
        /// replacement cannot mix them up.
        /// </summary>
        private const string FULLPATH = "[FULLPATH]";
        private const string DIRECTORY = "[DIRPATH]";
        private const string FILENAME = "[FILENAME]";
        private const string FILENAME2 = "[FILENAME2]";

        /// <summary>
        /// Drawing paths in script order. Additions skip paths already present, and drag reordering
        /// finds rows with IndexOf on the path, which relies on that uniqueness.
        /// </summary>
        private ObservableCollection<string> _DwgListView;//ファイルリスト用リスト

        //テンプレートファイルの保存/読み込みエンコーディング
        public System.Text.Encoding encoding;

        /// <summary>
        /// Becomes true once OnClosed has run and is never reset afterwards.
        /// </summary>
        public bool IsClosed { get; private set; } //ウィンドウが閉じたか

        #region ウィンドウイベント
        /// <summary>
        /// Asks whether to save only when one of the three template editors is modified; the script
        /// editor's state is not considered. The window stays open, via e.Cancel, on a Cancel
        /// answer, on a save that fails or is dismissed inside CheckSaveTamplate, or on any
        /// exception here.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (TextEditor_Header.IsModified || TextEditor_Contents.IsModified || TextEditor_Footer.IsModified)
                {
                    if (CheckSaveTamplate() == MessageBoxResult.Cancel)//編集中テンプレートの保存確認
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                base.OnClosing(e);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                e.Cancel = true;
            }
        }

        //画面を閉じた
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            IsClosed = true;
        }
        #endregion

        //ウィンドウタイトルを設定
        private void setWindowTitle(bool isNewTemplate)
        {
            // A new template shows only the base text. Otherwise the file name without folder and
            // extension is appended, so TemplateName C:\t\plot.tscr shows as 'スクリプトジェネレータ - plot'.
            this.Title = (isNewTemplate ? TitleBegin : string.Format("{0} - {1}", TitleBegin, Path.GetFileNameWithoutExtension(TemplateName)));
        }

        #region プロパティ
        /// <summary>
        /// ファイルリスト用テーブル
        /// </summary>
        public ObservableCollection<string> DwgListView
        {
            get => _DwgListView;
            // The setter replaces the stored collection but does not rebind the list box or move
            // the CollectionChanged subscription. DwgListSort does both itself after assigning.
            set => _DwgListView = _DwgListView != value ? value : _DwgListView;
        }
        #endregion

        #region テンプレートエディタ プロパティ
        /// <summary>
        /// TextEditor ヘッダテキスト
        /// </summary>
        private string HeaderText
        {
            get => TextEditor_Header.Text;
            set => TextEditor_Header.Text = value;
        }

        /// <summary>
        /// TextEditor 本体テキスト
        /// </summary>
        private string ContentsText
        {
            get => TextEditor_Contents.Text;
            set => TextEditor_Contents.Text = value;
        }

        /// <summary>
        /// TextEditor フッタテキスト
        /// </summary>
        private string FooterText
        {
            get => TextEditor_Footer.Text;
            set => TextEditor_Footer.Text = value;
        }

        /// <summary>
        /// テンプレートファイルのファイル名
        /// </summary>
        public string TemplateName
        {
            get => _TemplateName;
            // Values containing '.scr' are dropped without raising TemplateNameChanged, so saving
            // a generated script through UseSaveDialog leaves the template name as it was. The
            // test is a substring match on the whole path, so a folder name containing '.scr' also
            // blocks the update, while '.tscr' does not match. Every other value, including the
            // empty string, is stored and announced.
            set
            {
                //スクリプトファイル名は設定しない
                if (value.Contains(".scr"))
                    return;
                _TemplateName = value;
                var ev = new TemplateNameEventArgs();
                ev.Name = _TemplateName;
                NameChanged(ev);
            }

        }
        #endregion

        #region イベント
        /// <summary>
        /// ScriptGeneratorを閉じた時発生
        /// </summary>
        public event ScriptGeneratorEventHandler? ScriptGeneratorHided;
        public class ScriptGeneratorEventArgs : EventArgs { };
        public delegate void ScriptGeneratorEventHandler(object sender, ScriptGeneratorEventArgs e);

        protected virtual void Hided(ScriptGeneratorEventArgs e)
        {
            ScriptGeneratorHided?.Invoke(this, e);
        }

        /// <summary>
        /// ScriptGeneratorのXボタンをクリックした時発生
        /// </summary>
        public event ScriptGeneratorEventHandler? ScriptGeneratorQuited;
        /// <summary>
        /// Raised by the Ctrl+Q command in Executed. The window does not close itself on that path,
        /// so the reaction is left to subscribers. The Quit menu item calls Close instead.
        /// </summary>
        protected virtual void Quited(ScriptGeneratorEventArgs e)
        {
            ScriptGeneratorQuited?.Invoke(this, e);
        }
        /// <summary>
        /// テンプレートエデタのファイル名を返す
        /// </summary>
        public event TemplateNameEventHandler? TemplateNameChanged;
        public class TemplateNameEventArgs : EventArgs { public string? Name; }
        public delegate void TemplateNameEventHandler(object sender, TemplateNameEventArgs e);
        /// <summary>
        /// Called from the TemplateName setter after the new name is stored, so handlers that read
        /// TemplateName see the updated value.
        /// </summary>
        protected virtual void NameChanged(TemplateNameEventArgs e)
        {
            TemplateNameChanged?.Invoke(this, e);
        }

        #endregion

        #region 初期化

        /// <summary>
        /// InitializeComponent must run first because every later step uses named controls. All
        /// four editors get display options, highlighting, mouse and document handlers, and command
        /// bindings. Only the header, contents and footer editors receive mark margins and
        /// contexts, so the script editor's mark commands change nothing.
        /// </summary>
        public ScriptGeneratorWindow()
        {
            InitializeComponent();

            // The handler runs only on changes, so it does not set the menu state for the initial
            // empty list.
            DwgListView = new ObservableCollection<string>();
            DwgListView.CollectionChanged += DwgListView_CollectionChanged;
            ListBox_DWG.ItemsSource = DwgListView;

            _DwgListView = DwgListView;
            var editores = new[] { TextEditor_Header, TextEditor_Contents, TextEditor_Footer, TextEditor_Script };

            //テキストエディタ表示設定
            SetTextEditorOptions(editores);
            //スクリプトエディタのシンタックス設定
            SetScriptSyntax(editores);
            //クリックイベント取得
            SetTextAreaEvents_PreviewMouseLeftButtonUp(editores);
            SetDocumentEvents_PropertyChanged(editores);
            //コマンドイベント　ctrl+N等を設定
            InitCommandBindings();

            // Shift-JIS is taken straight from the code-page provider, so the provider need not be
            // registered globally. The same encoding reads and writes templates and writes
            // generated scripts.
            System.Text.EncodingProvider ep = System.Text.CodePagesEncodingProvider.Instance;
            encoding = ep.GetEncoding("shift-jis");

            //各エディタのマーク行設定
            foreach (var editor in new[] { TextEditor_Header, TextEditor_Contents, TextEditor_Footer })
            {
                // AttachMarkableMargin returns null for an editor without a line-number margin,
                // and such an editor gets no mark context.
                var markable = AttachMarkableMargin(editor);
                if (markable != null)
                {
                    contexts[editor] = new EditorMarkContext(markable);
                }
            }
        }


        #endregion

        #region テーブルイベント
        //リスト要素数更新時イベント
        private void DwgListView_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Remove and Clear need at least one file, and moving needs at least two. The
            // main-menu items and the ListBoxMenu resource entries are updated together so both
            // agree. For example, adding the second file gives count 2 and enables all four.
            int count = DwgListView.Count;
            Menuitem_RemoveDWG.IsEnabled = count > 0;
            Menuitem_Clear.IsEnabled = count > 0;
            Menuitem_MoveUp.IsEnabled = count > 1;
            Menuitem_MoveDown.IsEnabled = count > 1;

            //ファイルリストコンテキストメニューを更新
            SetResourceContextMenuItemEnabled("ListBoxMenu", "CMenuItem_RemoveDWG", count > 0);
            SetResourceContextMenuItemEnabled("ListBoxMenu", "CMenuItem_Clear", count > 0);
            SetResourceContextMenuItemEnabled("ListBoxMenu", "CMenuItem_MoveUP", count > 1);
            SetResourceContextMenuItemEnabled("ListBoxMenu", "CMenuItem_MoveDown", count > 1);
        }
        #endregion

        #region メニューイベント
        /// <summary>
        /// メニュー - 新規作成
        /// </summary>
        private void Menuitem_New_Click(object sender, RoutedEventArgs e)
        {
            // Besides starting a new template, the menu path empties the file list and the
            // generated script. These stay cleared even if the save prompt inside NewTemplate is
            // then cancelled.
            DwgListView.Clear();
            TextEditor_Script.Clear();
            NewTemplate();
        }

        /// <summary>
        /// メニュー - テンプレートファイル開く
        /// </summary>
        private void Menuitem_Open_Click(object sender, RoutedEventArgs e)
        {
            OpenTemplate();
        }

        /// <summary>
        /// メニュー - テンプレートファイル保存
        /// </summary>
        private void Menuitem_Save_Click(object sender, RoutedEventArgs e)
        {
            // Clearing IsModified after a successful save stops OnClosing, NewTemplate and
            // OpenTemplate from prompting again for the same edits. A failed or cancelled save
            // leaves the flags set.
            if (SaveTamplate(false))
            {
                TextEditor_Header.IsModified = false;
                TextEditor_Contents.IsModified = false;
                TextEditor_Footer.IsModified = false;
            }
        }

        /// <summary>
        /// メニュー - テンプレートファイル名前を付けて保存
        /// </summary>
        private void Menuitem_SaveAs_Click(object sender, RoutedEventArgs e)
        {
            // Always shows the save dialog. The modified flags are reset only when a file was
            // actually written.
            if (SaveTamplate(true))
            {
                TextEditor_Header.IsModified = false;
                TextEditor_Contents.IsModified = false;
                TextEditor_Footer.IsModified = false;
            }
        }

        /// <summary>
        /// メニュー - 閉じる
        /// </summary>
        private void Menuitem_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// メニュー - 終了
        /// </summary>
        private void Menuitem_Quit_Click(object sender, RoutedEventArgs e)
        {
            // Closes directly, so OnClosing's save prompt applies. The Ctrl+Q command only raises
            // ScriptGeneratorQuited.
            Close();
        }

        /// <summary>
        /// メニュー - 図面を追加
        /// </summary>
        private void Menuitem_AddDWG_Click(object sender, RoutedEventArgs e)
        {
            DwgListAddDwg();
        }
        /// <summary>
        /// メニュー - 図面を上に移動
        /// </summary>
        private void Menuitem_MoveUp_Click(object sender, RoutedEventArgs e)
        {
            DwgListMoveUp();
        }
        /// <summary>
        /// メニュー - 図面を下に移動
        /// </summary>
        private void Menuitem_MoveDown_Click(object sender, RoutedEventArgs e)
        {
            DwgListMoveDown();
        }
        /// <summary>
        /// メニュー - 図面を削除
        /// </summary>
        private void Menuitem_RemoveDWG_Click(object sender, RoutedEventArgs e)
        {
            DwgListRemoveDwg();
        }
        /// <summary>
        /// メニュー - リストを整列
        /// </summary>
        private void Menuitem_Sort_Click(object sender, RoutedEventArgs e)
        {
            DwgListSort();
        }
        /// <summary>
        /// メニュー - 図面リストを初期化
        /// </summary>
        private void Menuitem_Clear_Click(object sender, RoutedEventArgs e)
        {
            DwgListClear();
        }

        /// <summary>
        /// メニュー - フルパス挿入
        /// </summary>
        private void Menuitem_FullPath_Click(object sender, RoutedEventArgs e)
        {
            // Placeholders always go into the contents editor at its caret, whichever editor has
            // focus, and only while the Template tab is showing (see InsertText).
            InsertText(TextEditor_Contents, FULLPATH);
        }

        /// <summary>
        /// メニュー - ディレクトリパス挿入
        /// </summary>
        private void Menuitem_Directory_Click(object sender, RoutedEventArgs e)
        {
            InsertText(TextEditor_Contents, DIRECTORY);
        }

        /// <summary>
        /// メニュー - ファイル名挿入
        /// </summary>
        private void Menuitem_FileName_Click(object sender, RoutedEventArgs e)
        {
            InsertText(TextEditor_Contents, FILENAME);
        }

        /// <summary>
        /// メニュー - 拡張子なしファイル名挿入
        /// </summary>
        private void Menuitem_FileName_NoExt_Click(object sender, RoutedEventArgs e)
        {
            InsertText(TextEditor_Contents, FILENAME2);
        }

        /// <summary>
        /// メニュー - スクリプトを生成
        /// </summary>
        private void Menuitem_Generator_Click(object sender, RoutedEventArgs e)
        {
            GenerateScript();
        }

        /// <summary>
        /// メニュー - スクリプトを実行
        /// </summary>
        private void Menuitem_Execute_Click(object sender, RoutedEventArgs e)
        {
            ExecuteScript();
        }

        /// <summary>
        /// メニュー - スクリプトを保存
        /// </summary>
        private void Menuitem_SaveScript_Click(object sender, RoutedEventArgs e)
        {
            // Writes the generated script with the shared encoding. UseSaveDialog also assigns the
            // path to TemplateName, which the setter ignores for .scr paths, and then refreshes
            // the title from the unchanged template name.
            UseSaveDialog(TextEditor_Script, FiletrScript);
        }

        //マーク行番号参照メニュー
        private void CMenuItem_JumpMark_Click(object sender, RoutedEventArgs e)
        {
            // The sender is taken as the submenu whose Items contain the clicked entry (e.Source),
            // so the entry's position among its siblings is the mark slot, 0 to 9. GetTextEditor
            // climbs from the entry to the context menu to find the editor it was opened on.
            if (sender is MenuItem sel)
            {
                JumpLineNumber(GetTextEditor(e.Source), sel.Items.IndexOf(e.Source));
            }
        }

        //マーク行番号設定メニュー
        private void CMenuItem_SetMark_Click(object sender, RoutedEventArgs e)
        {
            if (sender is MenuItem sel)
            {
                // Uses the same slot lookup as the jump menu and toggles that mark at the caret's
                // current line.
                SetLineNumber(GetTextEditor(e.Source), sel.Items.IndexOf(e.Source));
            }
        }

        //エディタ内操作等コンテキストメニュー
        private void ContextMenu_EditorMenu_Click(object sender, RoutedEventArgs e)
        {
            // One handler serves every entry of the shared editor context menu. The clicked item's
            // index is cast to EditorMenuIndex, and the target editor is the menu's placement
            // target. If no editor is found, the null-conditional calls skip the text operations.
            if (!(sender is ContextMenu menu)) return;

            var editor = GetTextEditor(e.Source);
            var idx = (EditorMenuIndex)menu.Items.IndexOf(e.Source);

            switch (idx)
            {
                case EditorMenuIndex.Undo:
                    editor?.Undo();
                    break;

                case EditorMenuIndex.Redo:
                    editor?.Redo();
                    break;

                case EditorMenuIndex.Cut:
                    editor?.Cut();
                    break;

                case EditorMenuIndex.Copy:
                    editor?.Copy();
                    break;

                case EditorMenuIndex.Paste:
                    editor?.Paste();
                    break;

                case EditorMenuIndex.Delete:
                    editor?.Delete();
                    break;

                case EditorMenuIndex.SelectAll:
                    editor?.SelectAll();
                    break;

                case EditorMenuIndex.UseRectangleSelection:
                    // Rectangle selection toggles per editor. An active controller is ended and
                    // forgotten. Otherwise a new controller is begun on the editor's TextArea and
                    // stored, so the next toggle from here or from Ctrl+K can end it.
                    if (rectControllers.TryGetValue(editor, out var existing) && existing.IsActive)
                    {
                        existing.End();
                        rectControllers.Remove(editor);
                    }
                    else
                    {
                        var ctrl = new RectangleSelectionDragController(editor.TextArea);
                        ctrl.Begin();
                        rectControllers[editor] = ctrl;
                    }
                    break;

                default:
                    break;
            }
        }

        //エディタが選択された時イベント
        private void TextEditor_Header_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The EditorMenu resource is shared by all editors, so each time it opens, its enabled
            // states and mark labels are recomputed for the editor about to show it.
            SetEditorMenuEnabled((TextEditor)e.Source);
            SetMarkMenu((TextEditor)e.Source);
        }
        private void TextEditor_Contents_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            SetEditorMenuEnabled((TextEditor)e.Source);
            SetMarkMenu((TextEditor)e.Source);
        }
        private void TextEditor_Footer_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            SetEditorMenuEnabled((TextEditor)e.Source);
            SetMarkMenu((TextEditor)e.Source);
        }
        /// <summary>
        /// For the script editor, SetMarkMenu finds no mark context and leaves the mark submenus as
        /// the last template editor set them.
        /// </summary>
        private void TextEditor_Script_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            SetEditorMenuEnabled((TextEditor)e.Source);
            SetMarkMenu((TextEditor)e.Source);
        }
        #endregion

        #region リストボックスでの図面ファイルまわり
        //ドロップされているかチェック
        private void ListBox_DWG_PreviewDragOver(object sender, System.Windows.DragEventArgs e)
        {
            // Accepts the two payloads PreviewDrop understands: files from the shell, and the
            // TextBlock that ListBox_DWG_PreviewMouseLeftButtonDown drags when reordering rows.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true) ||
                e.Data.GetDataPresent(typeof(TextBlock)))
            {
                e.Handled = true;
            }
        }

        //ドロップイベント
        private void ListBox_DWG_PreviewDrop(object sender, System.Windows.DragEventArgs e)
        {

            try
            {

                // A file drop adds every dropped path not already listed, without the .dwg filter
                // that the open dialog applies.
                if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))//ファイルリストから図面ファイルのドロップ
                {
                    string[] data = e.Data.GetData(DataFormats.FileDrop) as string[];
                    if (data?.Count() == 0) return;
                    DwgListAddDwg(data);
                }
                else if (e.Data.GetDataPresent(typeof(TextBlock)))//リストボックスでファイルリストの並び替え
                {
                    // Dropping at the exact window position where the row was picked counts as a
                    // click and leaves the order unchanged.
                    if (PickPosition != e.GetPosition(this))
                    {
                        int? AddIndex;
                        AddIndex = null;
                        var obj = e.OriginalSource;
                        // There are three drop targets. Another row's text moves the picked item
                        // to that row's index. A row's border uses the row's data item plus
                        // CheckPositionOnControl's -1, 0 or +1 to land before or after it.
                        // Anything else, such as empty space below the rows, moves the item to the
                        // end.
                        if (obj is TextBlock)
                        {
                            TextBlock item = (TextBlock)obj;
                            AddIndex = DwgListView.IndexOf(item.Text);
                            DwgListView.Move(PickIndex.Value, AddIndex.Value);
                        }
                        else if (obj is Border)
                        {
                            // Example: with the list A,B,C,D, dragging A downward onto the upper
                            // half of C's border gives index 2 plus -1, so Move(0, 1) yields
                            // B,A,C,D. The lower half gives Move(0, 2) and B,C,A,D.
                            Border item = (Border)obj;
                            var parent = item.TemplatedParent as ListBoxItem;
                            AddIndex = DwgListView.IndexOf(parent?.DataContext as string);
                            if (!(AddIndex < 0))
                                DwgListView.Move(PickIndex.Value, AddIndex.Value + CheckPositionOnControl(item, e));
                        }
                        else
                            DwgListView.Move(PickIndex.Value, DwgListView.Count() - 1);

                    }
                }
            }
            catch (Exception ex)
            { ShowErrorMessage(ex.Message); }
        }
        
        //ドラッグしてリストボックスに
        private void ListBox_DWG_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            try
            {
                if (!(sender is ItemsControl))
                    return;
                var ic = (ItemsControl)sender;
                // Only a press on a row's TextBlock starts a drag, and its Text must equal the
                // path string so IndexOf finds the row. DoDragDrop blocks until the drop ends, so
                // PickIndex and PickPosition hold their values while PreviewDrop runs.
                if (e.OriginalSource is TextBlock)
                {
                    var data = (TextBlock)e.OriginalSource;//ドラッグしたTextBlockコントロールの取得
                    PickIndex = DwgListView.IndexOf(data.Text);//ピックしたリスト番号を取得
                    PickPosition = e.GetPosition(this);//ピック位置を取得
                    DragDrop.DoDragDrop((ItemsControl)sender, data, System.Windows.DragDropEffects.Move);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region 各TextAreaイベント
        private void TextArea_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is TextArea))
                return;
            var ic = (TextArea)sender;
        }
        #endregion

        #region 各Documentイベント
        private void HeaderDocument_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // PropertyName is matched by substring, so any property whose name contains LineCount
            // triggers the update.
            if (e.PropertyName.Contains("LineCount"))//行数変更時のイベント
            {
                // Each editor has its own line-count field, passed by reference so
                // SetMarkSinceLineCountChanged can overwrite it.
                SetMarkSinceLineCountChanged(sender as TextDocument, TextEditor_Header, ref HeaderLineCount);
            }
        }
        private void ContentsDocument_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Contains("LineCount"))//行数変更時のイベント
            {
                SetMarkSinceLineCountChanged(sender as TextDocument, TextEditor_Contents, ref ContensLineCount);
            }
        }

        private void FooterDocument_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Contains("LineCount"))//行数変更時のイベント
            {
                SetMarkSinceLineCountChanged(sender as TextDocument, TextEditor_Footer, ref FooterLineCount);
            }
        }

        private void ScriptDocument_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Contains("LineCount"))//行数変更時のイベント
            {
                SetMarkSinceLineCountChanged(sender as TextDocument, TextEditor_Script, ref ScriptLineCount);
            }
        }
        #endregion

        #region エディタ周り

        //テキストエディタのオプション設定
        private void SetTextEditorOptions(params TextEditor[] editores)
        {
            // Makes line ends, spaces and tabs visible, so the separators inside script text can
            // be seen in every editor.
            foreach (var editor in editores)
            {
                editor.Options.ShowEndOfLine = true;
                editor.Options.ShowSpaces = true;
                editor.Options.ShowTabs = true;
            }
        }

        //スクリプトエディタのキーワードハイライト設定
        private void SetScriptSyntax(params TextEditor[] editores)
        {
            //キーワードハイライトテーブル
            try
            {
                // The highlighting rules come from the embedded resource
                // ScriptGeneratorWPF.Syntax.Script.xshd; one definition is loaded and shared by
                // all editors. If the resource is absent, the stream is null, Create throws, and
                // the editors stay without highlighting after the error message.
                System.Xml.XmlReader xsh = System.Xml.XmlReader.Create(
                        System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream($"ScriptGeneratorWPF.Syntax.Script.xshd"));
                IHighlightingDefinition highlitedef = ICSharpCode.AvalonEdit.Highlighting.Xshd.HighlightingLoader.Load(xsh, HighlightingManager.Instance);
                editores.ToList().ForEach(ed => ed.SyntaxHighlighting = highlitedef);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //エディタ内容初期化
        private void InitTemplate()
        {
            // IsModified is cleared after each text assignment, so the emptied text becomes the
            // unmodified baseline for the save prompts.
            try
            {
                HeaderText = string.Empty;
                TextEditor_Header.IsModified = false;
                ContentsText = string.Empty;
                TextEditor_Contents.IsModified = false;
                FooterText = string.Empty;
                TextEditor_Footer.IsModified = false;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        private void InitTemplate(string header, string contents, string footer)
        {
            try
            {
                HeaderText = header;
                TextEditor_Header.IsModified = false;
                ContentsText = contents;
                TextEditor_Contents.IsModified = false;
                FooterText = footer;
                TextEditor_Footer.IsModified = false;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds each editor's text by joining the lines as given. OpenTemplate supplies them
        /// with CRLF already attached to every line but the last of each section, so no separator
        /// is added here. Clearing IsModified afterwards makes the loaded text the baseline.
        /// </summary>
        private void InitTemplate(List<string> header, List<string> contents, List<string> footer)
        {
            try
            {
                HeaderText = string.Empty;
                foreach (var line in header)
                {
                    HeaderText += line;
                }
                TextEditor_Header.IsModified = false;
                ContentsText = string.Empty;
                foreach (var line in contents)
                {
                    ContentsText += line;
                }
                TextEditor_Contents.IsModified = false;
                FooterText = string.Empty;
                foreach (var line in footer)
                {
                    FooterText += line;
                }
                TextEditor_Footer.IsModified = false;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //エディタのコンテキストメニュー更新
        private void SetEditorMenuEnabled(TextEditor editor)
        {
            try
            {
                // Cut, Copy and Delete need a non-empty selection, and Select All needs any text.
                // Undo and Redo follow the editor's own history. Paste is left as it is.
                bool ins = editor.SelectedText.Count() > 0;
                SetResourceContextMenuItemEnabled("EditorMenu", "CMenuItem_TextUndo", editor.CanUndo);
                SetResourceContextMenuItemEnabled("EditorMenu", "CMenuItem_TextRedo", editor.CanRedo);
                SetResourceContextMenuItemEnabled("EditorMenu", "CMenuItem_TextCut", ins);
                SetResourceContextMenuItemEnabled("EditorMenu", "CMenuItem_TextCopy", ins);
                SetResourceContextMenuItemEnabled("EditorMenu", "CMenuItem_TextDelete", ins);
                SetResourceContextMenuItemEnabled("EditorMenu", "CMenuItem_TextAllSelect", editor.Text.Count() > 0);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region ショートカットキーの設定
        private void InitCommandBindings()
        {
            try
            {
                // Application-level commands are bound on the window so they work wherever focus
                // is; Executed tells them apart by name.
                foreach (var cmd in new[] { New, Open, Save, SaveAs, Quit, AddDWG, Generator, Execute })
                {
                    this.CommandBindings.Add(new CommandBinding(cmd, Executed));
                }
                foreach (var editor in new[] { TextEditor_Header, TextEditor_Contents, TextEditor_Footer, TextEditor_Script })
                {
                    // Select with index gives each mark command its slot number, and each lambda
                    // captures its own slot. The sender is the editor that owns the binding, so
                    // the same slot number refers to a different mark set in each editor.
                    foreach (var set in new[] { Set0, Set1, Set2, Set3, Set4, Set5, Set6, Set7, Set8, Set9 }.Select((item, index) => new { item, index }))
                    {
                        var cmd = set.item;
                        var index = set.index;
                        editor.CommandBindings.Add(new CommandBinding(
                            cmd,
                            (object sender, ExecutedRoutedEventArgs e) =>
                            {
                                SetLineNumber(sender as TextEditor, index);
                            }));
                    }
                    foreach (var jump in new[] { Jump0, Jump1, Jump2, Jump3, Jump4, Jump5, Jump6, Jump7, Jump8, Jump9 }.Select((item, index) => new { item, index }))
                    {
                        var cmd = jump.item;
                        var index = jump.index;
                        editor.CommandBindings.Add(new CommandBinding(
                            cmd,
                            (object sender, ExecutedRoutedEventArgs e) =>
                            {
                                JumpLineNumber(sender as TextEditor, index);
                            }));
                    }
                    // Ctrl+K toggles rectangle selection in the same way as the editor context
                    // menu. Both share rectControllers, so either path can end what the other
                    // began.
                    editor.CommandBindings.Add(new CommandBinding(
                        RectSelect,
                        (sender, e) =>
                        {
                            if (!(sender is TextEditor editor)) return;
                            var textArea = editor.TextArea;
                            if (editor == null || textArea == null) return;

                            if (rectControllers.TryGetValue(editor, out var existing) && existing.IsActive)
                            {
                                existing.End();
                                rectControllers.Remove(editor);
                                return;
                            }

                            var controller = new RectangleSelectionDragController(textArea);
                            controller.Begin();
                            rectControllers[editor] = controller;
                        }));
                }

                // These run only with focus in the list box, and each called method still checks
                // that the file-list tab is active.
                ListBox_DWG.CommandBindings.Add(new CommandBinding(
                        ListRemove,
                        (sender, e) =>
                        {
                            DwgListRemoveDwg();
                        }));
                ListBox_DWG.CommandBindings.Add(new CommandBinding(
                        ListMoveUp,
                        (sender, e) =>
                        {
                            DwgListMoveUp();
                        }));
                ListBox_DWG.CommandBindings.Add(new CommandBinding(
                        ListMoveDown,
                        (sender, e) =>
                        {
                            DwgListMoveDown();
                        }));

            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region ハンドラ登録
        //TextAreaのPreviewMouseLeftButtonUpイベント設定
        private void SetTextAreaEvents_PreviewMouseLeftButtonUp(params TextEditor[] editores)
        {
            try
            {
                foreach (var editor in editores)
                {
                    editor.TextArea.PreviewMouseLeftButtonUp += TextArea_PreviewMouseLeftButtonUp;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //ドキュメントのPropertyChangedイベント設定
        private void SetDocumentEvents_PropertyChanged(params TextEditor[] editores)
        {
            // Editors are matched to their handlers by Name, so the four editors must keep
            // distinct names. Each handler then passes its own editor and line-count field. The
            // handlers are attached to the Document objects present at construction.
            try
            {
                foreach (var editor in editores)
                {
                    //ドキュメントプロパティ変更時のイベント
                    if (editor.Name == TextEditor_Header.Name)
                    {
                        editor.Document.PropertyChanged += HeaderDocument_PropertyChanged;
                    }
                    else if (editor.Name == TextEditor_Contents.Name)
                    {
                        editor.Document.PropertyChanged += ContentsDocument_PropertyChanged;
                    }
                    else if (editor.Name == TextEditor_Footer.Name)
                    {
                        editor.Document.PropertyChanged += FooterDocument_PropertyChanged;
                    }
                    else if (editor.Name == TextEditor_Script.Name)
                    {
                        editor.Document.PropertyChanged += ScriptDocument_PropertyChanged;
                    }
                }

            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region ショートカットキーのイベント
        //ショートカットキーの動作
        private void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The cast relies on only RoutedUICommands reaching this handler, which holds for
                // the eight window bindings. Commands are compared by Name, and an unmatched name
                // does nothing.
                var cmd = (RoutedUICommand)e.Command;
                if (cmd.Name == New.Name)//ctrl+N 新規テンプレートファイル
                {
                    NewTemplate();
                }
                else if (cmd.Name == Open.Name)//ctrl+O テンプレートファイルを開く
                {
                    OpenTemplate();
                }
                else if (cmd.Name == Save.Name)//ctrl+S 上書き保存
                {
                    SaveTamplate(false);
                }
                else if (cmd.Name == SaveAs.Name)//ctrl+shift+S 名前を付けて保存
                {
                    SaveTamplate(true);
                }
                else if (cmd.Name == Quit.Name)//ctrl+Q ジェネレータを閉じる
                {
                    Quited(new ScriptGeneratorEventArgs());
                }
                else if (cmd.Name == AddDWG.Name)//図面ファイルを追加
                {
                    DwgListAddDwg();
                }
                else if (cmd.Name == Generator.Name)//スクリプトを生成
                {
                    GenerateScript();
                }
                else if (cmd.Name == Execute.Name)//スクリプトを実行
                {
                    ExecuteScript();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region マーク用メソッド
        //マークメニューのチェックと行番号の設定
        private void SetMarkMenu(TextEditor editor)
        {
            try
            {
            // The Set and Jump submenus are the first top-level items whose Name contains 'Set' or
            // 'Jump'. First throws if either is absent, and that ends in the error dialog. Slot i
            // of both submenus shows mark i.
            var origMarkMenu = this.Resources["EditorMenu"] as ContextMenu;

            var setIndex = origMarkMenu?.Items
                ?.Cast<MenuItem>()
                .First(item => item.Name.Contains("Set"))?.Items
                ?.Cast<MenuItem>().ToList();

            var jumpIndex = origMarkMenu?.Items
                ?.Cast<MenuItem>()
                .First(item => item.Name.Contains("Jump"))?.Items
                ?.Cast<MenuItem>().ToList();

            if (contexts.TryGetValue(editor, out var context))
                {
                    if (context != null)
                    {
                        for (int i = 0; i < setIndex?.Count; i++)
                        {
                            var line = context.LineMarks[i];  // 行番号（なければ -1）
                            setIndex[i].IsChecked = line != -1;

                            var lineText = line != -1 ? line : -1;
                            setIndex[i].Header = line != -1 ? $"line number : {lineText}" : "Not set";

                            jumpIndex[i].Header = line != -1 ? $"line number : {lineText}" : "Not set";

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //各エディタにマーク番号と行番号を設定
        //editor : 設定するエディタ
        //setindex : マーク識別番号(0-9)
        private void SetLineNumber(TextEditor? editor, int setindex)
        {
            try
            {
                if (editor == null) return;
                var line = editor.Document.GetLineByOffset(editor.CaretOffset).LineNumber;
                if (contexts.TryGetValue(editor, out var context))
                {
                    if (context != null)
                    {
                        contexts[editor].ToggleMark(setindex, line);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //番号カーソル移動
        private void JumpLineNumber(TextEditor? editor, int? jumpindex)
        {
            try
            {
                if (editor == null || jumpindex == null) return;
                if (contexts.TryGetValue(editor, out var context))
                {
                    if (context != null)
                    {
                        // An unset slot (-1) does nothing. Otherwise the view scrolls to the
                        // marked line, and the caret stays where it was.
                        int line = context.LineMarks[(int)jumpindex];
                        if (line != -1)
                            editor.ScrollToLine(line);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //改行された場合の行番号取得
        private void SetMarkSinceLineCountChanged(TextDocument? doc, TextEditor editor, ref int count)
        {
            // Stores the document's current line count into the field the caller passes by
            // reference, one field per editor. A null document or editor leaves the field
            // unchanged.
            try
            {
                //カーソル位置の行番号を取得
                if (doc == null || editor == null) return;
                var caretLine = doc.GetLineByOffset(editor.CaretOffset).LineNumber;
                count = doc.LineCount;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //メニュー項目からコンテキストメニューを開いたエディタを取得
        private TextEditor? GetTextEditor(object source)
        {
            // Walks up from the clicked entry. A submenu item's Parent is a MenuItem, so the call
            // recurses until it reaches the ContextMenu, whose PlacementTarget is the editor it
            // opened on. Anything other than a MenuItem, or a target that is not a TextEditor,
            // yields null.
            try
            {
                if (!(source is MenuItem item))
                    return null;
                if (item.Parent is ContextMenu menu)
                    return menu.PlacementTarget as TextEditor;
                if (item.Parent is MenuItem)
                    return GetTextEditor(item.Parent);
                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region ファイルリスト用メソッド
        /// <summary>
        /// ファイルを追加
        /// </summary>
        private void DwgListAddDwg()
        {
            try
            {
                // Multi-selected drawings are appended in the dialog's order, skipping exact
                // duplicates, and the file-list tab is shown after a confirmed selection.
                // Cancelling changes nothing.
                var dialog = new OpenFileDialog();
                dialog.Filter = FiletrDWG;
                dialog.Multiselect = true;

                if (dialog.ShowDialog() == true && dialog.FileNames.Count() > 0)
                {
                    foreach (var file in dialog.FileNames)
                    {
                        if (!DwgListView.Contains(file))
                            DwgListView.Add(file);
                    }
                    this.Focus();
                    TabControl_Maintab.SelectedIndex = (int)ScriptGeneratorTab.Filelist;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //ドラッグイベント
        private void DwgListAddDwg(string[] filenames)
        {
            // Uses the same duplicate rule as the dialog version but leaves the current tab as it
            // is.
            try
            {
                foreach (var file in filenames)
                {
                    if (!DwgListView.Contains(file))
                        DwgListView.Add(file);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// ファイル順位を上へ
        /// </summary>
        private void DwgListMoveUp()
        {
            try
            {
                // Runs only on the file-list tab with a selected row other than the first. For
                // example, selected index 3 moves to 2, and ObservableCollection reports the move
                // to the bound list box.
                if (TabControl_Maintab.SelectedIndex != (int)ScriptGeneratorTab.Filelist || ListBox_DWG.SelectedIndex < 1)
                    return;
                DwgListView.Move(ListBox_DWG.SelectedIndex, ListBox_DWG.SelectedIndex - 1);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// ファイル順位を下へ
        /// </summary>
        private void DwgListMoveDown()
        {
            try
            {
                if (TabControl_Maintab.SelectedIndex != (int)ScriptGeneratorTab.Filelist)
                    return;
                // -1 means no row is selected, and the last row cannot move further down.
                if (ListBox_DWG.SelectedIndex == -1 || ListBox_DWG.SelectedIndex == ListBox_DWG.Items.Count - 1)
                    return;
                DwgListView.Move(ListBox_DWG.SelectedIndex, ListBox_DWG.SelectedIndex + 1);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// ファイルリストから削除
        /// </summary>
        private void DwgListRemoveDwg()
        {
            try
            {
                if (TabControl_Maintab.SelectedIndex != (int)ScriptGeneratorTab.Filelist)
                    return;
                if (ListBox_DWG.SelectedIndex == -1)
                    return;
                // After removal the row above is selected, or row 0 when the first row was
                // removed. For example, removing index 2 selects index 1; removing index 0 selects
                // the item that moved up into index 0.
                var index = ListBox_DWG.SelectedIndex;
                DwgListView.RemoveAt(index);
                ListBox_DWG.SelectedIndex = index > 0 ? index - 1 : 0;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// リストボックスの整列
        /// </summary>
        private void DwgListSort()
        {
            try
            {
                if (TabControl_Maintab.SelectedIndex != (int)ScriptGeneratorTab.Filelist)
                    return;
                // Sorting builds a new collection ordered by the default string comparison, so the
                // change handler and ItemsSource must be attached to the new instance. The count
                // is the same, so the menu states set for the old collection still fit.
                DwgListView = new System.Collections.ObjectModel.ObservableCollection<string>(from s in DwgListView orderby s select s);
                DwgListView.CollectionChanged += DwgListView_CollectionChanged;
                ListBox_DWG.ItemsSource = DwgListView;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// リストを初期化
        /// </summary>
        private void DwgListClear()
        {
            try
            {
                // Only on the file-list tab. Clearing raises CollectionChanged, which disables the
                // remove, clear and move entries.
                if (TabControl_Maintab.SelectedIndex == (int)ScriptGeneratorTab.Filelist)
                {
                    DwgListView.Clear();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region ファイル系メソッド
        //新規テンプレートファイル
        private void NewTemplate()
        {
            try
            {

                // The save prompt appears only when a template editor is modified. A Cancel
                // answer, or a save that fails, leaves the current template untouched. Otherwise
                // the editors are emptied, the name is reset to empty (raising
                // TemplateNameChanged), and the Template tab is shown.
                if (TextEditor_Header.IsModified || TextEditor_Contents.IsModified || TextEditor_Footer.IsModified)
                {
                    if (CheckSaveTamplate() == MessageBoxResult.Cancel)//編集中テンプレート　ファイル保存チェックイベント
                        return;//Cancelだったら終了
                }
                InitTemplate();
                TemplateName = "";
                TabControl_Maintab.SelectedIndex = (int)ScriptGeneratorTab.Template;
                setWindowTitle(true);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// テンプレートファイルを開く
        /// </summary>
        private void OpenTemplate()
        {

            try
            {
                if (TextEditor_Header.IsModified || TextEditor_Contents.IsModified || TextEditor_Footer.IsModified)
                {
                    if (CheckSaveTamplate() == MessageBoxResult.Cancel)//編集中テンプレート　ファイル保存チェックイベント
                        return;//Cancelだったら終了
                }

                var dialog = new OpenFileDialog();
                dialog.Filter = FiletrTemplate;
                dialog.Multiselect = false;

                if (dialog.ShowDialog() == true && dialog.FileNames.Count() > 0)
                {
                    List<string> f;
                    //ファイル一括読み込み変数
                    f = new List<string>();

                    // The whole file is read line by line in the shared encoding. ReadLine drops
                    // the line endings, and each section adds them back below.
                    StreamReader reader = new StreamReader(dialog.FileName, encoding);
                    if (reader != null)
                    {
                        while (reader.Peek() > -1)
                        {
                            f.Add(reader.ReadLine());
                        }
                        reader.Close();
                    }

                    //テンプレートファイルの書式に合わせて各エディタに書き込む
                    //[0]   行数を記録したシート ヘッダ,本体,フッタ
                    string[] lines = f[0].Split(',');
                    // The first line must hold three comma-separated integers: the header,
                    // contents and footer line counts, as SaveTamplate writes them. A missing or
                    // non-numeric count throws and is reported before any editor is changed.
                    int headerCount = Convert.ToInt32(lines[0]); //ヘッダ
                    int contentCount = Convert.ToInt32(lines[1]); //本体
                    int footerCount = Convert.ToInt32(lines[2]); //フッタ
                    int allcount = f.Count(); //総行数
                    // i walks the file from the line after the counts. Each section takes its own
                    // number of lines, adds CRLF to all but its last line, and stops early if the
                    // file runs out. For example, lines '1,2,0', 'A', 'B', 'C' give header 'A',
                    // contents 'B\r\nC' and an empty footer.
                    int i = 1;
                    string line = string.Empty;
                    List<string> fheader = new List<string>();

                    for (int h = 0; h < headerCount; h++)
                    {
                        if (i >= allcount) break;
                        line = (h != headerCount - 1) ? f[i] + "\r\n" : f[i];
                        fheader.Add(line);
                        i++;
                    }

                    List<string> ftext = new List<string>();
                    for (int t = 0; t < contentCount; t++)
                    {
                        if (i >= allcount) break;
                        line = (t != contentCount - 1) ? f[i] + "\r\n" : f[i];
                        ftext.Add(line);
                        i++;
                    }

                    List<string> ffooter = new List<string>();
                    for (int fo = 0; fo < footerCount; fo++)
                    {
                        if (i >= allcount) break;
                        line = (fo != footerCount - 1) ? f[i] + "\r\n" : f[i];
                        ffooter.Add(line);
                        i++;
                    }

                    InitTemplate(fheader, ftext, ffooter);
                    TemplateName = dialog.FileName;
                    setWindowTitle(false); 
                }
                // The Template tab is shown whether or not a file was chosen, and a cancelled
                // dialog keeps the current template.
                TabControl_Maintab.SelectedIndex = (int)ScriptGeneratorTab.Template;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //編集中のテンプレートファイルをチェックして保存確認
        private MessageBoxResult CheckSaveTamplate()
        {
            // Yes saves, using the dialog when there is no template name, and returns Yes only if
            // the save succeeded; otherwise it returns Cancel so the caller aborts. No returns No,
            // and the caller goes on discarding the edits. Cancel or closing the box returns
            // Cancel. Any exception here also yields Cancel.
            try
            {
                //テンプレート編集中に保存するか
                var result = MessageBox.Show("編集中のテンプレートを保存しますか？", "スクリプトジェネレータ", MessageBoxButton.YesNoCancel);
                if (result == MessageBoxResult.Yes)//はいの時は上書き保存
                {
                    var saveas = TemplateName == string.Empty ? true : false;
                    if (SaveTamplate(saveas))
                        return result;
                    return MessageBoxResult.Cancel;

                }
                else//はいいえ以外の時は処理終了
                    return result;
            }
            catch
            {
                return MessageBoxResult.Cancel;
            }

        }

        /// <summary>
        /// テンプレートファイルセーブ
        /// </summary>
        /// <returns>true=成功/false=失敗</returns>
        private bool SaveTamplate(bool saveas)
        {
            try
            {
                // The Template tab is brought forward before saving, whichever tab was active.
                TabControl_Maintab.SelectedIndex = (int)ScriptGeneratorTab.Template;

                //テンプレートのエディタ内容を代入用ドキュメント
                var ted = new TextEditor();
                // A detached TextEditor serves as the buffer, so its Encoding and Save method
                // write the file. Its first line records the section line counts that OpenTemplate
                // reads back.
                ted.Encoding = encoding;
                // Header and contents always count at least one line, because an empty document
                // has one line. An empty footer counts 0, so no trailing line is expected on load.
                // For example, header 'A', contents 'B' and footer 'Z' give
                // '1,1,1\r\nA\r\nB\r\nZ'; with an empty footer the text is '1,1,0\r\nA\r\nB\r\n'.
                ted.Text = $"{TextEditor_Header.LineCount},{TextEditor_Contents.LineCount},{GetFooterLineCont()}" + "\r\n";
                ted.Text += $"{HeaderText}\r\n" + $"{ContentsText}\r\n" + $"{FooterText}";

                // Save As, or a template never saved, goes through the dialog, which also records
                // the chosen path as TemplateName. Otherwise the file at TemplateName is
                // overwritten.
                if (saveas || TemplateName == "")//ファイル保存ダイアログ表示
                {
                    if (UseSaveDialog(ted, FiletrTemplate))
                    {
                        return true;
                    }
                    return false;
                }
                else//上書き保存
                {
                    ted.Save(TemplateName);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns 0 for an empty footer so the count line matches the absence of footer text. Any
        /// other footer reports its editor's line count, trailing empty line included.
        /// </summary>
        private int GetFooterLineCont()
        {
            if (!string.IsNullOrEmpty(FooterText))
            {
                return TextEditor_Footer.LineCount;
            }
            return 0;
        }

        /// <summary>
        /// 文字挿入メソッド
        /// </summary>
        /// <param name="editor">挿入編集者</param>
        /// <param name="insert">挿入文字</param>
        private void InsertText(TextEditor editor, string insert)
        {
            try
            {
                // Nothing is inserted while another tab is showing. On the Template tab the text
                // goes in at the editor's caret offset.
                if (TabControl_Maintab.SelectedIndex == (int)ScriptGeneratorTab.Template)
                {
                    //カーソル位置に挿入
                    editor.Document.Insert(editor.CaretOffset, insert);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region スクリプト生成系メソッド
        /// <summary>
        /// スクリプト生成
        /// </summary>
        private void GenerateScript()
        {
            try
            {
                // The script editor is cleared first and then rebuilt section by section. With an
                // empty file list, a contents template that uses any placeholder stops generation
                // with a message and leaves the script empty. Without placeholders, the contents
                // are emitted once.
                TextEditor_Script.Clear();
                if (ListBox_DWG.Items.Count == 0)
                {
                    if (ContentsText.Contains(FULLPATH) || ContentsText.Contains(DIRECTORY) || ContentsText.Contains(FILENAME)
                        || ContentsText.Contains(FILENAME2))
                    {
                        MessageBox.Show("ファイルリストに図面が存在しません。");
                        return;
                    }
                }
                // Each call appends to TextEditor_Script, so this order sets the order of header,
                // contents and footer in the script.
                GenerateScriptText(TextEditor_Header, TextEditorTag.haeder);
                GenerateScriptText(TextEditor_Contents, TextEditorTag.contents);
                GenerateScriptText(TextEditor_Footer, TextEditorTag.footer);

                this.Focus();
                TabControl_Maintab.SelectedIndex = (int)ScriptGeneratorTab.Script;

            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// スクリプトを実行
        /// </summary>
        private void ExecuteScript()
        {
            try
            {
                // GetRandomFileName, stripped of its extension and given .scr, names a fresh file
                // in the temp folder, so the appending writer starts from an empty file.
                string name = Path.Combine(Path.GetTempPath(),
                    System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetRandomFileName())) + ".scr";
                var writer = new StreamWriter(name, true, encoding);
                // The script file begins by setting FILEDIA back to 1. The command sent to the
                // host first sets FILEDIA to 0, so that the script command takes the path typed
                // after it instead of opening a file dialog. The host's main window gets focus,
                // and the command goes to its active document.
                writer.Write("FILEDIA\n1\n" + TextEditor_Script.Text);
                writer.Close();

                //コマンドライン移動
                Application.MainWindow.Focus();
                //スクリプト実行文
                string cmd = "FILEDIA\n0\nscript\n" + name + "\n";
                //スクリプト実行
                Application.DocumentManager.MdiActiveDocument.SendStringToExecute(cmd, false, false, false);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// スクリプトテキストを生成
        /// </summary>
        /// <param name="source">生成元TextEditor</param>
        /// <param name="tag">生成元のタグ</param>
        private void GenerateScriptText(TextEditor source, TextEditorTag tag)
        {
            try
            {
                // Each section is prefixed with a ';' comment line that names it. Header and
                // footer are appended once, with CRLF added when their text does not already end
                // in one. An empty section adds nothing, not even its comment line.
                string text = string.Empty;
                switch (tag)
                {
                    case TextEditorTag.haeder:
                        text = ";=== ヘッダ ===\r\n" + source.Text;
                        TextEditor_Script.Text += source.Text.Count() != 0 ? (source.Text.EndsWith("\r\n") ? text : text + "\r\n") : "";
                        break;
                    case TextEditorTag.contents:

                        //各行の改行をCRLFにそろえて読み込む
                        var condata = string.Empty;
                        // Reading through StringReader turns LF, CR or CRLF endings into CRLF and
                        // gives the last line a CRLF too. For example, 'OPEN [FULLPATH]' becomes
                        // 'OPEN [FULLPATH]\r\n'.
                        var reader = new StringReader(source.Text);
                        while (reader.Peek() > -1)
                        {
                            var line = reader.ReadLine();
                            condata += line + "\r\n";
                        }
                        reader.Close();

                        if (DwgListView.Count > 0)
                        {
                            // Each file adds a ';[path]' comment line and a copy of the contents,
                            // then the placeholders are replaced in the whole accumulated text.
                            // Earlier copies have no placeholders left, so each copy keeps its own
                            // file's values. For example, files C:\a\x.dwg and C:\b\y.dwg with
                            // 'OPEN [FILENAME2]' give ';[C:\a\x.dwg]', 'OPEN x', ';[C:\b\y.dwg]',
                            // 'OPEN y'.
                            foreach (string filename in DwgListView)
                            {
                                text += ";[" + filename + "]" + "\r\n";

                                text += condata;

                                text = text.Replace(FULLPATH, filename);
                                text = text.Replace(DIRECTORY, Path.GetDirectoryName(filename) + "\\");
                                text = text.Replace(FILENAME, Path.GetFileName(filename));
                                text = text.Replace(FILENAME2, Path.GetFileNameWithoutExtension(filename));
                            }
                        }
                        else
                        {
                            text = condata;
                        }

                        text = ";=== 本体 ===\r\n" + text;
                        // An empty contents editor adds nothing, even when files are listed.
                        if (source.Text.Count() != 0)
                        {
                            TextEditor_Script.Text += text;
                        }
                        else
                        {
                            TextEditor_Script.Text += "";
                        }
                        break;
                    case TextEditorTag.footer:
                        text = ";=== フッタ ===\r\n" + source.Text;
                        TextEditor_Script.Text += source.Text.Count() != 0 ? (source.Text.EndsWith("\r\n") ? text : text + "\r\n") : "";
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region その他ユーティリティ

        //コンテキストメニュー有効化メソッド
        private void SetResourceContextMenuItemEnabled(string key, string name, bool enabled)
        {
            try
            {
                // Looks the menu up among the window's resources, skips entries that are not
                // MenuItems, and takes the first whose Name contains the given name. First throws
                // when none matches, so an unmatched name shows the error dialog rather than being
                // passed over.
                var contextmenu = this.Resources[key] as ContextMenu;
                var menu = contextmenu?.Items.Cast<object>()
                                .Where(obj => obj is MenuItem)
                                .Cast<MenuItem>()
                                .First(item => item.Name.Contains(name));
                if (menu != null)
                    menu.IsEnabled = enabled;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        //保存メソッド
        private bool UseSaveDialog(TextEditor editor, string filter)
        {
            try
            {
                // OverwritePrompt asks before an existing file is replaced. The file is then
                // deleted, so the appending StreamWriter starts from empty. The chosen path is
                // assigned to TemplateName (ignored for .scr paths) and the title is refreshed.
                // Returns false on cancel or error.
                var dialog = new SaveFileDialog();
                dialog.Filter = filter;
                dialog.OverwritePrompt = true;

                var result = dialog.ShowDialog();
                if (result.HasValue && result.Value)
                {
                    if (File.Exists(dialog.FileName))
                        File.Delete(dialog.FileName);
                    var writer = new StreamWriter(dialog.FileName, true, encoding);
                    writer.Write((editor as TextEditor)?.Text);
                    writer.Close();
                    TemplateName = dialog.FileName;
                    setWindowTitle(false); 
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return false;
            }
        }

        //要素数上半分or下半分
        private int CheckPositionOnControl(Border element, DragEventArgs e)
        {
            try
            {
                // Returns the offset added to the target row's index. The sign of the vertical
                // drag from PickPosition gives the direction. Dragging upward onto a row's lower
                // half returns +1 (land below it), and dragging downward onto its upper half
                // returns -1 (land above it). Other cases return 0, as does an unknown row height,
                // because the comparisons are then false.
                var pos = e.GetPosition(element);
                var height = (element.TemplatedParent as ListBoxItem)?.ActualHeight;
                var dragVector = e.GetPosition(this) - PickPosition;
                if (dragVector?.Y < 0)
                    return height / 2 < pos.Y ? 1 : 0;
                else
                    return height / 2 > pos.Y ? -1 : 0;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
            return 0;
        }

        //エラーダイアログ表示
        private void ShowErrorMessage(string msg)
        {
            // Every caught exception ends here as a warning box showing the exception message; the
            // message is neither logged nor rethrown.
            MessageBox.Show("エラー内容\n" + msg, "エラー", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// Replaces AvalonEdit's built-in line-number margin with a MarkableLineNumberMargin at the
        /// same position in LeftMargins, so the margin order is kept. An editor without a
        /// line-number margin returns null and gets no marks.
        /// </summary>
        private MarkableLineNumberMargin? AttachMarkableMargin(TextEditor editor)
        {
            var original = editor.TextArea.LeftMargins.OfType<LineNumberMargin>().FirstOrDefault();
            if (original == null) return null;

            var index = editor.TextArea.LeftMargins.IndexOf(original);
            editor.TextArea.LeftMargins.Remove(original);

            var markable = new MarkableLineNumberMargin();
            editor.TextArea.LeftMargins.Insert(index, markable);
            return markable;
        }
        #endregion





    }
}
