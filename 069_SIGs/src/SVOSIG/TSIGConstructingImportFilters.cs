/*
 * Signals subscribers, through ISIG_Notify_ConstructingImportFilters, that import filters are
 * being constructed. The signal carries no data of its own, so a subscriber receives only this
 * object.
 */
using System.Runtime.InteropServices;
using SIGs;
using static SIGs.Units.SIGs;
using Borland.Delphi;
using Borland.Delphi.System;

namespace SVOSIG
{
    [TUnitNameAttribute("SVOSIG")]
    public class TSIGConstructingImportFilters : TSIGBase
    {
        protected internal override void
        PublishToSubscriber(
            [In]
            [IInterface]
            object Subscriber)
        {
            ((ISIG_Notify_ConstructingImportFilters)(Subscriber)).SIG_Notify_ConstructingImportFilters(this);
        }

        /// <summary>
        /// Registers under kISIG_Notify_ConstructingImportFiltersGUID and sets no state.
        /// </summary>
        public
        TSIGConstructingImportFilters()
            :
            base(SVOSIG.Units.SVOSIG.kISIG_Notify_ConstructingImportFiltersGUID)
        {
        }
    }
}
