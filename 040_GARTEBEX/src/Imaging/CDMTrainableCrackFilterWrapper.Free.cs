namespace GARTEBEX.Imaging
{
    public partial class CDMTrainableCrackFilterWrapper
    {
        /// <summary>
        /// Releases the native object unless it was handed in from outside; a second call does
        /// nothing.
        /// </summary>
        private unsafe void Free()
        {
            if (m_pImpl != null && !m_bSetNative)
            {
                Module1.ReleaseTrainableCrackFilter(m_pImpl);
            }
            m_pImpl = null;
            System.GC.KeepAlive(this);
        }
    }
}
