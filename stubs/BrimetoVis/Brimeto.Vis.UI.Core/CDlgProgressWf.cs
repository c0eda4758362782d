// Stand-in for the host's Vis SDK: the WinForms progress dialog that runs an operation on a worker thread. The plain
// stand-in shows no window: Run starts the operation on a thread of the apartment asked for and waits for its result.
using System;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Vis.Model;

namespace Brimeto.Vis.UI.Core
{
    public class CDlgProgressWf
    {
        private readonly Func<IProgress, CResult> m_oOperation;

        public CDlgProgressWf(Func<IProgress, CResult> oOperation)
        {
            m_oOperation = oOperation;
        }

        public ApartmentState m_nComApartmentState = ApartmentState.STA;

        public string Text { get; set; } = string.Empty;

        public CProgress Progress { get; } = new CProgress();

        public CResult Run(IWin32Window oOwner)
        {
            CResult oResult = null;
            var oThread = new Thread(() =>
            {
                try
                {
                    oResult = m_oOperation(Progress);
                }
                catch (Exception e)
                {
                    oResult = CResult.FromException(e);
                }
            });
            oThread.SetApartmentState(m_nComApartmentState);
            oThread.Start();
            oThread.Join();
            return oResult ?? CResult.Success;
        }
    }
}
