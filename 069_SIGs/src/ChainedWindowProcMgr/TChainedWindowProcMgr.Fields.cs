using Borland.Vcl;

namespace ChainedWindowProcMgr
{
    /// <summary>
    /// The fields of TChainedWindowProcMgr that its compiled half uses but does not declare.
    /// </summary>
    public partial class TChainedWindowProcMgr
    {
        /// <summary>The control whose window procedure is chained, null while unchained.</summary>
        protected internal TControl chainedControl;

        /// <summary>The link installed as the control's window procedure.</summary>
        protected internal TChainedWindowProcLink link;

        protected internal bool Disposed_;
    }
}
