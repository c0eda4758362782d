using System;

namespace GARTEBEX {
    /// <summary>
    /// The block layout of a stitched plane, read through the native library.
    /// </summary>
    public partial class StitchingLayoutWrapper
    {
        public unsafe int BlockColumns
        {
            get { int result = Module1.StitchingLayout_BlockColumns(_nativeObj); GC.KeepAlive(this); return result; }
        }

        public unsafe int BlockRows
        {
            get { int result = Module1.StitchingLayout_BlockRows(_nativeObj); GC.KeepAlive(this); return result; }
        }

        public unsafe int PixelWidth
        {
            get { int result = Module1.StitchingLayout_PixelWidth(_nativeObj); GC.KeepAlive(this); return result; }
        }

        public unsafe int PixelHeight
        {
            get { int result = Module1.StitchingLayout_PixelHeight(_nativeObj); GC.KeepAlive(this); return result; }
        }

        /// <summary>
        /// The indices of the blocks the stitcher left empty, copied into a new array.
        /// </summary>
        public unsafe int[] InactiveBlocks
        {
            get
            {
                var result = new int[Module1.StitchingLayout_InactiveBlockCount(_nativeObj)];
                fixed (int* buffer = result)
                {
                    Module1.StitchingLayout_InactiveBlocks(_nativeObj, buffer);
                }
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
