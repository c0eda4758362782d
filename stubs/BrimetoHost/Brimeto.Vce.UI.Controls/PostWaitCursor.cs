// Stand-in for Brimeto.Vce.UI.Controls.PostWaitCursor of the host application's SDK: shows the wait cursor while it lives and
// puts back the cursor it found when disposed.
using System;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class PostWaitCursor : IDisposable
    {
        private readonly Cursor previous;
        private bool disposed;

        public PostWaitCursor()
        {
            previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            Cursor.Current = previous;
        }
    }
}
