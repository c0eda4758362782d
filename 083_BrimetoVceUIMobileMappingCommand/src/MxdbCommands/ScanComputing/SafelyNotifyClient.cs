using System;
using System.Threading;
using Brimeto.Sdk.UI;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    /// <summary>
    /// Project refreshes could occur while a job is running. This cannot be prevented, so a more stable approach
    /// is to have the client suspend refreshes during that time.
    /// This class notifies the VCE backstage (i.e. clients) of the start and end of the job, via the 2 specific events.
    /// </summary>
    internal class SafelyNotifyClient : ISafelyNotifyClient
    {
        private readonly SynchronizationContext synchronizationContext;

        public SafelyNotifyClient(SynchronizationContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException(@"context");
            }

            context.Send(state =>
            {
                if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
                {
                    throw new ThreadStateException();
                }
            }, null);

            synchronizationContext = context;
        }

        public void SuspendClientRefresh()
        {
            synchronizationContext.Send(a => UIEvents.RaiseBeforeDataProcessing(this, new UIEventArgs()), null);
        }

        public void ResumeClientRefresh()
        {
            synchronizationContext.Send(a => UIEvents.RaiseAfterDataProcessing(this, new UIEventArgs()), null);
        }
    }
}
