/*
 * Temporarily limits the active document to an allow list of commands. The constructor clears the
 * pickfirst selection, disables switching documents and hooks two events. A lock-mode change is
 * vetoed unless its command is allowed, and a new pickfirst selection is cleared unless an allowed
 * command is running. Names are stored upper-cased, so matching ignores case. The OnCommand event
 * can overturn the list's verdict, and Dispose unhooks both events and re-enables document
 * activation.
 */
namespace EVNETO.Common.Utility
{
    using System;
    using System.Collections.Generic;
    using Itjp.Ijcad.ApplicationServices;
    using Itjp.Ijcad.ApplicationServices.Core;
    using Itjp.Ijcad.DatabaseServices;
    using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

    /// <summary>
    /// コマンドを一時的に使えなくする
    /// 使用例
    /// using (CommandDisabler dis = new CommandDisabler())
    /// {dis.AddAllowCommand("LINE");　//許可するコマンドを追加
    /// }
    /// </summary>
    public class CommandDisabler : IDisposable
    {
        public IEnumerable<string> AllowedCommands
        {
            get
            {
                return this._allowCommand;
            }
        }

        /// <summary>
        /// True by default, so pickfirst selections are cleared unless this is turned off.
        /// </summary>
        public bool DisableImpliedSelection { get; set; } = true;

        /// <summary>
        /// Handlers get the allow-list verdict by ref and may flip it either way.
        /// </summary>
        public event OnCommandHandler OnCommand;

        private List<string> _allowCommand = new List<string>();
        /// <summary>
        /// The document active at construction; Dispose detaches from this same document.
        /// </summary>
        private Document _curDocument;

        //　標準の挙動を考え禁止も選択も無い前提条件→有効なら許可
        public CommandDisabler()
        {
            // The constructor needs an active document and clears any existing selection first.
            this._curDocument = Application.DocumentManager.MdiActiveDocument;
            this._curDocument.Editor.SetImpliedSelection(new ObjectId[0]);
            Application.DocumentManager.DocumentLockModeChanged += this.OnDocumentLockModeChanged;
            Application.DocumentManager.DocumentActivationEnabled = false;
            this._curDocument.ImpliedSelectionChanged += this.OnImpliedSelectionChanged;
        }

        private void OnImpliedSelectionChanged(object sender, EventArgs e)
        {

            // With DisableImpliedSelection false, selections are left untouched.
            if (this.DisableImpliedSelection)
            {
                var doc = sender as Document;
                if (doc != null)
                {
                    var cur = doc.CommandInProgress;
                    // A selection made while an allowed command runs is kept. The running command
                    // name is upper-cased to match the stored names.
                    if (cur != null && this._allowCommand.Contains(cur.ToUpper()))
                    {
                        return;
                    }
                    else
                    {
                        // The handler detaches before clearing so that its own SetImpliedSelection
                        // call does not re-enter it, then reattaches.
                        doc.ImpliedSelectionChanged -= OnImpliedSelectionChanged;
                        doc.Editor.SetImpliedSelection(new ObjectId[0]);
                        doc.ImpliedSelectionChanged += OnImpliedSelectionChanged;

                    }
                }
            }
        }

        /// <summary>
        /// ロックのタイプが変わった。通常はコマンド実行。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDocumentLockModeChanged(object sender, DocumentLockModeChangedEventArgs e)
        {
            // Lock changes that carry no global command name are let through without consulting
            // the list.
            if (string.IsNullOrEmpty(e.GlobalCommandName))
            {
                return;
            }

            var allowExecute = this._allowCommand.Contains(e.GlobalCommandName.ToUpper());
            // For example, "line" is upper-cased to "LINE". If that name is in the list, the
            // verdict starts as true, and a handler may set it to false to veto the command.
            this.OnCommand?.Invoke(this, e.GlobalCommandName, ref allowExecute);
            if (allowExecute) { return; }

            // Veto cancels the command before it runs.
            e.Veto();
        }

        public void AddAllowCommand(string globalName)
        {
            // Names are compared after upper-casing, so adding "line" and then "LINE" stores one
            // entry.
            if (this._allowCommand.Contains(globalName.ToUpper()))
            {
                return;
            }
            this._allowCommand.Add(globalName.ToUpper());
        }

        public void RemoveAllowCommand(string globalName)
        {
            if (!this._allowCommand.Contains(globalName.ToUpper())) { return; }
            this._allowCommand.Remove(globalName.ToUpper());
        }

        public void AddAllowCommand(IEnumerable<string> globalNames)
        {
            // A null collection is ignored.
            if (globalNames == null)
            {
                return;
            }

            foreach (var name in globalNames)
            {
                this.AddAllowCommand(name);
            }
        }

        public void Dispose()
        {
            this._curDocument.ImpliedSelectionChanged -= this.OnImpliedSelectionChanged;
            Application.DocumentManager.DocumentLockModeChanged -= this.OnDocumentLockModeChanged;
            // Activation is re-enabled unconditionally, whatever its state was before
            // construction.
            Application.DocumentManager.DocumentActivationEnabled = true;
        }

        public delegate void OnCommandHandler(object sender, string globalCommand, ref bool allowExecute);
    }
}
