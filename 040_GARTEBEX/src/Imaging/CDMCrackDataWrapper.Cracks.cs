using System;

namespace GARTEBEX.Imaging
{
    public partial class CDMCrackDataWrapper
    {
        /// <summary>
        /// The cracks the data holds. Each wrapper borrows its crack, which lives as long as this
        /// data.
        /// </summary>
        public unsafe CDMCrackMeasurementsWrapper[] GetCrackData()
        {
            var result = new CDMCrackMeasurementsWrapper[Math.Max(0, Module1.CrackDataCount(m_pImpl))];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new CDMCrackMeasurementsWrapper();
                result[i].Native = Module1.CrackDataCrack(m_pImpl, i);
            }
            GC.KeepAlive(this);
            return result;
        }
    }
}
