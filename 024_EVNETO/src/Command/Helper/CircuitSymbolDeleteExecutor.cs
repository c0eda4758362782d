/*
 * Deletes a circuit symbol from its page and rejoins the wiring that was attached to it. Before
 * the delete, it looks up the wire segments connected to the symbol, including uncommitted ones,
 * and drops any already marked deleted. If any remain, BridgeSegments joins them, and a non-empty
 * result is published through ModifiedWireElements. Only then is the symbol marked deleted and
 * saved.
 */
using EVNETO.Common;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.EditorInput;
using System.Collections.Generic;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command.Helper
{
    public class CircuitSymbolDeleteExecutor : DeleteExecutor
    {
        /// <summary>
        /// Page the symbol sits on; its id scopes the connection lookup and its style order is
        /// passed to the bridging step.
        /// </summary>
        protected PageNode page;

        public CircuitSymbolDeleteExecutor(CircuitSymbol symbol, PageNode page, SegmentTrimTool trimer) : base(trimer)
        {
            this.symbol = symbol;
            this.page = page;
        }

        protected override bool ExecuteImpl(Transaction tr, Database db, Editor ed)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("回路シンボル削除[{0}]", symbol.Handle);

            var circuitSymbol = symbol as CircuitSymbol;
            var relateModified = new List<KeyValuePair<Segment, bool>>();

            // 最新版配線要素とマージ用配線判定
            var uncommitedSegments = UncommitedWireElements != null ? UncommitedWireElements.Where(elem => elem is Segment).Cast<Segment>().ToList() : null;
            // Uncommitted segments are passed in so that wiring not yet saved is also found; this
            // is null when the caller set no uncommitted elements.
            foreach (var kv in trimTool.GetConnectionSegment(tr, db, page.Id.Id, circuitSymbol, ssgetArea, uncommitedSegments))
            {
                // 未コミットの配線要素で削除対象になっているエレメントは省く
                if (kv.Key.IsDeleted) continue;

                relateModified.Add(kv);
            }

            // Bridging runs only when at least one live connection was found.
            if (relateModified.Any())
            {
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("シンボル[{0}] 接続数={1}", circuitSymbol.Handle, relateModified.Count);
                var transform = ed.CurrentUserCoordinateSystem;

                // 配線結合(2点)
                var bridgeSegments = BridgeSegments(
                    tr, db, transform,
                    page.StyleType.OrderInPage,
                    relateModified.Select(x => x.Key));

                // A null or empty bridge result leaves ModifiedWireElements as it was.
                if (bridgeSegments != null && bridgeSegments.Count() > 0)
                {
                    ModifiedWireElements = bridgeSegments;
                }
                
            }

            // The connection search above runs before this delete, while the symbol is still in
            // place.
            symbol.Delete();

            // A failed save returns false, but ModifiedWireElements may already have been set by
            // the bridging step.
            if (!symbol.AppSave(tr, db))
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("End false");
                return false;
            }

            EVNETOApp.SystemManager.Instance.LOGGER.Info("End true");
            return true;
        }

        public override Extents3d GetSortPosition()
        {
            var csym = symbol as CircuitSymbol;
            if (csym == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error("シンボルが無効");
                return new Extents3d();
            }

            // The symbol's single insertion position gives a zero-size extent that is used as its
            // sort key.
            return new Extents3d(csym.GetPosition(), csym.GetPosition());
        }
    }
}
