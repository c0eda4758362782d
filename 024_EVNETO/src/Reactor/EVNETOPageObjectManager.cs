/*
 * Keeps one process-wide manager of EVNETOPageReactor objects, held in the base class's Reactors
 * collection, and answers lookups against them. CreateInstance must run before the static members
 * return anything; until then, and after Terminate, GetEVNETOId and Current return null. Lookups
 * match reactors by drawing database, active document or page node id. GetPageSymbolRecord opens
 * each matching drawing in a transaction to collect its symbols.
 */
using EVNETO.Common.Page;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Reactor
{
    class EVNETOPageObjectManager : DocumentReactorManager<EVNETOPageReactor>
    {
        public static EVNETOPageObjectManager Instance { get; private set; }

        /// <summary>
        /// Repeated calls keep the existing instance.
        /// </summary>
        public static void CreateInstance()
        {
            if (Instance == null)
            {
                Instance = new EVNETOPageObjectManager();
            }
        }

        /// <summary>
        /// Disposes the instance and clears it, so a later CreateInstance builds a fresh one.
        /// </summary>
        public static void Terminate()
        {
            if (Instance != null)
            {
                Instance.Dispose();
                Instance = null;
            }
        }

        private EVNETOPageObjectManager()
        { }

        /// <summary>
        /// 該当するIJIDを取得する
        /// </summary>
        /// <param name="id">論理ID</param>
        public static Common.Page.EVNETOObjId GetEVNETOId(ObjectId id)
        {
            // Returns null for an object not in a database, before CreateInstance, or when no
            // reactor's document owns that database. Otherwise the id is paired with the page node
            // id of the first matching reactor.
            if (id.Database == null || Instance == null) return null;

            foreach (var reactor in Instance.Reactors)
            {
                if (reactor.Document.Database == id.Database)
                {
                    return new Common.Page.EVNETOObjId(reactor.PageNodeId, id);
                }
            }
            return null;
        }

        public static EVNETOPageReactor Current
        {
            get 
            {
                if (Instance == null || Application.DocumentManager.MdiActiveDocument == null)
                    return null;
                // Null when no document is active or when the active document has no reactor.
                return Instance.Reactors.FirstOrDefault(x => x.Document == Application.DocumentManager.MdiActiveDocument);
            }
        }

        public EVNETOPageReactor GetReactor(long pageNodeId)
        {
            return this.Reactors.FirstOrDefault(x => x.PageNodeId == pageNodeId);
        }

        public EVNETOPageReactor GetReactor(Database db)
        {
            return this.Reactors.FirstOrDefault(x => x.Document.Database == db);
        }

        /// <summary>
        /// 該当する記号情報を取得する
        /// </summary>
        /// <param name="dbPath">ページの所属するプロジェクトのパス</param>
        /// <param name="symbolType">絞込を掛けるタイプ。指定しなければ、全て。</param>
        public List<PageObject.PageSymbolRecord> GetPageSymbolRecord(string dbPath, Type symbolType = null)
        {
            List<PageObject.PageSymbolRecord> ret = new List<PageObject.PageSymbolRecord>();

            // ReactorからDWGファイルを取得して、指定のタイプから絞込む
            foreach (var reactor in Reactors.Where(r => r.ProjectDBPath == dbPath))
            {
                // A transaction is opened on each drawing to read its symbols; it is disposed
                // without Commit.
                using (var tr = reactor.Document.Database.TransactionManager.StartTransaction())
                {
                    var factory = new PageObject.PageObjectFactory(tr, reactor.Document.Database, reactor.PageNodeId);
                    var ids = reactor.GetEVNETOObjectIds(symbolType, true);

                    foreach (var id in ids)
                    {
                        var symbol = factory.GetPageSymbol(id);
                        if (symbolType != null)
                        {
                            // The type test is exact, so symbols of a type derived from symbolType
                            // are left out.
                            if (symbolType == symbol.GetType())
                            {
                                ret.Add(new PageObject.PageSymbolRecord(symbol, reactor.Document.Database));
                            }
                        }
                        else
                        {
                            ret.Add(new PageObject.PageSymbolRecord(symbol, reactor.Document.Database));
                        }
                    }
                }
            }

            return ret;
        }
    }
}
