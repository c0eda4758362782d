/*
 * Broadcasts undo and redo notifications to observers: OnUndo and OnRedo each push a tuple of the
 * action kind and its description through one shared subject.
 */
using System;
using System.Reactive.Subjects;

namespace Brimeto.Sdk.UI
{
    public class UndoWatcher : IUndoWatcher
    {
        #region Data Members

        /// <summary>
        /// A plain Subject keeps no history, so observers only see pushes made after they
        /// subscribe.
        /// </summary>
        private Subject<(eUndoRedo, string)> subject = new Subject<(eUndoRedo, string)>();

        #endregion

        #region Implementation of IObservable<(eUndoRedo,string)>

        /// <inheritdoc />
        public IDisposable Subscribe(IObserver<(eUndoRedo, string)> observer)
        {
            return this.subject.Subscribe(observer);
        }

        /// <inheritdoc />
        public void OnUndo(string undoDescription)
        {
            this.subject.OnNext((eUndoRedo.Undo, undoDescription));
        }

        /// <inheritdoc />
        public void OnRedo(string redoDescription)
        {
            this.subject.OnNext((eUndoRedo.Redo, redoDescription));
        }

        #endregion
    }
}
