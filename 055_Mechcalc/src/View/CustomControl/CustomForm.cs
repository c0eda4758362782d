/*
 * Base modal dialog that is shown through the IJCAD host and, for dialogs opened without an owner,
 * remembers the window position in an ini section keyed by the form Name. ShowDialog() resets the
 * flags and clears the saved section for dialogs shown before any CustomForm has loaded. Load then
 * restores the saved position once some dialog has loaded before, and LocationChanged writes each
 * later move back. The static _isExec flag is shared by every CustomForm instance, subclasses
 * included.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mechcalc.Utility;

namespace Mechcalc.View.CustomControl;

public class CustomForm : Form
{
    /// <summary>
    ///     起動判定フラグ
    ///     起動中のダイアログは2個目では最終位置にならないため対応
    /// </summary>
    private static bool _isExec;

    /// <summary>
    ///     最終位置に表示する
    ///     最終位置に出すとIJcadの起動位置とずれるので
    ///     IJCADフォームのみ最終位置に表示
    /// </summary>
    private bool _isPrevPosition;

    /// <summary>
    ///     ロード成功フラグ
    ///     レイアウト移動中ノータイムなので
    /// </summary>
    private bool _isLoaded;

    /// <summary>
    ///     iniファイル管理用
    /// </summary>
    private CalcIni _iniFile;

    /// <summary>
    ///     デザイナ用コンテナ
    /// </summary>
    private IContainer components;

    /// <summary>
    ///     コンストラクタ
    /// </summary>
    public CustomForm()
    {
        InitializeComponent();
    }

    /// <summary>
    ///     モーダルダイアログ実行
    /// </summary>
    /// <returns>リターン値</returns>
    public new DialogResult ShowDialog()
    {
        // デザイン中は実行しない
        if (DesignMode)
        {
            return DialogResult.OK;
        }

        // Iniファイル管理生成
        _iniFile = new CalcIni();
        // 最終位置にとりあえず表示(オプションチェック前)
        _isPrevPosition = true;
        // Cleared before showing so that LocationChanged, fired while the form is laid out and
        // before Load finishes, cannot overwrite the stored position.
        _isLoaded = false;
        // 初回は前回位置を消す
        if (!_isExec)
        {
            // _isExec stays false until some CustomForm completes Load, so only dialogs shown
            // before that point delete their section, and a position kept from an earlier run is
            // not restored.
            _iniFile.DeleteSection(Name);
        }

        // The dialog is parented to the IJCAD main window handle.
        return Itjp.Ijcad.ApplicationServices.Application.ShowModalDialog(Itjp.Ijcad.ApplicationServices.Core.Application.MainWindow.Handle, this);
    }

    /// <summary>
    ///     モーダルダイアログ実行
    /// </summary>
    /// <param name="owner">表示親画面</param>
    /// <returns>リターン値</returns>
    public new DialogResult ShowDialog(Form owner)
    {
        // Owned dialogs neither save nor restore a position, and _iniFile is not created on this
        // path; LocationChanged depends on this false flag to leave it alone.
        _isPrevPosition = false;
        // デザイン中は実行しない
        if (DesignMode)
        {
            return DialogResult.OK;
        }

        return Itjp.Ijcad.ApplicationServices.Application.ShowModalDialog(owner, this);
    }

    // 画面ロード時の処理
    private void CustomForm_Load(object sender, EventArgs e)
    {
        // デザイナ実行時は実行しない
        if (DesignMode)
        {
            return;
        }

        // ログ出力
        Logger.Log.InfoFormat("■{0}画面起動＞＞", Text);

        // Icon
        var resources = new ComponentResourceManager(typeof(CustomForm));
        // The icon comes from this class's own resources, so subclasses show the base form's icon.
        Icon = (Icon)resources.GetObject("$this.Icon");

        // 最終位置取得
        if (_isPrevPosition && _isExec)
        {
            // Skipped for the first dialog of the process, which keeps the CenterParent start
            // position.
            SetLocation();
        }

        // ロード完了
        _isLoaded = true;
        // Moves are persisted only from here on, and setting _isExec stops later ShowDialog calls
        // from clearing sections.
        _isExec = true;
    }

    // 画面クローズ時の処理
    private void CustomForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        // デザイナ実行時は実行しない
        if (DesignMode)
        {
            return;
        }

        // ログ出力
        Logger.Log.InfoFormat("＜＜■{0}画面終了", Text);
    }

    /// <summary>
    ///     iniファイルから位置を取得してフォームを移動
    /// </summary>
    /// <returns>起動処理成功の有無</returns>
    private bool SetLocation()
    {
        try
        {
            // iniファイルにセクション未存在は完了
            if (!_iniFile.ExistSection(Name))
            {
                return false;
            }

            // 設定されている起動位置取得
            var formPosition = _iniFile.GetFormPosition(Name);
            if (formPosition.X < 0 || formPosition.Y < 0)
            {
                // Negative coordinates, such as a window on a monitor left of or above the
                // primary, are treated as invalid.
                return false;
            }

            // 画面サイズ取得
            var i = 0;
            // The bound is the sum of every screen's working-area width and height, not the real
            // desktop rectangle; with two 1920x1040 screens it is 3840 by 2080, so (4000, 100) is
            // rejected and (100, 1500) is accepted.
            var dispHight = 0;
            var dispWidth = 0;
            for (; i < Screen.AllScreens.Length; i++)
            {
                dispHight = dispHight + Screen.AllScreens[i].WorkingArea.Height;
                dispWidth = dispWidth + Screen.AllScreens[i].WorkingArea.Width;
            }

            // 取得位置が画面外の場合は完了
            if (formPosition.X > dispWidth || formPosition.Y > dispHight)
            {
                return false;
            }

            // 画面座標を設定
            Location = formPosition;
            return true;
        }
        catch (Exception)
        {
            // Do nothing
            return false;
        }
    }

    /// <summary>
    ///     フォーム位置変更時
    /// </summary>
    /// <param name="sender">送り主</param>
    /// <param name="e">イベントデータ</param>
    private void CustomForm_LocationChanged(object sender, EventArgs e)
    {
        // Ignores moves before Load completes and any move of an owned dialog.
        if (!_isLoaded || !_isPrevPosition)
        {
            return;
        }

        // iniファイルに書き込み
        _iniFile.SetFormPosition(Name, Location);
    }

    /// <summary>
    ///     使用中のリソースを破棄
    /// </summary>
    /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    ///     画面レイアウト初期化
    /// </summary>
    private void InitializeComponent()
    {
        SuspendLayout();
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        ClientSize = new Size(284, 261);
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "CustomForm";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        FormClosed += CustomForm_FormClosed;
        Load += CustomForm_Load;
        LocationChanged += CustomForm_LocationChanged;
        ResumeLayout(false);
    }
}
