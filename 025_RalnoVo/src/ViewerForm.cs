using System;
using System.Windows.Forms;

namespace RalnoVo
{
    /// <summary>
    /// 変換結果の図面を表示するウィンドウ
    /// </summary>
    public class ViewerForm : Form
    {
        private readonly Panel _viewPanel = new Panel { Dock = DockStyle.Fill };
        private readonly QualenixUnit _unit;
        private readonly string _dwgFile;

        public ViewerForm(string dwgFile)
        {
            _dwgFile = dwgFile;
            Text = System.IO.Path.GetFileName(dwgFile);
            Icon = Common.AppIcon;
            Width = 800;
            Height = 600;
            Controls.Add(_viewPanel);
            _unit = new QualenixUnit(this, _viewPanel);
            Load += (s, e) => _unit.SetUp(_dwgFile);
            Paint += (s, e) => _unit.MainWindow_Paint();
            Resize += (s, e) => _unit.MainWindow_Resize();
            FormClosing += (s, e) => _unit.MainWindow_FormClosing();
            _viewPanel.MouseMove += _unit.ViewPanel_MouseMove;
            _viewPanel.MouseDown += _unit.ViewPanel_MouseDown;
            _viewPanel.MouseUp += _unit.ViewPanel_MouseUp;
            _viewPanel.MouseWheel += _unit.ViewPanel_MouseWheel;
            _viewPanel.DoubleClick += _unit.ViewPanel_DoubleClick;
        }
    }
}
