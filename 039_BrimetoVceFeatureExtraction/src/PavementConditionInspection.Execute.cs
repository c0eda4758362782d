/*
 * Wraps ExecuteInternal in paired setup and teardown: it takes the SDE pause tokens and suppresses
 * Hoops viewer updates first, then in a finally block disposes the tokens and re-enables updates,
 * so both are restored even when ExecuteInternal throws or is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.FeatureExtraction
{
    public partial class PavementConditionInspection : IDisposable
    {
        public async Task Execute(PavementConditionInspectionOptions options, CancellationToken ct = default)
        {
            Sde.Library.Execute("Suppress Defect - Entering Function", "");
            List<IDisposable> pauseTokens = eCogTool.GetAllSdePauseTokens();
            viewer.SuppressHoopsUpdate(true);
            try
            {
                // Awaited inside the try so the teardown waits for the whole run to finish.
                await ExecuteInternal(options, ct);
            }
            finally
            {
                Sde.Library.Execute("Suppress Defect - Exiting Function", "");
                pauseTokens.ForEach(x => x.Dispose());
                pauseTokens.Clear();
                viewer.SuppressHoopsUpdate(false);
            }
        }
    }
}
