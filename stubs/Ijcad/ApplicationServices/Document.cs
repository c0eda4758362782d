// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.Document: an open drawing with its editor.
using System;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;

namespace Itjp.Ijcad.ApplicationServices
{
    public class Document : Runtime.RXObject
    {
        internal Document(string name, Database database)
        {
            Name = name;
            Database = database;
            Editor = new Editor(this);
        }

        public string Name { get; }
        public Database Database { get; }
        public Editor Editor { get; }
        public TransactionManager TransactionManager => Database.TransactionManager;
        /// <summary>
        /// This is always false here, even where the real host reports a drawing opened read-only.
        /// </summary>
        public bool IsReadOnly => false;
        public string CommandInProgress { get; private set; } = "";
        /// <summary>True when a lock-mode handler vetoed the command being started.</summary>
        public bool CommandVetoed { get; private set; }

        public event CommandEventHandler CommandWillStart;
        public event CommandEventHandler CommandEnded;
        public event CommandEventHandler CommandCancelled;
        public event CommandEventHandler CommandFailed;
        public event EventHandler BeginDocumentClose;

        public DocumentLock LockDocument() => new DocumentLock();

        public DocumentLock LockDocument(DocumentLockMode lockMode, string globalCommandName, string localCommandName, bool promptIfFails) => new DocumentLock();

        /// <summary>The document's window; the stand-in host shows none.</summary>
        public Windows.Window Window { get; } = new Windows.Window();

        public bool IsDisposed { get; private set; }

        /// <summary>The document's automation object; the stand-in host has none.</summary>
        public object GetAcadDocument() => null;

        /// <summary>Raised when the pick-first selection changes (SetImpliedSelection).</summary>
        public event EventHandler ImpliedSelectionChanged;

        internal void RaiseImpliedSelectionChanged() => ImpliedSelectionChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>Called by the host around a command it runs.</summary>
        public void RaiseCommandWillStart(string globalName)
        {
            CommandInProgress = globalName;
            CommandVetoed = Core.Application.DocumentManager.RaiseLockModeChanged(this, globalName);
            CommandWillStart?.Invoke(this, new CommandEventArgs(globalName));
        }

        public void RaiseCommandEnded(string globalName) => Finish(CommandEnded, globalName);
        public void RaiseCommandCancelled(string globalName) => Finish(CommandCancelled, globalName);
        public void RaiseCommandFailed(string globalName) => Finish(CommandFailed, globalName);

        private void Finish(CommandEventHandler handler, string globalName)
        {
            handler?.Invoke(this, new CommandEventArgs(globalName));
            CommandInProgress = "";
        }

        internal void RaiseBeginClose() => BeginDocumentClose?.Invoke(this, EventArgs.Empty);

        public void CloseAndDiscard()
        {
            Core.Application.DocumentManager.Close(this);
            IsDisposed = true;
        }

        /// <summary>
        /// The command is only echoed to the transcript and never runs, whereas the real host
        /// queues it for execution.
        /// </summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
            => Editor.Transcript.Append("\nCommand: " + command.TrimEnd());
    }
}
