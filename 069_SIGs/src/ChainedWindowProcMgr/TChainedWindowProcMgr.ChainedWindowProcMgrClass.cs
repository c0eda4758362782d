namespace ChainedWindowProcMgr
{
    public partial class TChainedWindowProcMgr
    {
        public partial class ChainedWindowProcMgrClass
        {
            /// <summary>
            /// The one class reference of TChainedWindowProcMgr, made by the static constructor.
            /// </summary>
            public static ChainedWindowProcMgrClass ChainedWindowProcMgrInstance;
        }
    }
}
