/*
 * Scoped helpers for `using` blocks that change a piece of host state on construction and put it
 * back on Dispose: a system variable, the current UCS, or window redrawing. TemporarySysVar saves
 * the old value and sets the new one. It also subscribes to the active drawing's
 * SystemVariableChanged event, so a later change to the same variable becomes the value that is
 * restored. UCSReseter switches the editor to the identity UCS, and VetoRedraw sends the redraw
 * message to a window handle with 0 and then with 1. The subclasses only fix the variable name or
 * the window handle.
 */
using EVNETO.Common.EVNETOApp;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System.Runtime.InteropServices;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Common.Utility
{
    internal class TemporarySysVar : IDisposable
    {
        private string? _sysvarName = null;
        /// <summary>
        /// Value written back on dispose. Null means there is nothing left to restore, so
        /// ResetVariable does its work at most once.
        /// </summary>
        private object? _originalValue = null;

        public TemporarySysVar(string sysvar, object tempval)
        {
            try
            {
                _sysvarName = sysvar;
                // The old value is read before the new one is set. If setting throws, the catch
                // calls ResetVariable, which writes the saved value back and detaches the handler.
                _originalValue = Application.GetSystemVariable(sysvar);
                Application.SetSystemVariable(sysvar, tempval);

                // USE for System Variable Changed Event!!!!
                Application.DocumentManager.MdiActiveDocument.Database.SystemVariableChanged += RecordSystemVariableChange;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error($"System Variable Error : {sysvar}, Value = {tempval}", ex);
                ResetVariable();
            }
        }

        protected virtual void ResetVariable()
        {
            // Returns without doing anything if construction failed before the old value was read,
            // or if the value was already restored.
            if (string.IsNullOrEmpty(_sysvarName) || _originalValue == null)
            {
                return;
            }

            // Detaches the handler so this object stops tracking the variable once it has restored
            // it.
            Application.DocumentManager.MdiActiveDocument.Database.SystemVariableChanged -= RecordSystemVariableChange;
            Application.SetSystemVariable(_sysvarName, _originalValue);
            _originalValue = null;
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            ResetVariable();
        }
        #endregion


        /// <summary>
        /// システム変数の内容が変更されたら、その値を復元用の値（_originalValue）として記録する。
        /// </summary>
        private void RecordSystemVariableChange(object sender, SystemVariableChangedEventArgs e)
        {
            // Only a change to this object's own variable counts. For example, while OSMODE is
            // temporarily set, if other code sets OSMODE to 4, then 4 is what Dispose restores.
            if (e.Changed && e.Name == _sysvarName)
            {
                _originalValue = Application.GetSystemVariable(_sysvarName);
            }
        }
    }

    /// <summary>
    /// テンポラリ用 ObjectSnapMode　クラス
    /// </summary>
    internal class TemporaryOSMODE : TemporarySysVar
    {
        public TemporaryOSMODE(short tempval) : base("OSMODE", tempval)
        {}
    }

    internal class TemporarySNAPMODE : TemporarySysVar
    {
        public TemporarySNAPMODE(short tempval) : base("SNAPMODE", tempval)
        {}
    }

    internal class UCSReseter : IDisposable
    {
        private Editor? _editor = null;
        private Matrix3d _ucs = Matrix3d.Identity;

        public UCSReseter(Editor editor)
        {
            _editor = editor;
            if(editor != null)
            {
                // The UCS is saved before switching to identity so Reset can return to it. A null
                // editor leaves `_ucs` as identity, and Reset then does nothing.
                _ucs = editor.CurrentUserCoordinateSystem;
                editor.CurrentUserCoordinateSystem = Matrix3d.Identity;
            }
        }

        private void Reset()
        {
            if(_editor != null)
            {
                _editor.CurrentUserCoordinateSystem = _ucs;
            }
            // Clearing the editor makes a second Dispose a no-op.
            _editor = null;
        }

        #region IDisposable メンバ
        public void Dispose()
        {
            Reset();
        }
        #endregion
    }

    internal class VetoRedraw : IDisposable
    {
        private const uint SETREDRAW = 11;   // WM_SETREDRAW

        public IntPtr HWnd
        {
            get; protected set;
        } = IntPtr.Zero;

        public VetoRedraw(IntPtr hwnd)
        {
            HWnd = hwnd;
            AllowRedraw(HWnd, false);
        }

        #region IDisposable メンバ
        public void Dispose()
        {
            AllowRedraw(HWnd, true);
            HWnd = IntPtr.Zero;
        }
        #endregion

        protected void AllowRedraw(IntPtr hwnd, bool allow)
        {
            if(hwnd == IntPtr.Zero)
            {
                return;
            }

            // wParam 0 stops the window repainting and 1 allows it again. A zero handle is
            // skipped, so Dispose after disposal (HWnd is cleared) sends nothing.
            SendMessage(hwnd, SETREDRAW, allow ? 1 : 0, 0);
        }

        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, uint Msg, long wParam, long lParam);
    }

    internal class RedrawDisabler : VetoRedraw
    {
        /// <summary>
        /// Suppresses redrawing of the application's main window.
        /// </summary>
        public RedrawDisabler() : base(Application.MainWindow.Handle)
        {}
    }
}
