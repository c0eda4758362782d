using System;

namespace GARTEBEX {
namespace Imaging {
    /// <summary>
    /// The settings of the native ImageStitchingParameters block, read and written through the native library.
    /// </summary>
    public partial class ImageStitchingParametersWrapper
    {
        /// <summary>
        /// Every read and write goes to the native block, and nothing is cached. KeepAlive follows
        /// each call so this wrapper can't be finalized while the block is in use.
        /// </summary>
        public unsafe bool OutputAsBlocks
        {
            get { bool result = Module1.ImageStitchingParameters_OutputAsBlocks((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_OutputAsBlocks((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe BlendingTypeWrapper BlendingMethod
        {
            // The cast does not validate the value, so a native value with no BlendingTypeWrapper
            // member still comes back as that number.
            get { BlendingTypeWrapper result = (BlendingTypeWrapper)Module1.ImageStitchingParameters_BlendingMethod((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_BlendingMethod((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, (int)value); GC.KeepAlive(this); }
        }

        public unsafe bool CorrectGain
        {
            get { bool result = Module1.ImageStitchingParameters_CorrectGain((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_CorrectGain((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool IncludeDisconnectedImages
        {
            get { bool result = Module1.ImageStitchingParameters_IncludeDisconnectedImages((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_IncludeDisconnectedImages((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool AddAlphaChannel
        {
            get { bool result = Module1.ImageStitchingParameters_AddAlphaChannel((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_AddAlphaChannel((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The library declares no getter for this string, so the last value set here is what reads
        /// back. It is null until set.
        /// </summary>
        private string m_ImageExtension;

        /// <summary>
        /// Kept here as given and handed to the native block.
        /// </summary>
        public unsafe string ImageExtension
        {
            get { return m_ImageExtension; }
            // The field changes before the native call. The string crosses as ANSI, so characters
            // outside the system code page are not kept.
            set { m_ImageExtension = value; Module1.ImageStitchingParameters_ImageExtension((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        private string m_ImageName;

        /// <summary>
        /// Kept here as given and handed to the native block.
        /// </summary>
        public unsafe string ImageName
        {
            get { return m_ImageName; }
            // The same rules apply as for ImageExtension: the managed copy reads back, and the
            // text crosses as ANSI.
            set { m_ImageName = value; Module1.ImageStitchingParameters_ImageName((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// There is no range check here, so zero or negative sizes reach the native block as given.
        /// </summary>
        public unsafe int OutputWidth
        {
            get { int result = Module1.ImageStitchingParameters_OutputWidth((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_OutputWidth((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe int OutputHeight
        {
            get { int result = Module1.ImageStitchingParameters_OutputHeight((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_OutputHeight((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool OutputMajorPlaneOnly
        {
            get { bool result = Module1.ImageStitchingParameters_OutputMajorPlaneOnly((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_OutputMajorPlaneOnly((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// No range check happens on this side either, and any int is handed to the native block.
        /// </summary>
        public unsafe int WebPQuality
        {
            get { int result = Module1.ImageStitchingParameters_WebPQuality((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_WebPQuality((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool DrawKeypoints
        {
            get { bool result = Module1.ImageStitchingParameters_DrawKeypoints((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_DrawKeypoints((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool DrawPlaneBoundary
        {
            get { bool result = Module1.ImageStitchingParameters_DrawPlaneBoundary((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.ImageStitchingParameters_DrawPlaneBoundary((GARTEBEX.CDM.ImageStitchingParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

    }
}
}
