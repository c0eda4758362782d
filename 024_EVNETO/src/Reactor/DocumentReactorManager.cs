/*
 * Keeps one reactor of type T for each open document. Documents already open get one at
 * construction, new ones get one as they are created, and a document's reactor is removed and
 * disposed just before the document is destroyed. Dispose stops tracking documents and disposes
 * every held reactor.
 */
using Itjp.Ijcad.ApplicationServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Reactor
{
    internal class DocumentReactorManager<T> : IDisposable where T : DocumentReactor, new()
    {
        private List<T> _reactors = new List<T>();
        public IEnumerable<T> Reactors => _reactors;
        protected DocumentReactorManager()
        {
            foreach (Document doc in Application.DocumentManager)
            {
                CreateReactor(doc);
            }
            Application.DocumentManager.DocumentCreated += OnDocumentCreated;
            Application.DocumentManager.DocumentToBeDestroyed += OnDocumentToBeDestroyed;
        }
        private void OnDocumentToBeDestroyed(object? sender, DocumentCollectionEventArgs e)
        {
            var reactor = GetReactor(e.Document);
            if (reactor != null)
            {
                _reactors.Remove(reactor);
                reactor.Dispose();
            }
        }
        /// <summary>
        /// A reactor whose Assign fails is disposed and not kept, so GetReactor returns null for
        /// that document.
        /// </summary>
        private void CreateReactor(Document doc)
        {
            var r = new T();
            if (r.Assign(doc))
            {
                _reactors.Add(r);
            }
            else
            {
                r.Dispose();
            }
        }

        private void OnDocumentCreated(object? sender, DocumentCollectionEventArgs e)
        {
            CreateReactor(e.Document);
        }
        /// <summary>
        /// Compares each reactor's bound document with doc by reference and returns the first
        /// match, or null.
        /// </summary>
        public T? GetReactor(Document doc)
        {
            return _reactors.FirstOrDefault(r => r.Document == doc);
        }

        public void Dispose()
        {
            Application.DocumentManager.DocumentCreated -= OnDocumentCreated;
            Application.DocumentManager.DocumentToBeDestroyed -= OnDocumentToBeDestroyed;
            _reactors.ForEach(x => x.Dispose());
            _reactors.Clear();
        }

    }
}
