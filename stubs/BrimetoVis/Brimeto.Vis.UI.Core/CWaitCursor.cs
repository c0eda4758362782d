// Stand-in for the host's Vis SDK: shows the wait cursor while it lives (Clear ends it early).
using System;
using System.Windows.Forms;

namespace Brimeto.Vis.UI.Core
{
    public class CWaitCursor : IDisposable
    {
        private Cursor m_oPrevious;

        public CWaitCursor()
        {
            m_oPrevious = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void SetCursor(Cursor oCursor)
        {
            Cursor.Current = oCursor;
        }

        public void Clear()
        {
            if (m_oPrevious == null)
                return;
            Cursor.Current = m_oPrevious;
            m_oPrevious = null;
        }

        public void Dispose() => Clear();
    }
}
