/*
 * Counts batch processes by Guid through a lazily created singleton and brackets them with UI
 * events. The first AddProcess raises BeforeDataProcessing, and the RemoveProcess that empties the
 * set raises AfterDataProcessing and then disposes the instance. Both events are sent through the
 * SynchronizationContext that was current when the instance was built, so they run on the thread
 * that first read Instance. Unloading the UI project also disposes the instance.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.BatchProcessing
{
    internal class MonitorBatchProcess
    {
        /// <summary>
        /// Holds each running Guid once; _nbRunning mirrors its count.
        /// </summary>
        private List<Guid> _mssnRunning;
        private int _nbRunning;
        private readonly SynchronizationContext _syncContext;
        private static MonitorBatchProcess _instance;
        public static MonitorBatchProcess Instance
        {
            get
            {
                // After Dispose clears _instance, the next read builds a fresh instance that
                // captures the context current at that call.
                _instance ??= new MonitorBatchProcess();
                return _instance;
            }
        }

        public int NbRunningProcess => _nbRunning;

        private MonitorBatchProcess()
        {
            _mssnRunning = new List<Guid>();
            UIEvents.BeforeUIProjectUnloaded += this.OnBeforeUIProjectUnloaded;
            _nbRunning = 0;
            _syncContext = SynchronizationContext.Current;
        }

        public static bool IsUsed()
        {
            return _instance != null;
        }

        /// <summary>
        /// Duplicate Guids are ignored, so repeated adds neither raise the count nor raise
        /// BeforeDataProcessing again.
        /// </summary>
        public void AddProcess(Guid mssn)
        {
            if (_mssnRunning.Contains(mssn))
            {
                return;
            }

            _nbRunning += 1;
            _mssnRunning.Add(mssn);
            if (_nbRunning == 1)
            {
                this.RaiseBeforeDataProcessing();
            }
        }

        /// <summary>
        /// Unknown Guids are ignored; removing the last one raises AfterDataProcessing before
        /// Dispose resets the singleton.
        /// </summary>
        public void RemoveProcess(Guid mssn)
        {
            if (_mssnRunning.Contains(mssn))
            {
                _mssnRunning.Remove(mssn);
                _nbRunning -= 1;
                bool raiseAferDataProcessing = false;
                if (_nbRunning == 0)
                {
                    raiseAferDataProcessing = true;
                }

                if (raiseAferDataProcessing)
                {
                    this.RaiseAfterDataProcessing();
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies the list because RemoveProcess changes it during the loop; with processes still
        /// running, removing them all raises AfterDataProcessing once, when the count reaches zero.
        /// </summary>
        public void Dispose()
        {
            var mssnRunning = new List<Guid>(_mssnRunning);
            foreach (Guid mssn in mssnRunning)
            {
                this.RemoveProcess(mssn);
            }

            _mssnRunning.Clear();
            _instance = null;
            _nbRunning = 0;
        }

        /// <summary>
        /// Send makes the caller wait until the handler has run on the captured context.
        /// </summary>
        private void RaiseBeforeDataProcessing()
        {
            _syncContext.Send(this.RaiseOnRaiseBeforeDataProcessing, null);
        }

        private void RaiseAfterDataProcessing()
        {
            _syncContext.Send(this.RaiseOnRaiseAfterDataProcessing, null);
        }

        private void OnBeforeUIProjectUnloaded(object sender, UIEventArgs e)
        {
            this.Dispose();
        }

        private void RaiseOnRaiseBeforeDataProcessing(object o)
        {
            UIEvents.RaiseBeforeDataProcessing(this, new UIEventArgs());
        }

        private void RaiseOnRaiseAfterDataProcessing(object o)
        {
            UIEvents.RaiseAfterDataProcessing(this, new UIEventArgs());
        }
    }
}
