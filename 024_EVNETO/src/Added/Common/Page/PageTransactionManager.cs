using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.SQLite;
using EVNETO.ProjectObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using IJCApp = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Common.Page
{
    /// <summary>
    /// Runs work on one page's drawing inside a transaction. The page open in the editor is
    /// worked on in place (under a document lock when asked); another page's drawing file is read
    /// into a side database and, when the work is committed and IsSave is set, written back.
    /// Read never commits; Execute and Write commit when the work returns true. The ...ThrowOnError
    /// forms let exceptions through, the others log them and report false.
    /// </summary>
    public class PageTransactionManager
    {
        private readonly Document _document;
        private readonly string _dwgPath;
        private readonly bool _lockDocument;

        private PageTransactionManager(PageNode page, long pageNodeId, Document document, string dwgPath, bool lockDocument)
        {
            Page = page;
            PageNodeId = pageNodeId;
            _document = document;
            _dwgPath = dwgPath;
            _lockDocument = lockDocument;
            IsSave = document == null;
        }

        public PageNode Page { get; }
        public long PageNodeId { get; }

        /// <summary>Whether a page read from its file is written back after committed work.</summary>
        public bool IsSave { get; set; }

        public static PageTransactionManager GetForCurrentPage(PageNode page, bool lockDocument = true)
        {
            return GetForCurrentPage(IJCApp.DocumentManager.MdiActiveDocument, page, lockDocument);
        }

        /// <summary>The page open in the document.</summary>
        public static PageTransactionManager GetForCurrentPage(Document doc)
        {
            return GetForCurrentPage(doc, EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNode(doc), true);
        }

        /// <summary>The page open in the document; without a page given, the document's own.</summary>
        public static PageTransactionManager GetForCurrentPage(Document doc, PageNode page, bool lockDocument = true)
        {
            page = page ?? EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNode(doc);
            return new PageTransactionManager(page, page?.Id.Id ?? -1, doc, null, lockDocument);
        }

        /// <summary>Every page of the project DB, the open ones through their documents.</summary>
        public static IEnumerable<PageTransactionManager> GetForAllPages(string workDbPath, PageDependentDataKind kind = PageDependentDataKind.All)
        {
            return GetPages(workDbPath, true);
        }

        public static IEnumerable<PageTransactionManager> GetForAllPages(string workDbPath, int kind)
        {
            return GetForAllPages(workDbPath, (PageDependentDataKind)kind);
        }

        public static IEnumerable<PageTransactionManager> GetForAllPages(string workDbPath, AccessMode mode)
        {
            return GetPages(workDbPath, true).Select(t => { t.IsSave = t._document == null && mode == AccessMode.Open; return t; });
        }

        /// <summary>The pages of the project DB that are not the active drawing.</summary>
        public static IEnumerable<PageTransactionManager> GetForNonCurrentPages(string workDbPath, PageDependentDataKind kind = PageDependentDataKind.All)
        {
            var current = IJCApp.DocumentManager.MdiActiveDocument;
            return GetPages(workDbPath, true).Where(t => t._document == null || t._document != current);
        }

        public static IEnumerable<PageTransactionManager> GetForNonCurrentPages(string workDbPath, int kind)
        {
            return GetForNonCurrentPages(workDbPath, (PageDependentDataKind)kind);
        }

        /// <summary>The given pages of the project DB that are not the active drawing.</summary>
        public static IEnumerable<PageTransactionManager> GetForNonCurrentPages(string workDbPath, int kind, IEnumerable<NodeId> pages)
        {
            var ids = new HashSet<long>(pages.Select(p => p.Id));
            return GetForNonCurrentPages(workDbPath, kind).Where(t => ids.Contains(t.PageNodeId));
        }

        private static IEnumerable<PageTransactionManager> GetPages(string workDbPath, bool lockDocument)
        {
            IDictionary<long, string> pages;
            var nodes = new Dictionary<long, PageNode>();
            using (var db = new DBConnection(workDbPath, true))
            {
                pages = WorkDbTool.GetAllPagePaths(db);
                // Each page with its settings (its style, numbering order, ...), as the work done on it reads them.
                foreach (var id in pages.Keys) nodes[id] = db.GetNode(id) as PageNode;
            }
            var dir = System.IO.Path.GetDirectoryName(workDbPath);
            foreach (var page in pages.OrderBy(p => p.Key))
            {
                var dwgPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(dir, page.Value ?? string.Empty));
                var doc = IJCApp.DocumentManager.Cast<Document>().FirstOrDefault(d =>
                    string.Equals(System.IO.Path.GetFullPath(d.Name), dwgPath, StringComparison.OrdinalIgnoreCase));
                yield return new PageTransactionManager(nodes[page.Key], page.Key, doc, doc == null ? dwgPath : null, lockDocument);
            }
        }

        public bool Read(Func<Transaction, Database, long, bool> work)
        {
            return Guard(() => Run(work, false));
        }

        public bool ReadThrowOnError(Func<Transaction, Database, long, bool> work)
        {
            return Run(work, false);
        }

        public bool Execute(Func<Transaction, Database, long, bool> work)
        {
            return Guard(() => Run(work, true));
        }

        public bool ExecuteThrowOnError(Func<Transaction, Database, long, bool> work)
        {
            return Run(work, true);
        }

        public bool Write(Func<Transaction, Database, long, bool> work)
        {
            return Execute(work);
        }

        private static bool Guard(Func<bool> run)
        {
            try
            {
                return run();
            }
            catch (Exception ex)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
                return false;
            }
        }

        private bool Run(Func<Transaction, Database, long, bool> work, bool commit)
        {
            if (_document != null)
            {
                using (_lockDocument ? _document.LockDocument() : null)
                using (var tran = _document.Database.TransactionManager.StartTransaction())
                {
                    bool ok = work(tran, _document.Database, PageNodeId);
                    if (ok && commit)
                    {
                        tran.Commit();
                    }
                    return ok;
                }
            }

            using (var cad = new CadDatabase(false))
            {
                cad.ReadDwgFile(_dwgPath, System.IO.FileShare.ReadWrite, true, null);
                bool ok;
                using (var tran = cad.StartTransaction())
                {
                    ok = work(tran, cad.Database, PageNodeId);
                    if (ok && commit)
                    {
                        tran.Commit();
                    }
                }
                if (ok && commit && IsSave)
                {
                    cad.Save();
                }
                return ok;
            }
        }
    }
}
