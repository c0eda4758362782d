/*
 * Lets the user browse up to five root folders of symbol drawings, preview the .dwg files of one
 * folder as thumbnails built from sibling .png files, and pick one either for placement
 * (SymbolPath with DialogResult OK) or for editing (EditSymbolPath). The constructor reads root
 * paths and saved tree state from the user INI through Common.Ini.UserIO, builds each whole folder
 * tree with treeViewInsertFolder, then replays expansion and selection with recursive local
 * functions. Selecting a tree node drives ViewThumbnail, which refills the list view and its image
 * list; the size and direction combo boxes re-run it. On FormClosed the Symbol and SymbolStatus
 * sections are deleted and rewritten by root index, so the nth root path and the nth status string
 * are written for the same root. Saved state strings put '|' between a node's fields and ','
 * between nodes.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EVNETO.GUI;

/// <summary>
/// Results leave the form only through SymbolPath and EditSymbolPath; persistent state is kept in
/// the user INI rather than in fields, apart from the _Interruption flag.
/// </summary>
public class FormInsertSymbol : FormBase
{
    //表示するフォルダの最大数
    private const int MaxcountPath = 5;
    //NodeTextの区切り文字
    private const char Separator = '?';

    //例外発生時の処置に使用 プロパティ変更が理想
    private bool _Interruption;

    private IContainer components;
    private TreeView treeView;
    /// <summary>
    /// Project list view with an IsClickedMargin property; each item holds its .dwg path in Tag and
    /// an ImageIndex into ilSymbol.
    /// </summary>
    private Control.CustomListView lvSymbols;
    private MenuStrip menuStrip;
    private ToolStripMenuItem menuOpen;
    private FolderBrowserDialog folderDialog;
    /// <summary>
    /// Folder icons for the tree; every node uses index 0.
    /// </summary>
    private ImageList imageIcon;
    private ToolStripMenuItem menuRemove;
    /// <summary>
    /// Thumbnails for lvSymbols; it is cleared and rebuilt on every ViewThumbnail call, so image
    /// indices start at 0 again each time.
    /// </summary>
    private ImageList ilSymbol;
    private ToolStripMenuItem menuTreeExpand;
    private ToolStripMenuItem menuTreeClose;
    /// <summary>
    /// Index 0 is small and 1 is large; the index is used directly to pick a size from _symbolSize.
    /// </summary>
    private ToolStripComboBox menuSymDisplay;
    private SplitContainer splitBase;
    /// <summary>
    /// Bound in the constructor to a table whose ValueMember holds the direction filter text _H or
    /// _V.
    /// </summary>
    private ToolStripComboBox menuSymHV;
    private SplitContainer splitLeft;
    private PictureBox picBox;
    private ToolStripMenuItem menuSelectedTreeExpand;
    private ContextMenuStrip menuFileOperations;
    private ContextMenuStrip menuTreeFolder;
    private ToolStripMenuItem menuFileOperationsInsertSymbol;
    private ToolStripMenuItem menuFileOperationsOpenFile;
    private ToolStripMenuItem menuFileOperationsOpenFolder;
    private ToolStripMenuItem menuTreeFolderExpand;
    private ToolStripMenuItem menuTreeFolderAllExpand;
    private ToolStripMenuItem menuTreeFolderClose;
    private ToolStripMenuItem menuTreeFolderOpenFolder;

    /// <summary>
    /// 選択したシンボルのパスを保持するという場当たり的な処理を何とかしたくて取り込んだものの
    /// 利用側で使用しているIJEFormのプロパティに変更を加えると、想定外の動きが。。（操作オブジェクト）
    /// その為このフォームに害がないように取り込んで利用する事にした。
    /// </summary>
    public string SymbolPath { get; set; }
    /// <summary>
    /// シンボル表示左から図形編集用
    /// </summary>
    public string EditSymbolPath { get; set; }

    // EntryPointでトップレベルの宣言を行う方法https://stackoverflow.com/questions/50644870/c-sharp-equivalent-to-vba-winapi-setwindowtheme-function
    [DllImport("uxtheme.dll", CharSet = CharSet.Unicode, ExactSpelling = true, EntryPoint = "SetWindowTheme")]
    private static extern int SetWindowTheme(IntPtr hWnd, string appName, string partList);

    /// <summary>
    /// Thumbnail cell sizes indexed by menuSymDisplay.SelectedIndex: 0 gives 32x24, 1 gives 64x48,
    /// one entry per item of that combo box.
    /// </summary>
    private readonly Size[] _symbolSize = { new(32, 24), new(64, 48) };
    /// <summary>
    /// Placeholder image used when a .dwg has no .png of the same base name beside it.
    /// </summary>
    private readonly string _nonePath = Path.Combine(Common.EVNETOApp.SystemManager.Instance.AppDir, @"SYMBOL\None.png");

    /// <summary>
    /// Order matters here: roots are loaded, the direction table is bound, and only then is a node
    /// selected, because selecting fires treeView_AfterSelect, which calls ViewThumbnail and reads
    /// menuSymHV's SelectedValue.
    /// </summary>
    public FormInsertSymbol()
    {
        //シンボル配置用デザイナー初期化
        InitializeComponent();

        //シンボル表示設定初期値取得
        menuSymDisplay.SelectedIndex = 0;

        // シンボルパス5つ分設定の読み込みと画面の初期化
        List<string> pathList = [];
        // パスの追加する処理をローカル関数化
        void AddPath(string path)
        {
            // Blank INI entries and exact repeats are dropped.
            if (string.IsNullOrEmpty(path) || pathList.Contains(path))
            {
                return;
            }
            // Roots whose folder no longer exists are left out of the tree, so they also drop out
            // of the INI when the form next closes.
            if (!Directory.Exists(path))
            {
                return;
            }
            // The root node's text is the full path, so a child's FullPath, joined with the tree's
            // default backslash separator, is a real directory path that later code passes to
            // Directory and DirectoryInfo.
            TreeNode rootNode = treeView.Nodes.Add(path);
            // Loads every subfolder of the root recursively before the form is shown.
            treeViewInsertFolder(rootNode);
            pathList.Add(path);
        }
        var userIO = new Common.Ini.UserIO();
        // Reads keys "1" to "5" of the Symbol section.
        for (int iLoop = 1; iLoop <= MaxcountPath; iLoop++)
        {
            string path = userIO.GetValue("Symbol", iLoop.ToString(), "");
            AddPath(path);
        }
        // シンボル表示状態読み込み
        var dicSymbols = GetSymbolsInfo(userIO);

        // 前回選択したシンボルディレクトリを展開する
        string nodeText = userIO.GetValue("SymbolStatus", "SN", "");
        // SN holds the last selected node as name|level|parents; a missing or short value yields a
        // default status whose null FolderName matches no node.
        SymbolStatus selectedNode = GetSelectedNodeStatus(nodeText);

        //表示向きのデータ取得
        var workTable = new DataTable();
        workTable.Columns.Add("Display", typeof(string));   //画面表示
        workTable.Columns.Add("Filter", typeof(string));    //向きファイル
        // ViewThumbnail hides every .dwg whose path contains the Filter text of the chosen row, so
        // with row 0 (_H) selected, files with _H in the path are not listed.
        workTable.Rows.Add("縦方向", "_H");
        workTable.Rows.Add("横方向", "_V");
        // Must be bound before searchNode selects a node, because that selection runs
        // ViewThumbnail, which reads SelectedValue.
        menuSymHV.ComboBox.DataSource = workTable;
        menuSymHV.ComboBox.DisplayMember = "Display";
        menuSymHV.ComboBox.ValueMember = "Filter";

        // リストビューをWindowsVistaスタイルにして、選択行全体をハイライトする
        SetWindowTheme(lvSymbols.Handle, "explorer", null);

        //前回選択したツリーの表示
        userIO.GetValue(Name, treeView.Name, "");

        //シンボル表示状態取得用局所関数定義
        //設定を保存してある数分だけ繰り返して、ツリーの表示設定する。
        void nodeExpand(TreeNodeCollection nodes)
        {
            // ノードのメタ情報をもとに展開ステータスを復元する
            foreach (TreeNode node in nodes.Cast<TreeNode>())
            {
                // Set once a saved entry has expanded this node, so later entries for the same
                // root are not examined.
                bool hasMatch = false;

                foreach (DictionaryEntry item in dicSymbols)
                {
                    if (hasMatch)
                    {
                        break;
                    }
                    // Only the status list saved for this node's own root is considered; the key
                    // is the root path from the Symbol section.
                    if (!string.Equals((string)item.Key, FindRootNodeName(node), StringComparison.Ordinal))
                    {
                        continue;
                    }
                    foreach (SymbolStatus symbolStatus in (List<SymbolStatus>)item.Value)
                    {
                        if (node.Text != symbolStatus.FolderName)
                        {
                            continue;
                        }
                        // Only entries saved as expanded at the same depth count; nodes saved as
                        // collapsed are simply left as they are.
                        if (node.Level != symbolStatus.Level || !symbolStatus.IsExpanded)
                        {
                            continue;
                        }

                        var isMatch = true;

                        //親階層がある場合、親階層名もチェックに追加する。
                        //例 ルート[0]
                        //      ＞親  [1]　⇒親まで一致確認できたら　同じパスで　１F　を勝手に展開しないように。
                        //        ＞２F  [2]

                        if (node.Level != 0)
                        {
                            // Example: node 2F at level 2 under 親 under root R matches only if
                            // ParentsName is [親, R], nearest parent first, so a 2F under another
                            // folder of the same root stays closed.
                            isMatch = CheckAllParents(node, symbolStatus.ParentsName);
                        }
                        if (!isMatch)
                        {
                            continue;
                        }
                        // Expanding only changes what is shown; all child nodes already exist from
                        // load time.
                        node.Expand();
                        hasMatch = true;
                        break;
                    }
                }

                //再帰処理でツリーを開く
                if (node.Nodes.Count != 0)
                {
                    // Children are visited whether or not this node matched, so deeper saved
                    // entries are still applied.
                    nodeExpand(node.Nodes);
                }
            }
        }
        //シンボル展開局所関数実行
        nodeExpand(treeView.Nodes);

        // 前回選択されていたツリーをサーチする
        void searchNode(TreeNodeCollection nodes)
        {
            bool nodesearchopened = false; //searchNodeオープンチェック

            foreach (TreeNode node in nodes.Cast<TreeNode>())
            {
                if (nodesearchopened)
                {
                    return; //Searchオープン済なら抜ける
                }

                // Same three-part test as the expansion replay: folder name, depth, then every
                // ancestor name.
                if (node.Text == selectedNode.FolderName)
                {
                    if (node.Level == selectedNode.Level)
                    {
                        bool isMatchLevel = true;
                        //親階層がある場合、親階層名もチェックに追加する。
                        //例 ルート[0]
                        //      ＞親  [1]　⇒親まで一致確認できたら　同じパスで　１F　を勝手に展開しないように。
                        //        ＞２F  [2]

                        if (node.Level != 0)
                        {
                            // Level-0 nodes skip the ancestor check; for them the SN entry carries
                            // only empty parent fields.
                            isMatchLevel = CheckAllParents(node, selectedNode.ParentsName);
                        }

                        if (isMatchLevel)
                        {
                            // Assigning SelectedNode raises treeView_AfterSelect, which fills the
                            // list view for the restored folder.
                            treeView.SelectedNode = node;
                            nodesearchopened = true; //searchNodeオープン済
                            return; //見つかったら抜けて良し
                        }
                    }
                }

                //再帰処理でツリーを確認
                if (node.Nodes.Count != 0)
                {
                    searchNode(node.Nodes);
                }
            }
        }
        //searchNode実行
        searchNode(treeView.Nodes);

        //表示の際は画像の大きさから設定する
        menuSymDisplay.SelectedIndex = userIO.GetIntValue(Name, menuSymDisplay.Name, 0);

        // Same for direction: a changed index re-runs ViewThumbnail with the saved filter.
        menuSymHV.SelectedIndex = userIO.GetIntValue(Name, menuSymHV.Name, 0);

        lvSymbols.PropertyChanged += IsClickedMarginPropertyChanged;
        lvSymbols.IsClickedMargin = false;

        //ツリー追加ボタン活性化チェック
        ChangeMenuOpenButtonEnabled();

        // Both menu states depend on the root count and the selection, so they are set once
        // loading is complete.
        ChangeMenuRemoveEnabled();
    }

    ///<summary>
    /// (利用フォームから呼び出された際に作動する処理)
    /// フォームクローズ時処理
    ///</summary>
    private void FormSymbolInsert_FormClosed(object? sender, FormClosedEventArgs e)
    {

        //無保存で終了した場合も、中途半端に保存できるようにイベントハンドラに取り込む（モーダル終了時にアクティブキャプション変更を読み込む）
        
        var userIO = new Common.Ini.UserIO();

        //シンボルパスの保存 ウィンドウのクローズ時に取得して再開時に復元する
        //一度設定用INIファイルを削除
        userIO.DeleteSection("Symbol");
        // Both sections are cleared so that roots removed in this session leave no numbered keys
        // behind.
        userIO.DeleteSection("SymbolStatus");
        //削除した事前提でツリーに並んだシンボルディレクトリを登録して行く
        int rCount = 1;
        // Writes roots in tree order as keys 1..n and stops after five writes: with five roots the
        // fifth write makes rCount 6 and the loop ends.
        for (int iLoop = 0; iLoop < treeView.Nodes.Count; iLoop++)
        {
            userIO.SetValue("Symbol", (iLoop + 1).ToString(), treeView.Nodes[iLoop].FullPath);
            rCount += 1;
            if (rCount > MaxcountPath)
            {
                break; //上限を超えて登録されていた場合に備える
            }
        }

        //シンボルの表示状態を保存
        SetIniSymbolStatus();
    }

    ///<summary>
    /// ツリーにパス追加　ダイアログ
    ///</summary>
    private void menuOpen_Click(object sender, EventArgs e)
    {
        //登録できる上限に達しているかの判定
        if (treeView.Nodes.Count == MaxcountPath)
        {
            Common.Interaction.Message.Error("追加できるパスの上限に達しました。" + "\n" + "上限数=" + MaxcountPath);
            return;
        }

        if (treeView.Nodes.Count > 0)
        {
            // Starts the dialog at the most recently added root.
            folderDialog.SelectedPath = treeView.Nodes[^1].FullPath;
        }
        do
        {
            // Cancel leaves the loop; a duplicate path shows an error and reopens the dialog, so
            // the loop runs until a new path is added or the user cancels.
            if (folderDialog.ShowDialog() != DialogResult.OK)
            {
                break;
            }
            // Compared with root text, which is the full path; the string comparison is exact and
            // case-sensitive.
            if (treeView.Nodes.Cast<TreeNode>().Any(node => node.Text == folderDialog.SelectedPath))
            {
                Common.Interaction.Message.Error("指定されたパスはすでに存在します。");
            }
            else
            {
                treeView.Nodes.Add(folderDialog.SelectedPath);
                // Loads the new root's whole subfolder tree at once.
                treeViewInsertFolder(treeView.Nodes[^1]);
                ChangeMenuOpenButtonEnabled();
                ChangeMenuRemoveEnabled();
                break;
            }
        } while (true);
    }

    /// <summary>
    /// Removes the root that contains the selected node, after a Yes/No prompt whose default button
    /// is No.
    /// </summary>
    private void menuRemove_Click(object sender, EventArgs e)
    {
        var currentNode = treeView.SelectedNode;
        if (currentNode == null)
        {
            return;
        }

        //ルートのノードを獲得する
        for (int i = currentNode.Level; i > 0; i--)
        {
            // Climbing Level times always ends at the root node.
            currentNode = currentNode.Parent;
        }

        if (MessageBox.Show($"パス[{currentNode.Text}]をツリーから除外しますか？", "除外確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        {
            return;
        }

        int nodeIndex = currentNode.Index;
        if (nodeIndex >= 0)
        {
            // Removing by position is enough; the Symbol keys are renumbered from the tree when
            // the form closes.
            treeView.Nodes[nodeIndex].Remove();
            ChangeMenuOpenButtonEnabled();
            ChangeMenuRemoveEnabled();
        }
    }

    /// <summary>
    /// Adds one child node per subdirectory, depth first, each with folder icon 0. An exception in
    /// any folder is caught in that call and reported through ErrorInterruption; if the user
    /// answers No, _Interruption is set and every later call removes the whole root it belongs to
    /// instead of scanning.
    /// </summary>
    private void treeViewInsertFolder(TreeNode node)
    {
        try
        {
            //ノードが存在していない、フォルダが存在していない場合処理しない。
            if (node.TreeView == null || !Directory.Exists(node.FullPath))
            {
                return;
            }

            //止まるかもな処理中に、中断ボタンが押されたら。。。
            if (_Interruption)
            {
                TreeNode currentNode = node;
                if (currentNode == null)
                {
                    return;
                }

                //ルートのノードを獲得する
                for (int i = currentNode.Level; i > 0; i--)
                {
                    currentNode = (TreeNode)currentNode.Parent;
                    if (currentNode.TreeView == null)
                    {
                        return;
                    }
                }

                int nodeIndex = currentNode.Index;
                if (nodeIndex >= 0)
                {
                    // Removing the root detaches its whole subtree; the callers' loops then only
                    // add nodes to detached parents, which return at the first check.
                    treeView.Nodes[nodeIndex].Remove();
                }

                return;
            }

            //実際の場所表示に処理を移行する
            var parentDir = new DirectoryInfo(node.FullPath);
            // GetDirectories can throw for folders without access rights; the exception is caught
            // in this call, so the parent's loop goes on with the next sibling.
            foreach (var dir in parentDir.GetDirectories())
            {
                TreeNode childNode = node.Nodes.Add(dir.Name);
                childNode.ImageIndex = 0;
                childNode.SelectedImageIndex = 0;
                treeViewInsertFolder(childNode);
            }
        }
        catch (Exception ex)
        {
            // Answering No sets _Interruption, which cuts off loading of this root at the next
            // call.
            if (Common.Interaction.Message.ErrorInterruption(ex) == DialogResult.No)
            {
                _Interruption = true;
            }
        }
    }

    /// <summary>
    /// Returns a new w x h bitmap with the image scaled to fit, aspect ratio kept and centred on
    /// white. Example: a 100x50 image into 32x24 gives ratios 0.32 and 0.48, uses 0.32, and draws
    /// 32x16 at (0, 4). The caller owns and disposes the result.
    /// </summary>
    private Image createThumbnail(Image image, int w, int h)
    {
        // 新しくBitmapを作成して、Graphics.FromImageメソッドで画像オブジェクトに描画する
        Bitmap bitmap = new Bitmap(w, h);

        using (Graphics graphics = Graphics.FromImage(bitmap))
        {

            // 表示向領域に描画する前に明示的にクリアする
            graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, w, h); //背景 white

            // アスペクト比を維持したまま最大横幅になるようにする
            float ratioX = w / (float)image.Width;
            float ratioY = h / (float)image.Height;
            float ratio = Math.Min(ratioX, ratioY);
            float drawWidth = image.Width * ratio;
            float drawHeight = image.Height * ratio;

            //画像が中央に来るように調整する
            graphics.DrawImage(image, (w - drawWidth) / 2f, (h - drawHeight) / 2f, drawWidth, drawHeight);
        }

        return bitmap;
    }

    /// <summary>
    /// 右側のリストビューに画像を表示する。
    /// </summary>
    /// <param name="node"></param>
    private void ViewThumbnail(TreeNode node)
    {
        // A null node, as from the constructor's first SelectedIndex assignment before any node is
        // selected, leaves the list untouched.
        if (node == null || string.IsNullOrEmpty(node.FullPath))
        {
            return;
        }

        // Cleared before the directory check, so a vanished folder shows an empty list rather than
        // the previous folder's symbols.
        ilSymbol.Images.Clear();
        lvSymbols.Items.Clear();

        if (!Directory.Exists(node.FullPath))
        {
            return;
        }

        string[] getFilePathStrings;
        try
        {
            // Only .dwg files directly in this folder are taken; any path containing "recover" is
            // left out.
            getFilePathStrings = Directory.GetFiles(node.FullPath, "*.dwg").Where(f=>!f.Contains("recover")).ToArray();
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException or IOException)
        {
            // An unreadable folder just shows an empty list.
            return;
        }

        if (getFilePathStrings.Length == 0)
        {
            return;
        }

        // Set before any image is added, so every thumbnail is drawn at the cell size chosen in
        // menuSymDisplay.
        ilSymbol.ImageSize = _symbolSize[menuSymDisplay.SelectedIndex];
        lvSymbols.LargeImageList = ilSymbol;

        //リストビューアイテムを取得して行く
        int idx = 0;//idxという変数を設定
        // idx counts added images, keeping each item's ImageIndex in step with ilSymbol, because a
        // skipped file adds neither an image nor an item.
        foreach (string path in getFilePathStrings)
        {
            // The whole path is tested, so a folder name containing the filter text also hides
            // every file in that folder.
            if (!path.Contains(menuSymHV.ComboBox.SelectedValue.ToString()))
            {
                // The thumbnail is the .png with the same base name beside the .dwg.
                string thumbnailPath = Path.ChangeExtension(path, ".png");
                if (!File.Exists(thumbnailPath))
                {
                    thumbnailPath = _nonePath;
                }
                // Image.FromFile keeps the file open until disposal; both images are disposed at
                // the end of each iteration.
                using var image = Image.FromFile(thumbnailPath);
                using Image thumbnail = createThumbnail(image, ilSymbol.ImageSize.Width, ilSymbol.ImageSize.Height);
                //ラージアイコンリストに追加
                ilSymbol.Images.Add(thumbnail);
                //リストビューアイテム生成
                ListViewItem item = lvSymbols.Items.Add(Path.GetFileNameWithoutExtension(path), idx++);
                //アイテムにファイルパスを保持させ
                item.Tag = path;
            }
        }
    }

    /// <summary>
    /// Runs on every selection change, including the ones set by the constructor and by
    /// right-click.
    /// </summary>
    private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
        TreeNode currentNode = treeView.SelectedNode;

        //右側にシンボルを表示する。
        ViewThumbnail(currentNode);
        //ツリーからルート除外ボタン活性化チェック
        ChangeMenuRemoveEnabled();
    }

    private void lvSymbols_DoubleClick(object sender, EventArgs e)
    {
        InsertSymbol();
    }

    /// <summary>
    /// 選択しているアイテムから　シンボル配置
    /// </summary>
    private void InsertSymbol()
    {
        // List items exist only after ViewThumbnail ran for a selected node, but the tree
        // selection may have been cleared since, so SelectedNode can be null below.
        ListView.SelectedListViewItemCollection item = lvSymbols.SelectedItems;
        // With nothing selected, for example after a double-click on empty space, nothing is
        // placed.
        if (item.Count <= 0)
        {
            return;
        }

        //階層文字列を生成する。（再帰ローカル関数）
        string hierarTree = treeView.SelectedNode?.Text ?? string.Empty;
        void createHieral(TreeNode node)
        {
            if (node == null)
            {
                return;
            }

            // Prefixes each ancestor in turn, so root R > A > selected B gives "R?A?B"; with no
            // selected node the string stays empty.
            hierarTree = $"{node.Text}{Separator}{hierarTree}";
            createHieral(node.Parent);
        }

        createHieral(treeView.SelectedNode?.Parent);

        //ユーザプロファイルにツリーの情報を保存しておく
        var userIO = new Common.Ini.UserIO();
        userIO.SetValue(Name, treeView.Name, hierarTree);
        // Also saves the current size and direction choices, which the constructor reads back
        // under the same keys.
        userIO.SetIntValue(Name, menuSymDisplay.Name, menuSymDisplay.SelectedIndex);
        userIO.SetIntValue(Name, menuSymHV.Name, menuSymHV.SelectedIndex);

        // Tag is the .dwg path stored by ViewThumbnail.
        SymbolPath = (string)item[0].Tag;
        // OK together with SymbolPath tells the caller a symbol was chosen; Close then raises
        // FormClosed, which saves the tree state.
        this.DialogResult = DialogResult.OK;
        Close();
    }

    ///<summary>
    /// 選択したシンボルのプレビュー画像を表示する。
    ///</summary>
    private void lvSymbols_Click(object sender, EventArgs e)
    {
        ListView.SelectedListViewItemCollection item = lvSymbols.SelectedItems;
        if (item.Count <= 0)
        {
            return;
        }

        // Takes the clicked item's .dwg path from Tag.
        string path = (string)item[0].Tag;
        //選択したシンボルの画像ファイルを表示する。
        picBox.ImageLocation = Path.ChangeExtension(path, "png");

    }

    /// <summary>
    /// Double-clicking the preview opens the selected symbol for editing.
    /// </summary>
    private void picBox_DoubleClick(object? sender, EventArgs e)
    {
        EditLvSymbol();
    }

    /// <summary>
    /// イベントハンドラから分離 
    /// 左右の表示画面の違いは、シンボル配置と図形編集に分割された事による物
    /// </summary>
    private void EditLvSymbol()
    {
        ListView.SelectedListViewItemCollection item = lvSymbols.SelectedItems;
        if (item.Count <= 0)
        {
            return;
        }

        string path = (string)item[0].Tag;

        // Unlike InsertSymbol, DialogResult is not set and SymbolPath is left unchanged; only
        // EditSymbolPath carries this choice.
        EditSymbolPath = path;
        Close();

    }

    private void menuTreeExpand_Click(object sender, EventArgs e)
    {
        treeView.ExpandAll(); //ノードをすべて展開する
    }

    /// <summary>
    /// ツリーから選択したフォルダ
    /// 配下フォルダすべてを再帰的に展開する
    /// </summary>
    private void menuSelectedTreeExpand_Click(object sender, EventArgs e)
    {
        ExpandAllBelowSelectedNode();
    }
    /// <summary>
    /// Walks the whole tree and expands each node that has the selected node's text or lies below a
    /// node with that text; matching is by text, not by node identity.
    /// </summary>
    private void ExpandAllBelowSelectedNode()
    {
        if (treeView.SelectedNode == null)
        {
            return;
        }


        // 再帰的にノードを展開する
        void nodeExpand(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes.Cast<TreeNode>())
            {
                // CheckParents tests the node and all its ancestors, so the selected node and
                // every descendant of it are expanded.
                if (CheckParents(node, treeView.SelectedNode.Text))
                {
                    node.Expand();
                }
                //再帰処理でツリーを開く
                if (node.Nodes.Count != 0)
                {
                    nodeExpand(node.Nodes);
                }
            }
        }
        nodeExpand(treeView.Nodes);

    }

    /// <summary>
    /// ツリーの折りたたみ
    /// </summary>
    private void menuTreeClose_Click(object sender, EventArgs e)
    {
        //ツリーを折りたたむ
        treeView.CollapseAll();

        ChangeMenuRemoveEnabled();

    }

    /// <summary>
    /// シンボル画像表示の切り替え
    /// </summary>
    private void menuSymDisplay_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebuilds the list with the new cell size from _symbolSize.
        TreeNode currentNode = treeView.SelectedNode;
        ViewThumbnail(currentNode);

    }
    /// <summary>
    /// シンボル画像表示の縦向き横向きの切り替え
    /// </summary>
    private void menuSymHV_SelectedIndexChanged(object sender, EventArgs e)
    {
        TreeNode currentNode = treeView.SelectedNode;
        ViewThumbnail(currentNode);
    }

    /// <summary>
    /// 選択したノードのステータス取得
    /// </summary>
    /// <param name="sNodeText">ini設定に保存してある、選択したノードの文字</param>
    /// <returns></returns>
    private SymbolStatus GetSelectedNodeStatus(string sNodeText)
    {
        //該当ノードは未登録
        if (sNodeText == string.Empty)
        {
            // A default struct has a null FolderName, so no node is reselected.
            return new SymbolStatus() { };
        }
        //「|」 で区切った単語に分ける
        string[] secSymNode = sNodeText.Split('|');
        //「|」 で区切った単語が足りない場合は未登録 階層が少なくとも3つは存在している
        if (secSymNode.Length < 3)
        {
            // Fewer than three fields, for example "A|1", is treated as no saved selection.
            return new SymbolStatus() { };
        }

        SymbolStatus sSS = new SymbolStatus();
        //フォルダ名
        sSS.FolderName = secSymNode[0];
        //階層
        if (int.TryParse(secSymNode[1], out int level))
        {
            sSS.Level = level;
        }
        else
        {
            // -1 never equals a TreeNode.Level, so an unreadable level prevents any match.
            sSS.Level = -1;
        }
        //末尾から２つ目のノードからの親のリスト
        List<string> parentsname = [];
        // Fields from index 2 on are ancestors, nearest first; the empty padding written for roots
        // is dropped, so "R|0||" gives an empty list.
        for (int iLoop = 2; iLoop < secSymNode.Length; iLoop++)
        {
            string text = secSymNode[iLoop];
            if (text != string.Empty)
            {
                parentsname.Add(text);
            }
        }
        sSS.ParentsName = parentsname;

        return sSS;
    }

    /// <summary>
    /// 選択したノードからルートのノードを取得する
    /// </summary>
    /// <param name="treeNode">選択したノード</param>
    /// <returns></returns>
    private TreeNode FindRootNode(TreeNode treeNode)
    {
        while (treeNode.Parent != null)
        {
            treeNode = treeNode.Parent; // 親ノードに移動
        }
        return treeNode;
    }

    /// <summary>
    /// 選択したノードからルートの名称を取得する
    /// </summary>
    /// <param name="treeNode">選択したノード</param>
    /// <returns></returns>
    private string FindRootNodeName(TreeNode treeNode)
    {
        return FindRootNode(treeNode).Text;
    }

    /// <summary>
    /// 選択したノードより指定した階層分上の親のノードの名称が一致しているかを取得する
    /// </summary>
    /// <param name="treeNode">選択したノード</param>
    /// <param name="levelHigher">上に遡る階層数</param>
    /// <param name="parentName">親のノードの名称</param>
    /// <returns></returns>
    private bool CheckParent(TreeNode treeNode, int levelHigher, string parentName)
    {
        // A distance of zero or less, or an empty name, never matches.
        if (levelHigher <= 0 || parentName == string.Empty)
        {
            return false;
        }

        // 指定された階層分だけ上に移動
        for (int i = 0; i < levelHigher; i++)
        {
            // Running out of ancestors before reaching the distance means no match.
            if (treeNode.Parent == null)
            {
                return false;
            }
            treeNode = treeNode.Parent;
        }

        // 指定した文字列と一致するか確認
        return treeNode.Text.Equals(parentName);
    }

    /// <summary>
    /// 選択したノードより上の現在からルートまでの全ての親ノードのパスが一致しているかを確認する
    /// </summary>
    /// <param name="treeNode">選択したノード</param>
    /// <param name="parentsName">選択したノードより上の親のノードの全て</param>
    /// <returns></returns>
    private bool CheckAllParents(TreeNode treeNode, List<string> parentsName)
    {
        // An empty list is a mismatch; both callers call this only for nodes below level 0, whose
        // saved lists hold at least the root.
        if (parentsName == null || parentsName.Count == 0)
        {
            return false;
        }

        for (int iLoop = 0; iLoop < parentsName.Count; iLoop++)
        {
            // parentsName[i] is compared with the ancestor i+1 levels up, the nearest-first order
            // GetAllParents produces; ancestors beyond the end of the list are not checked.
            if (!CheckParent(treeNode, iLoop + 1, parentsName[iLoop]))
            {
                return false;
            }
        }

        return true;

    }

    /// <summary>
    /// ini設定を読み込んでツリーの表示状態を決めて行く
    /// </summary>
    /// <param name="userIO">userIO</param>
    /// <returns></returns>
    private Hashtable GetSymbolsInfo(Common.Ini.UserIO userIO)
    {
        //ハッシュテーブル(受けとるもの)
        Hashtable rHashtable = [];

        //前回選択したシンボルディレクトリを展開する
        for (int iLoop = 1; iLoop <= MaxcountPath; iLoop++)
        {
            //新規ini保存したフォルダパス数分だけ処理を繰り返す
            string statusNode = userIO.GetValue("SymbolStatus", iLoop.ToString(), "");
            // Indexes with no status string are skipped, so their roots open fully collapsed.
            if (statusNode == string.Empty)
            {
                continue;
            }

            string symPath = userIO.GetValue("Symbol", iLoop.ToString(), "");
            // When a root path repeats, the status list from its first index is kept.
            if (symPath == string.Empty || rHashtable.ContainsKey(symPath))
            {
                continue;
            }
            List<SymbolStatus> symbolStatusList = GetSymbolStatus(symPath, statusNode);
            rHashtable[symPath] = symbolStatusList;
        }

        return rHashtable;
    }

    /// <summary>
    /// シンボル表示状態取得
    /// </summary>
    /// <param name="path">シンボルフォルダ</param>
    /// <param name="nodeText">シンボルフォルダ配下の情報</param>
    /// <returns>展開状態情報</returns>
    private List<SymbolStatus> GetSymbolStatus(string path, string nodeText)
    {
        //ini保存内容で「,」で区切った内容
        //展開状態から向き状態まで
        string[] statusText = nodeText.Split(',');
        if (statusText.Length == 0)
        {
            return [];
        }
        List<SymbolStatus> symbolStatusList = [];
        for (int iLoop = 0; iLoop < statusText.Length; iLoop++)
        {
            //展開状態から縦横表示状態
            string[] secSymNode = statusText[iLoop].Split('|');
            //「|」 で区切った単語が足りない場合は未登録 ( フォルダは複数になりうるので、2～ 自由。)
            if (secSymNode.Length < 4)
            {
                // Each node entry needs name, level and T/F; shorter entries are skipped. Root
                // entries carry two empty padding fields, so "R|0|T||" has five fields.
                continue;
            }

            SymbolStatus sSS = new()
            {
                FolderName = secSymNode[0]          //フォルダ名
            };
            sSS.Level = int.TryParse(secSymNode[1], out int level) ? level : -1;       //階層
            // Anything other than "T" counts as collapsed.
            sSS.IsExpanded = secSymNode[2] == "T";      //展開状態 true:展開、false:折りたたみ

            //末尾から３つ前のノードは　親のリスト　親チェック ( フォルダは複数になりうるので、3～ 自由。)
            List<string> parentsName = [];
            // Ancestors come nearest first; empty padding fields are dropped.
            for (int jLoop = 3; jLoop < secSymNode.Length; jLoop++)
            {
                string text = secSymNode[jLoop];
                if (text != string.Empty)
                {
                    parentsName.Add(text);
                }
            }
            sSS.ParentsName = parentsName;

            symbolStatusList.Add(sSS);
        }

        return symbolStatusList;
    }

    /// <summary>
    /// シンボル表示状態を設定
    /// </summary>
    private void SetIniSymbolStatus()
    {
        //新規保存
        var userIO = new Common.Ini.UserIO();

        //選択したノードの設定
        TreeNode currentNode = treeView.SelectedNode;
        // With no selection no SN key is written, and since FormClosed deleted the section, no
        // node is reselected next time.
        if (currentNode != null)
        {
            string fileName = currentNode.Text;             //選択したフォルダ名
            List<string> parentsName = GetAllParents(currentNode); //選択したフォルダより上の親のみ
            int level = currentNode.Level;                  //フォルダの階層
            string sName = fileName + "|" + level + "|";    //選択したフォルダ名と階層
            //選択したノードより上のすべての親ノードを「|」を区切りにして連結する
            for (int iLoop = 0; iLoop < parentsName.Count; iLoop++)
            {
                string parentName = parentsName[iLoop];
                sName = sName + parentName + "|";
            }
            //末尾の「|」を削除する
            sName = sName.TrimEnd('|');

            //親がいないのであれば、残りの項目を空欄で埋めて置くように。
            if (parentsName.Count == 0)
            {
                // A selected root gives "R|0||", which splits into four fields and passes the
                // three-field minimum in GetSelectedNodeStatus.
                sName += "||"; //空白×2
            }

            userIO.SetValue("SymbolStatus", "SN", sName); //「SN」は選択したノードのキー
        }

        //シンボル状態をfor文で取得
        string symbolStatusText = string.Empty;
        // Appends one entry per node of the root named path, depth first, root first. For root R
        // expanded with a collapsed child A, the result after the final comma is trimmed is
        // "R|0|T||,A|1|F|R".
        void getNodeInfo(string path, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes.Cast<TreeNode>())
            {
                // Other roots and their subtrees are skipped, so each call writes only the tree of
                // path.
                if (!path.Equals(FindRootNodeName(node)))
                {
                    continue;
                }
                string nodeName = node.Text;                        //フォルダ名
                int level = node.Level;                             //フォルダの階層
                string isExpanded = node.IsExpanded ? "T" : "F";    //展開／折りたたみステータス
                List<string> parentsName = GetAllParents(node);         //上の親ノードの全て

                if (level >= 0)
                {
                    //フォルダ名と階層と展開状態と親のノードの情報を保存する
                    symbolStatusText = symbolStatusText + nodeName + "|" + level + "|" + isExpanded + "|";
                    //選択したノードより上のすべての親ノードを「|」を区切りにして連結する
                    for (int iLoop = 0; iLoop < parentsName.Count; iLoop++)
                    {
                        string parentName = parentsName[iLoop];
                        symbolStatusText = symbolStatusText + parentName + "|";
                    }
                    //末尾の「|」を削除する
                    symbolStatusText = symbolStatusText.TrimEnd('|');
                    //親がいないのであれば、残りの項目を空欄で埋めて置くように。
                    if (parentsName.Count == 0)
                    {
                        symbolStatusText = symbolStatusText + "||";
                    }
                    //取得した次のノードは、カンマで区切る
                    symbolStatusText = symbolStatusText + ",";
                }
                //再帰処理でツリーを開く
                if (node.Nodes.Count != 0)
                {
                    getNodeInfo(path, node.Nodes);
                }
            }
        }

        //フォルダ数分確認する
        int rCount = 1;
        for (int jLoop = 0; jLoop < treeView.Nodes.Count; jLoop++)
        {
            // Reset per root so each SymbolStatus key holds only that root's nodes.
            symbolStatusText = string.Empty;
            string path = treeView.Nodes[jLoop].FullPath;
            getNodeInfo(path, treeView.Nodes);

            //最後に格納した表示状態のデータを最後に保存した「,」を取り除いて保存する
            symbolStatusText = symbolStatusText.TrimEnd(',');
            // Uses the same key number as the root's Symbol entry written in FormClosed;
            // GetSymbolsInfo pairs the two by that number.
            userIO.SetValue("SymbolStatus", (jLoop + 1).ToString(), symbolStatusText);

            rCount += 1;
            if (rCount > MaxcountPath)
            {
                break;
            }

        }
    }

    /// <summary>
    /// 選択したノードの上階層の　【ツリー名称】　のリストを取得
    /// </summary>
    /// <param name="treeNode">選択したノード</param>
    /// <returns>リスト</returns>
    private List<string> GetAllParents(TreeNode treeNode)
    {
        List<string> parentsName = [];

        // Nearest parent first, root last: B under A under R gives [A, R].
        while (treeNode.Parent != null)
        {
            treeNode = treeNode.Parent;
            parentsName.Add(treeNode.Text);
        }
        return parentsName;
    }

    /// <summary>
    /// 指定したノード自身か、その親ノードのいずれかが指定した名称かを確認する
    /// </summary>
    /// <param name="node">選択したノード</param>
    /// <param name="text">展開したフォルダ名称</param>
    private bool CheckParents(TreeNode node, string text)
    {
        bool chk = false;
        while (true)
        {
            chk = node.Text.Equals(text); //名称が一致しているか check

            //名称が一致した場合か、遡る階層が残ってない場合に抜ける
            if (chk || node.Parent == null)
            {
                break;
            }

            node = node.Parent;
        }

        return chk;
    }


    /// <summary>
    /// シンボル一覧で右クリックされた時にメニューを表示する。
    /// </summary>
    private void lvSymbols_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            ShowMenuFileOperations();
        }
    }
    /// <summary>
    /// The open-folder item stays enabled, since it acts on the tree selection rather than the list
    /// selection.
    /// </summary>
    private void ShowMenuFileOperations()
    {
        //選択していないとメニューが意味をなさないので、ガード
        if (lvSymbols.SelectedItems.Count <= 0)
        {
            this.menuFileOperationsInsertSymbol.Enabled = false;    //シンボル配置メニュー禁止
            this.menuFileOperationsOpenFile.Enabled = false;    //ファイルを開くメニュー禁止
        }
        else
        {
            this.menuFileOperationsInsertSymbol.Enabled = true;   //シンボル配置メニュー許可
            this.menuFileOperationsOpenFile.Enabled = true;  //ファイルを開くメニュー許可
        }

        this.menuFileOperations.Show(Cursor.Position);
    }

    private void menuFileOperationsInsertSymbol_Click(object? sender, EventArgs e)
    {
        InsertSymbol();
    }

    private void menuFileOperationsOpenFile_Click(object? sender, EventArgs e)
    {
        EditLvSymbol();
    }
    /// <summary>
    /// Handles the open-folder item of both context menus; it opens the folder of the tree's
    /// selected node in Explorer.
    /// </summary>
    private void menuFileOperationsOpenFolder_Click(object? sender, EventArgs e)
    {
        var node = treeView.SelectedNode;
        if (node == null || string.IsNullOrEmpty(node.FullPath))
        {
            return;
        }

        string folderPath = node.FullPath;
        if (!Directory.Exists(folderPath))
        {
            return;
        }
        var startInfo = new System.Diagnostics.ProcessStartInfo()
        {
            FileName = "EXPLORER.EXE",
            Arguments = @"""" + folderPath + @"""",
            UseShellExecute = true,

        };
        System.Diagnostics.Process.Start(startInfo);
    }



    /// <summary>
    /// Selecting on MouseDown makes the right-clicked node current before MouseUp shows the menu; a
    /// click on empty space gives a null node.
    /// </summary>
    private void treeView_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            // 右クリックしたノードを選択状態にする
            treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);

        }
    }
    private void treeView_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            var currentNode = treeView.SelectedNode;
            if (currentNode == null)
            {
                return;
            }
            ViewThumbnail(currentNode);
            // The menu items act on treeView.SelectedNode, set in treeView_MouseDown.
            this.menuTreeFolder.Show(Cursor.Position);
        }
    }

    private void menuTreeFolderExpand_Click(object? sender, EventArgs e)
    {
        var currentNode = treeView.SelectedNode;
        if (currentNode == null)
        {
            return;
        }
        currentNode.Expand();
    }

    private void menuTreeFolderAllExpand_Click(object? sender, EventArgs e)
    {
        ExpandAllBelowSelectedNode();
    }

    private void menuTreeFolderClose_Click(object? sender, EventArgs e)
    {
        var currentNode = treeView.SelectedNode;
        if (currentNode == null)
        {
            return;
        }
        currentNode.Collapse();
    }

    /// <summary>
    /// Listviewの項目の余白部分がクリックされた状態の変更通知（処理なし）
    /// </summary>
    private void IsClickedMarginPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
    }

    /// <summary>
    /// ツリーから選択したルートの除外ボタン
    /// 活性化チェック
    /// </summary>
    private void ChangeMenuRemoveEnabled()
    {
        if (treeView.Nodes.Count == 0)
        {
            //除外ボタンを非活性化
            this.menuRemove.Enabled = false;
            return;
        }

        //未選択状態のノードだったら終了
        if (treeView.SelectedNode == null)
        {
            //除外ボタンを非活性化
            this.menuRemove.Enabled = false;
            return;
        }

        // Only roots can be removed, so any deeper selection disables the button.
        if (treeView.SelectedNode.Level != 0)
        {
            this.menuRemove.Enabled = false;
            return;
        }

        //除外ボタンを活性化
        this.menuRemove.Enabled = true;
    }

    /// <summary>
    /// ツリー追加ボタン
    /// 活性化チェック
    /// </summary>
    private void ChangeMenuOpenButtonEnabled()
    {
        // Disabled at five roots, matching the limit check in menuOpen_Click.
        if (treeView.Nodes.Count >= MaxcountPath)
        {
            //追加ボタンを非活性化
            this.menuOpen.Enabled = false;
            return;
        }
        //追加ボタンを活性化
        this.menuOpen.Enabled = true;
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the tree and the preview share the left split container and the list view
    /// fills the right one; event handlers are wired here, so renaming a handler means updating its
    /// += line.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInsertSymbol));
        treeView = new TreeView();
        imageIcon = new ImageList(components);
        lvSymbols = new Control.CustomListView();
        ilSymbol = new ImageList(components);
        menuStrip = new MenuStrip();
        menuOpen = new ToolStripMenuItem();
        menuRemove = new ToolStripMenuItem();
        menuTreeExpand = new ToolStripMenuItem();
        menuSelectedTreeExpand = new ToolStripMenuItem();
        menuTreeClose = new ToolStripMenuItem();
        menuSymDisplay = new ToolStripComboBox();
        menuSymHV = new ToolStripComboBox();
        folderDialog = new FolderBrowserDialog();
        splitBase = new SplitContainer();
        splitLeft = new SplitContainer();
        picBox = new PictureBox();
        menuFileOperations = new ContextMenuStrip(components);
        menuFileOperationsInsertSymbol = new ToolStripMenuItem();
        menuFileOperationsOpenFile = new ToolStripMenuItem();
        menuFileOperationsOpenFolder = new ToolStripMenuItem();
        menuTreeFolder = new ContextMenuStrip(components);
        menuTreeFolderExpand = new ToolStripMenuItem();
        menuTreeFolderAllExpand = new ToolStripMenuItem();
        menuTreeFolderClose = new ToolStripMenuItem();
        menuTreeFolderOpenFolder = new ToolStripMenuItem();
        menuStrip.SuspendLayout();
        (splitBase).BeginInit();
        splitBase.Panel1.SuspendLayout();
        splitBase.Panel2.SuspendLayout();
        splitBase.SuspendLayout();
        (splitLeft).BeginInit();
        splitLeft.Panel1.SuspendLayout();
        splitLeft.Panel2.SuspendLayout();
        splitLeft.SuspendLayout();
        ((ISupportInitialize)picBox).BeginInit();
        menuFileOperations.SuspendLayout();
        menuTreeFolder.SuspendLayout();
        SuspendLayout();
        // 
        // treeView
        // 
        treeView.AllowDrop = true;
        treeView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        treeView.HideSelection = false;
        treeView.HotTracking = true;
        treeView.ImageIndex = 0;
        treeView.ImageList = imageIcon;
        treeView.Location = new Point(0, 0);
        treeView.Name = "treeView";
        treeView.SelectedImageIndex = 0;
        treeView.Size = new Size(274, 346);
        treeView.TabIndex = 0;
        treeView.AfterSelect += treeView_AfterSelect;
        treeView.MouseDown += treeView_MouseDown;
        treeView.MouseUp += treeView_MouseUp;
        // 
        // imageIcon
        // 
        // The form's .resx (this list's two images) is not in the repo: the folder image comes from the program's resources.
        imageIcon.Images.AddRange([Properties.Resources.NewFolder16, Properties.Resources.NewFolder16]);
        imageIcon.TransparentColor = Color.Transparent;
        imageIcon.Images.SetKeyName(0, "NewFolder16.ico");
        imageIcon.Images.SetKeyName(1, "");
        // 
        // lvSymbols
        // 
        lvSymbols.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        lvSymbols.BorderStyle = BorderStyle.FixedSingle;
        lvSymbols.GridLines = true;
        lvSymbols.HideSelection = false;
        lvSymbols.IsClickedMargin = false;
        lvSymbols.Location = new Point(0, 0);
        lvSymbols.MultiSelect = false;
        lvSymbols.Name = "lvSymbols";
        lvSymbols.Size = new Size(659, 524);
        lvSymbols.TabIndex = 4;
        lvSymbols.UseCompatibleStateImageBehavior = false;
        lvSymbols.Click += lvSymbols_Click;
        lvSymbols.MouseUp += lvSymbols_MouseUp;
        lvSymbols.DoubleClick += lvSymbols_DoubleClick;
        // 
        // ilSymbol
        // 
        ilSymbol.ColorDepth = ColorDepth.Depth8Bit;
        ilSymbol.ImageSize = new Size(16, 16);
        ilSymbol.TransparentColor = Color.Transparent;
        // 
        // menuStrip
        // 
        menuStrip.Items.AddRange(new ToolStripItem[] { menuOpen, menuRemove, menuTreeExpand, menuSelectedTreeExpand, menuTreeClose, menuSymDisplay, menuSymHV });
        menuStrip.Location = new Point(0, 0);
        menuStrip.Name = "menuStrip";
        menuStrip.Size = new Size(939, 27);
        menuStrip.TabIndex = 6;
        menuStrip.Text = "menuStrip1";
        // 
        // menuOpen
        // 
        menuOpen.BackgroundImageLayout = ImageLayout.Stretch;
        menuOpen.Image = Properties.Resources.NewFolder16;
        menuOpen.Name = "menuOpen";
        menuOpen.Size = new Size(112, 23);
        menuOpen.Text = "ツリーにパス追加";
        menuOpen.Click += menuOpen_Click;
        // 
        // menuRemove
        // 
        menuRemove.Image = Properties.Resources.Remove;
        menuRemove.Name = "menuRemove";
        menuRemove.Size = new Size(122, 23);
        menuRemove.Text = "ツリーからパス除外";
        menuRemove.Click += menuRemove_Click;
        // 
        // menuTreeExpand
        // 
        menuTreeExpand.Image = Properties.Resources.FoldersExpand;
        menuTreeExpand.Name = "menuTreeExpand";
        menuTreeExpand.Size = new Size(84, 23);
        menuTreeExpand.Text = "ツリー展開";
        menuTreeExpand.Click += menuTreeExpand_Click;
        // 
        // menuSelectedTreeExpand
        // 
        menuSelectedTreeExpand.Image = Properties.Resources.FoldersExpand;
        menuSelectedTreeExpand.Name = "menuSelectedTreeExpand";
        menuSelectedTreeExpand.Size = new Size(94, 23);
        menuSelectedTreeExpand.Text = "フォルダ展開";
        menuSelectedTreeExpand.Click += menuSelectedTreeExpand_Click;
        // 
        // menuTreeClose
        // 
        menuTreeClose.Image = Properties.Resources.FolderClose;
        menuTreeClose.Name = "menuTreeClose";
        menuTreeClose.Size = new Size(109, 23);
        menuTreeClose.Text = "ツリー折りたたみ";
        menuTreeClose.Click += menuTreeClose_Click;
        // 
        // menuSymDisplay
        // 
        menuSymDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
        menuSymDisplay.Items.AddRange(new object[] { "シンボル表示小", "シンボル表示大" });
        menuSymDisplay.Name = "menuSymDisplay";
        menuSymDisplay.Size = new Size(121, 23);
        menuSymDisplay.SelectedIndexChanged += menuSymDisplay_SelectedIndexChanged;
        // 
        // menuSymHV
        // 
        menuSymHV.DropDownStyle = ComboBoxStyle.DropDownList;
        menuSymHV.Items.AddRange(new object[] { "縦方向", "横方向" });
        menuSymHV.Name = "menuSymHV";
        menuSymHV.Size = new Size(121, 23);
        menuSymHV.SelectedIndexChanged += menuSymHV_SelectedIndexChanged;
        // 
        // splitBase
        // 
        splitBase.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        splitBase.Location = new Point(2, 33);
        splitBase.Name = "splitBase";
        splitBase.AutoScaleDimensions = new SizeF(6F, 12F);
        splitBase.AutoScaleMode = AutoScaleMode.Font;
        // 
        // splitBase.Panel1
        // 
        splitBase.Panel1.Controls.Add(splitLeft);
        // 
        // splitBase.Panel2
        // 
        splitBase.Panel2.Controls.Add(lvSymbols);
        splitBase.Size = new Size(937, 524);
        splitBase.SplitterDistance = 274;
        splitBase.TabIndex = 8;
        // 
        // splitLeft
        // 
        splitLeft.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        splitLeft.Location = new Point(0, 0);
        splitLeft.Name = "splitLeft";
        splitLeft.Orientation = Orientation.Horizontal;
        splitLeft.AutoScaleDimensions = new SizeF(6F, 12F);
        splitLeft.AutoScaleMode = AutoScaleMode.Font;
        // 
        // splitLeft.Panel1
        // 
        splitLeft.Panel1.Controls.Add(treeView);
        // 
        // splitLeft.Panel2
        // 
        splitLeft.Panel2.Controls.Add(picBox);
        splitLeft.Size = new Size(274, 524);
        splitLeft.SplitterDistance = 346;
        splitLeft.TabIndex = 1;
        // 
        // picBox
        // 
        picBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        picBox.Location = new Point(0, 0);
        picBox.Name = "picBox";
        picBox.Size = new Size(274, 174);
        picBox.SizeMode = PictureBoxSizeMode.Zoom;
        picBox.TabIndex = 0;
        picBox.TabStop = false;
        picBox.DoubleClick += picBox_DoubleClick;
        // 
        // menuFileOperations
        // 
        menuFileOperations.Items.AddRange(new ToolStripItem[] { menuFileOperationsInsertSymbol, menuFileOperationsOpenFile, menuFileOperationsOpenFolder });
        menuFileOperations.Name = "menuFileOperations";
        menuFileOperations.Size = new Size(138, 70);
        // 
        // menuFileOperationsInsertSymbol
        // 
        menuFileOperationsInsertSymbol.Name = "menuFileOperationsInsertSymbol";
        menuFileOperationsInsertSymbol.Size = new Size(137, 22);
        menuFileOperationsInsertSymbol.Text = "シンボル配置";
        menuFileOperationsInsertSymbol.Click += menuFileOperationsInsertSymbol_Click;
        // 
        // menuFileOperationsOpenFile
        // 
        menuFileOperationsOpenFile.Name = "menuFileOperationsOpenFile";
        menuFileOperationsOpenFile.Size = new Size(137, 22);
        menuFileOperationsOpenFile.Text = "ファイルを開く";
        menuFileOperationsOpenFile.Click += menuFileOperationsOpenFile_Click;
        // 
        // menuFileOperationsOpenFolder
        // 
        menuFileOperationsOpenFolder.Name = "menuFileOperationsOpenFolder";
        menuFileOperationsOpenFolder.Size = new Size(137, 22);
        menuFileOperationsOpenFolder.Text = "フォルダを開く";
        menuFileOperationsOpenFolder.Click += menuFileOperationsOpenFolder_Click;
        // 
        // menuTreeFolder
        // 
        menuTreeFolder.Items.AddRange(new ToolStripItem[] { menuTreeFolderExpand, menuTreeFolderAllExpand, menuTreeFolderClose, menuTreeFolderOpenFolder });
        menuTreeFolder.Name = "menuTreeFolder";
        menuTreeFolder.Size = new Size(138, 92);
        // 
        // menuTreeFolderExpand
        // 
        menuTreeFolderExpand.Name = "menuTreeFolderExpand";
        menuTreeFolderExpand.Size = new Size(137, 22);
        menuTreeFolderExpand.Text = "展開";
        menuTreeFolderExpand.Click += menuTreeFolderExpand_Click;
        // 
        // menuTreeFolderAllExpand
        // 
        menuTreeFolderAllExpand.Name = "menuTreeFolderAllExpand";
        menuTreeFolderAllExpand.Size = new Size(137, 22);
        menuTreeFolderAllExpand.Text = "すべて展開";
        menuTreeFolderAllExpand.Click += menuTreeFolderAllExpand_Click;
        // 
        // menuTreeFolderClose
        // 
        menuTreeFolderClose.Name = "menuTreeFolderClose";
        menuTreeFolderClose.Size = new Size(137, 22);
        menuTreeFolderClose.Text = "折りたたみ";
        menuTreeFolderClose.Click += menuTreeFolderClose_Click;
        // 
        // menuTreeFolderOpenFolder
        // 
        menuTreeFolderOpenFolder.Name = "menuTreeFolderOpenFolder";
        menuTreeFolderOpenFolder.Size = new Size(137, 22);
        menuTreeFolderOpenFolder.Text = "フォルダを開く";
        menuTreeFolderOpenFolder.Click += menuFileOperationsOpenFolder_Click;
        // 
        // FormInsertSymbol
        // 
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(939, 560);
        Controls.Add(menuStrip);
        Controls.Add(splitBase);
        KeyPreview = true;
        MinimumSize = new Size(800, 270);
        Name = "FormInsertSymbol";
        Text = "シンボル配置";
        FormClosed += FormSymbolInsert_FormClosed;
        menuStrip.ResumeLayout(false);
        menuStrip.PerformLayout();
        splitBase.Panel1.ResumeLayout(false);
        splitBase.Panel2.ResumeLayout(false);
        (splitBase).EndInit();
        splitBase.ResumeLayout(false);
        splitLeft.Panel1.ResumeLayout(false);
        splitLeft.Panel2.ResumeLayout(false);
        (splitLeft).EndInit();
        splitLeft.ResumeLayout(false);
        ((ISupportInitialize)picBox).EndInit();
        menuFileOperations.ResumeLayout(false);
        menuTreeFolder.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();

    }

    // シンボル表示状態
    private struct SymbolStatus
    {
        /// <summary>フォルダ名</summary>
        public string FolderName;
        /// <summary>親フォルダ名</summary>
        public List<string> ParentsName;
        /// <summary>階層</summary>
        public int Level;
        /// <summary>展開状態(true:展開,false:折りたたみ)</summary>
        public bool IsExpanded;
    }
}
