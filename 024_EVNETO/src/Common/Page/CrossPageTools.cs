/*
 * Switches the active drawing's view so that one object, found by page node id and handle, sits in
 * the middle of the screen. OpenPage may first open the project database named by ProjectDBPath,
 * then opens the page node. Focus calls OpenPage, starts a transaction on the active document and
 * asks a lookup delegate for a ViewTableRecord. It applies that view to the editor and refreshes
 * the screen only on success. Both lookups size the view from the object's extents plus
 * BufferSize, which is fixed by the constructor or set afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Cabinet;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Task = System.Threading.Tasks.Task;

namespace EVNETO.Common.Page
{
    /// <summary>
    /// 帳票からのシンボル選択（視点切換）
    /// </summary>
    public class CrossPageTools
    {
        /// <summary>シンボルの前後何項目をビュー表示に含めるか</summary>
        public const double DefaultBufferSize = 50; //[m]

        /// <summary>シンボルの前後何項目をビュー表示に含めるか</summary>
        public double BufferSize { get; set; }

        /// <summary>プロジェクト</summary>
        public string ProjectDBPath { get; set; }

        /// <summary>コンストラクタ</summary>
        public CrossPageTools(double bufferSize)
        {
            // The value is in drawing units and is added once to the whole width and height, so
            // half of it is added on each side; the parameterless constructor passes
            // DefaultBufferSize (50).
            BufferSize = bufferSize;
        }

        /// <summary>コンストラクタ</summary>
        public CrossPageTools()
            : this(DefaultBufferSize)
        {
        }

        /// <summary>
        /// ページを開く
        /// </summary>
        public bool OpenPage(long pageNodeId)
        {
            //ProjectDBPathが指定されている場合はそこからプロジェクトを開く
            var manager = EVNETOApp.SystemManager.Instance.ProjectTreeManager;
            // ProjectDBPath is optional: when it is empty or names a missing file, the work
            // database that is already current is used as is.
            if (!string.IsNullOrEmpty(ProjectDBPath) && File.Exists(ProjectDBPath))
            {
                // Failing to open an existing project file stops here, before any page lookup.
                if (!manager.OpenWorkDb(ProjectDBPath))
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat(
                        "プロジェクトを開けません : file=" + ProjectDBPath);
                    return false;
                }
            }

            //ページノードからページを開く
            var page = EVNETO.ProjectObject.WorkDbTool.GetNode(manager.CurrentWorkDB, pageNodeId) as PageNode;
            // The node is looked up in manager.CurrentWorkDB, which is the database just opened
            // when ProjectDBPath was used; an unknown id and a node that is not a PageNode both
            // end here as null.
            if (page == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("ページが開けません（PageNodeが取得できない） : pageId={0}", pageNodeId);
                return false;
            }

            // Opening counts as successful whenever PageNode.Open returns any non-null object.
            return page.Open() != null;
        }

        /// <summary>
        /// ページ内のシンボル・セグメントに対して、ビュー表示する
        /// </summary>
        public bool FocusPageSymbol(long pageNodeId, string handle)
        {
            // Only the page-symbol and block-reference lookup is used here, so a handle that names
            // only a segment fails.
            return Focus(pageNodeId, handle, GetViewFromPageSymbol);
        }

        /// <summary>
        /// ページ内のシンボル・セグメントもしくはBlockRef(注釈記号)に対して、ビュー表示する
        /// </summary>
        public bool FocusObject(long pageNodeId, string handle)
        {
            // The segment lookup runs only when the page-symbol lookup returns null, so a handle
            // that resolves both ways takes the symbol's bounds.
            return Focus(pageNodeId, handle, (tr, db, pageId, target)
                                             =>
                                                 GetViewFromPageSymbol(tr, db, pageId, target) ??
                                                 GetViewFromSegment(tr, db, pageId, target));
        }

        /// <summary>
        /// シンボル・セグメントを画面中央に表示する
        /// </summary>
        /// <param name="pageNodeId"></param>
        /// <param name="handle"></param>
        /// <param name="funcView"></param>
        /// <returns></returns>
        private bool Focus(long pageNodeId, string handle, Func<Transaction, Database, long, string, ViewTableRecord> funcView)
        {
            //ページを開いて…
            if (!OpenPage(pageNodeId))
            {
                return false;
            }

            //ビューを切り替える
            var document = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            //ターゲットページ
            var doc = document.Database;

            // Stays false unless a view was applied without an exception.
            var result = false;
            // Both objects are disposed in reverse order, so the UCS resetter is disposed before
            // the transaction.
            using (var tr = document.TransactionManager.StartTransaction())
            using (new UCSReseter(document.Editor))
            {
                try
                {
                    // The view record is never added to the database; it is disposed as soon as
                    // SetCurrentView has used it.
                    using (var view = funcView(tr, doc, pageNodeId, handle))
                    {
                        if (view != null)
                        {
                            document.Editor.SetCurrentView(view);
                            result = true;
                        }
                        else
                        {
                            EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("オブジェクト取得失敗 : pageId={0}, handle={1}",
                                pageNodeId, handle);
                        }
                    }

                    // Commit runs even when no view was found, because the lookups only read;
                    // after an exception the transaction is disposed without a commit.
                    tr.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception from a lookup or from SetCurrentView is logged and turned into
                    // a false result instead of being rethrown.
                    EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat(ex.Message, ex);
                    result = false;
                }
            }

            //IJEのページオブジェクトに合わせて画面をリフレッシュさせる必要がある
            if (result)
            {
                // This runs after the transaction has been committed and disposed.
                document.Editor.UpdateScreen();
            }

            return result;
        }

        /// <summary>
        /// PageSymbolからビューを取得する
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="pageId"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        private ViewTableRecord GetViewFromPageSymbol(Transaction tr, Database db, long pageId, string handle)
        {
            // The factory is bound to this transaction, database and page, so only objects of that
            // page are found.
            var factory = new PageObjectFactory(tr, db, pageId);

            // The handle is converted once and reused for the symbol lookup and for reading a
            // block reference.
            var objectId = db.ToObjectId(handle);

            //ページシンボルから検索
            var symbol = factory.GetPageSymbol(objectId);
            Extents3d? bound = null;
            if (symbol != null)
            {
                // GetBounds may give no value; that case is rejected further down and produces no
                // view.
                bound = symbol.GetBounds(tr, db);

                // Fix bounds when symbol has a mount board.
                if (bound.HasValue && symbol is DeviceSymbol)
                {
                    var device = symbol as DeviceSymbol;
                    // The bounds are translated with ToModelBound only when the device has a
                    // parent handle and the project's cabinet manager finds a board for it on this
                    // page; otherwise the raw bounds are kept.
                    if (!string.IsNullOrEmpty(device.ParentHandle))
                    {
                        var manager = CabinetManager.GetManagerFromProjectName(db.GetDWGOwnerProject(), false);
                        if (manager.GetBoard(pageId, device.ParentHandle) != null)
                        {
                            bound = manager.ToModelBound(device, bound.Value);
                        }
                    }
                }
            }
            //図形から検索
            else if (db.ToObjectId(handle).IsObjectClass(typeof(BlockReference)))
            {
                // This branch is reached only when the handle is not a page symbol but does name a
                // BlockReference; its geometric extents become the bounds.
                var br = tr.GetObject(objectId, OpenMode.ForRead) as Entity;
                bound = br.GeometricExtents;
            }
            //取得できなかった
            else
            {
                return null;
            }

            // No bounds means no view, and Focus then logs the object as not found.
            if (!bound.HasValue)
            {
                return null;
            }

            //ビューを構築
            var min = bound.Value.MinPoint;
            var max = bound.Value.MaxPoint;

            // The view is centred on the middle of the extents; for example, extents
            // (0,0)-(100,40) with BufferSize 50 give centre (50,20), width 150 and height 90.
            var view = new ViewTableRecord
            {
                CenterPoint = new Point2d((min.X + max.X) / 2.0, (min.Y + max.Y) / 2.0),
                Width = (max.X - min.X) + BufferSize,
                Height = (max.Y - min.Y) + BufferSize
            };

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("View (PageSymbol) : center={0}, (w,h)=({1},{2})",
                view.CenterPoint, view.Width, view.Height);

            return view;
        }

        /// <summary>
        /// Segmentからビューを取得する
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="pageId"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        private ViewTableRecord GetViewFromSegment(Transaction tr, Database db, long pageId, string handle)
        {
            var factory = new PageObjectFactory(tr, db, pageId);

            //セグメントから検索
            var segment = factory.GetSymbol<Segment>(db.ToObjectId(handle));
            // A null here also lets FocusObject's fallback chain end with no view.
            if (segment == null)
            {
                return null;
            }

            //ビューを構築
            var center = segment.GetMidPoint();
            // The from-to difference vector is not normalised; its larger absolute component sets
            // the view size.
            var unitVec = segment.GetToPoint() - segment.GetFromPoint();
            // The view is square and ignores the smaller axis; for example, a segment from (0,0)
            // to (30,-80) gives max(30,80)+50 = 130 for both width and height.
            var vWaku = Math.Max(Math.Abs(unitVec.X), Math.Abs(unitVec.Y)) + BufferSize;

            var view = new ViewTableRecord
            {
                CenterPoint = new Point2d(center.X, center.Y),
                Width = vWaku,
                Height = vWaku
            };

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("View (Segment) : center={0}, (w,h)=({1},{2})",
                view.CenterPoint, view.Width, view.Height);

            return view;
        }
    }
}
