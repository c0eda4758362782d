using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Interface that should be implemented by a viewmodel to support undo and redo. 
    /// </summary>
    /// <remarks>Registers with the global service IUndoManager</remarks>
    public interface IUndoWatcher : IObservable<(eUndoRedo undoredo, string description)>
    {
        /// <summary>
        /// Called with the description of the step undone or redone, which is also published
        /// through the observable.
        /// </summary>
        void OnUndo(string undoDescription);
        /// <summary>
        /// Called with the description of the step redone.
        /// </summary>
        void OnRedo(string redoDescription);
    }
}
