using System;

namespace GARTEBEX.Imaging
{
    public partial class CDMTrainableCrackFilterResultWrapper
    {
        /// <summary>
        /// The number of classes the filter chose between.
        /// </summary>
        public unsafe int totalClasses
        {
            get
            {
                int result = Module1.FilterResultTotalClasses(m_pImpl);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The trees' votes for each class, copied into a new array.
        /// </summary>
        public unsafe float[] treeVotes
        {
            get
            {
                var result = new float[Math.Max(0, Module1.FilterResultTotalClasses(m_pImpl))];
                fixed (float* votes = result)
                {
                    Module1.FilterResultTreeVotes(m_pImpl, votes);
                }
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
