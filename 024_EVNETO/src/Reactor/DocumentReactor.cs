/*
 * Base class for per-document listeners. Assign binds a drawing and subscribes to its database
 * object and save events. Each private handler forwards to a protected virtual On… hook, but only
 * while Enable is true, so subclasses override just the hooks they need and may extend Assign and
 * Release. Release detaches the handlers, and Dispose also clears Document so later calls see no
 * bound drawing.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using EVNETO.Common.EVNETOApp;
using System;

namespace EVNETO.Reactor
{
    internal abstract class DocumentReactor : IDisposable
    {
        /// <summary>
        /// Defaults to true. Setting it to false mutes the forwarded hooks without unsubscribing,
        /// so events still arrive but are dropped.
        /// </summary>
        public bool Enable
        {
            get;set;
        } = true;
        public Document? Document
        {
            get;private set;
        }
        protected DocumentReactor() { }
        /// <summary>
        /// Returns false without changing the current binding when the document or its database is
        /// null. Otherwise it calls Release for any earlier document before hooking the new one.
        /// </summary>
        public virtual bool Assign(Document doc)
        {
            if (doc == null ||  doc.Database == null)
            {
                return false;
            }
            Release();
            Document = doc;
            Document.Database.ObjectOpenedForModify += ObjectOpenedForModify;
            Document.Database.ObjectModified += ObjectModified;
            Document.Database.ObjectAppended += ObjectAppended;
            Document.Database.ObjectReappended += ObjectReappended;
            Document.Database.ObjectErased += ObjectErased;
            Document.Database.BeginSave += BeginSave;
            Document.Database.SaveComplete += SaveComplete;
            return true;
        }

        private void ObjectReappended(object? sender, ObjectEventArgs e)
        {
            if (!Enable)
            {
                return;
            }
        }

        private void BeginSave(object? sender, DatabaseIOEventArgs e)
        {
            if (!Enable)
            {
                return;
            }
            OnBeginSave(sender, e);
        }

        private void SaveComplete(object? sender, DatabaseIOEventArgs e)
        {
            if (!Enable)
            {
                return;
            }
            OnSaveComplete(sender, e);
        }

        private void ObjectErased(object? sender,ObjectErasedEventArgs e)
        {
            if (!Enable)
            {
                return;
            }
            OnObjectErased(sender, e);
        }

        private void ObjectAppended(object? sender, ObjectEventArgs e)
        {
            if (!Enable)
            {
                return;
            }
            OnObjectAppended(sender, e);
        }

        private void ObjectModified(object? sender, ObjectEventArgs e)
        {
            if (!Enable)
            {
                return;
            }
            OnObjectModified(sender, e);
        }

        private void ObjectOpenedForModify(object? sender, ObjectEventArgs e)
        {
            if (!Enable)
            {
                return;
            }
            OnObjectOpenedForModify(sender, e);
        }

        protected virtual void OnBeginSave(object? sender, DatabaseIOEventArgs e)
        { }
        protected virtual void OnSaveComplete(object? sender, DatabaseIOEventArgs e)
        { }
        protected virtual void OnObjectErased(object? sender, ObjectErasedEventArgs e)
        { }

        protected virtual void OnObjectAppended(object? sender,ObjectEventArgs e)
        { }
        protected virtual void OnObjectModified(object? sender,ObjectEventArgs e)
        { }
        protected virtual void OnObjectOpenedForModify(object? sender,ObjectEventArgs e)
        { }


        /// <summary>
        /// Returns null once no document is bound. Otherwise it returns the command in progress
        /// upper-cased, so callers can test it with Contains against upper-case names such as
        /// BEDIT.
        /// </summary>
        protected string? GetCmdNames()
        {
            if (Document == null)
            {
                return null;
            }
            return Document.CommandInProgress.ToUpper();
        }
        /// <summary>
        /// Release runs first, while Document is still set, because it needs Document to reach the
        /// database. Clearing Document afterwards makes a second Dispose do nothing.
        /// </summary>
        public void Dispose()
        {
            Release();
            Document = null;
        }

        /// <summary>
        /// Virtual so subclasses can add cleanup; an override that skips this base version leaves
        /// the database handlers attached. Does nothing when no document or database is bound.
        /// </summary>
        protected virtual void Release()
        {
            if (Document == null || Document.Database == null)
            {
                return;
            }
            Document.Database.ObjectOpenedForModify -= ObjectOpenedForModify;
            Document.Database.ObjectModified -= ObjectModified;
            Document.Database.ObjectAppended -= ObjectAppended;
            Document.Database.ObjectErased -= ObjectErased;
            Document.Database.BeginSave -= BeginSave;
            Document.Database.SaveComplete -= SaveComplete;
        }
    }
}
