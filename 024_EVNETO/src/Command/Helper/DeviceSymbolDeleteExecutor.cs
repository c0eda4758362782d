/*
 * Deletes a device symbol by marking it deleted and saving it. It reports whether the save
 * succeeded, and GetSortPosition returns a zero-size extent at the symbol's position. Unlike the
 * circuit symbol case, no connected wiring is looked up or rejoined.
 */
using EVNETO.Common;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.EditorInput;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command.Helper
{
    public class DeviceSymbolDeleteExecutor : DeleteExecutor
    {
        public DeviceSymbolDeleteExecutor(DeviceSymbol symbol, SegmentTrimTool trimer) : base(trimer)
        {
            this.symbol = symbol;
        }

        protected override bool ExecuteImpl(Transaction tr, Database db, Editor ed)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.Info("Start");

            symbol.Delete();

            // The executor's result is the save result; there is no other failure path.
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
            var dsym = symbol as DeviceSymbol;
            if (dsym == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error("シンボルが無効");
                return new Extents3d();
            }

            // A zero-size extent at the symbol's position serves as its sort key.
            return new Extents3d(dsym.GetPosition(), dsym.GetPosition());
        }
    }
}
