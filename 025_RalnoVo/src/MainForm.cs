using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace RalnoVo
{
    /// <summary>
    /// ビューワー画面。図面を表示し、開いた元ファイルを覚える。「一覧」で一覧表示に戻る。
    /// </summary>
    public class MainForm : Form
    {
        private readonly Panel _viewPanel = new Panel { Dock = DockStyle.Fill };
        private readonly Button _listButton = new Button { Text = "一覧", Dock = DockStyle.Top };
        private readonly QualenixUnit _unit;
        private readonly string _viewerFilePath;
        private readonly ConvertedDataCache _viewerCache;
        private readonly LayoutListCache _layoutCache;

        /// <summary>
        /// 閉じたあと一覧表示に戻るかどうか
        /// </summary>
        public bool ShowFileList { get; private set; }

        /// <summary>
        /// ビューワーで開いた元ファイル(一覧に加える)
        /// </summary>
        public List<string> OriginalFiles { get; } = new List<string>();

        /// <summary>
        /// An empty path opens the viewer without a drawing.
        /// </summary>
        public MainForm(ConvertedDataCache viewerCache, LayoutListCache layoutCache) : this(string.Empty, false, viewerCache, layoutCache)
        {
        }

        /// <param name="viewerFilePath">表示するファイル</param>
        /// <param name="isOriginalFile">表示するファイルが変換前の元ファイルなら true</param>
        public MainForm(string viewerFilePath, bool isOriginalFile, ConvertedDataCache viewerCache, LayoutListCache layoutCache)
        {
            _viewerFilePath = viewerFilePath;
            _viewerCache = viewerCache;
            _layoutCache = layoutCache;
            // Only an original file is recorded, never a converted one.
            if (isOriginalFile && !string.IsNullOrEmpty(viewerFilePath))
            {
                OriginalFiles.Add(viewerFilePath);
            }
            Text = string.IsNullOrEmpty(viewerFilePath) ? Common.DisplayName : $"{Path.GetFileName(viewerFilePath)} - {Common.DisplayName}";
            Icon = Common.AppIcon;
            Width = 800;
            Height = 600;
            // Docking follows reverse add order: the Top button takes its edge first, and the Fill
            // panel gets the rest.
            Controls.Add(_viewPanel);
            Controls.Add(_listButton);
            _listButton.Click += (s, e) =>
            {
                // Set before Close so that the caller can read it after the form has closed.
                ShowFileList = true;
                Close();
            };
            _unit = new QualenixUnit(this, _viewPanel);
            Load += (s, e) =>
            {
                // A path not recognised as DWG here, empty included, starts the viewer empty.
                if (FileUtil.IsDwgFile(_viewerFilePath, true))
                {
                    _unit.SetUp(_viewerFilePath);
                }
                else
                {
                    _unit.SetUp();
                }
            };
            Paint += (s, e) => _unit.MainWindow_Paint();
            Resize += (s, e) => _unit.MainWindow_Resize();
            // Forwarded on every close, including the close from the list button.
            FormClosing += (s, e) => _unit.MainWindow_FormClosing();
            _viewPanel.MouseMove += _unit.ViewPanel_MouseMove;
            _viewPanel.MouseDown += _unit.ViewPanel_MouseDown;
            _viewPanel.MouseUp += _unit.ViewPanel_MouseUp;
            _viewPanel.MouseWheel += _unit.ViewPanel_MouseWheel;
            _viewPanel.DoubleClick += _unit.ViewPanel_DoubleClick;
        }
    }
}
