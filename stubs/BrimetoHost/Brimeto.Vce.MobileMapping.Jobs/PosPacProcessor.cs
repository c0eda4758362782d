// Stand-in for Brimeto.Vce.MobileMapping.Jobs.PosPacProcessor of the host application's SDK: the trajectory computation by the POSPac program: a plain stand-in: the POSPac program the host runs is not here, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class PosPacProcessor : MobileMappingJobBase<PosPacOptions>
    {
        public PosPacProcessor(PosPacOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            if (Options != null && Options.LocatePosPacExecutable() == null)
                throw new NotSupportedException("PosPacProcessor: The POSPac batch program (posbat.exe) was not found.");
            throw new NotSupportedException("PosPacProcessor: The POSPac program the host runs is not here.");
        }
    
    
        /// <summary>The POSPac batch settings the job was made with.</summary>
        public new Brimeto.Vce.MobileMapping.Jobs.POSPac.BatchParameters Options => base.Options as Brimeto.Vce.MobileMapping.Jobs.POSPac.BatchParameters;

        /// <summary>The run's result (none before a run ended).</summary>
        public Brimeto.Vce.MobileMapping.Jobs.POSPac.BatchResult Result { get; private set; }
    }
}
