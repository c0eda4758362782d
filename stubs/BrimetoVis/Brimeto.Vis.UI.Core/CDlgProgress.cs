// Stand-in for the host's Vis SDK: the WPF progress dialog that runs an operation. The plain stand-in shows no window:
// ShowDialog runs the operation with a progress object and gives its result (a thrown exception becomes a failure).
using System;
using System.Windows;
using System.Windows.Controls;
using Brimeto.Vis.Model;

namespace Brimeto.Vis.UI.Core
{
    public class CDlgProgress
    {
        private readonly Func<IProgress, CResult> m_oOperation;

        public CDlgProgress(string sTitle, Func<IProgress, CResult> oOperation, Window oOwner)
        {
            Title = sTitle;
            m_oOperation = oOperation;
        }

        public string Title { get; }
        public Button CancelButton { get; } = new Button();
        public bool m_bShowMessageBoxOnErrors = true;
        public CProgress Progress { get; } = new CProgress();

        public CResult ShowDialog()
        {
            CResult oResult;
            try
            {
                oResult = m_oOperation(Progress) ?? CResult.Success;
            }
            catch (Exception e)
            {
                oResult = CResult.FromException(e);
            }
            if (oResult.Failed() && m_bShowMessageBoxOnErrors)
                CMessageBox.ShowError(null, oResult.m_sError);
            return oResult;
        }
    }
}
