using System;

namespace GARTEBEX {
namespace Imaging {
    /// <summary>
    /// The settings of the native OrthographicCorrectionParameters block, read and written through the native library.
    /// </summary>
    public partial class OrthographicCorrectionParametersWrapper
    {
        /// <summary>
        /// As with the stitching settings, every read and write goes straight to the native block,
        /// with KeepAlive after the call. Bools cross as a single byte.
        /// </summary>
        public unsafe bool UseFLANNBasedMatcher
        {
            get { bool result = Module1.OrthographicCorrectionParameters_UseFLANNBasedMatcher((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_UseFLANNBasedMatcher((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool ReuseHomographies
        {
            get { bool result = Module1.OrthographicCorrectionParameters_ReuseHomographies((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_ReuseHomographies((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool DetectPlaneBoundaryLine
        {
            get { bool result = Module1.OrthographicCorrectionParameters_DetectPlaneBoundaryLine((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_DetectPlaneBoundaryLine((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// Ints and doubles are passed as given, and no range check happens on this side.
        /// </summary>
        public unsafe int NonLinearGlobalOptimizationSpacing
        {
            get { int result = Module1.OrthographicCorrectionParameters_NonLinearGlobalOptimizationSpacing((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_NonLinearGlobalOptimizationSpacing((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool EstimateSensitivity
        {
            get { bool result = Module1.OrthographicCorrectionParameters_EstimateSensitivity((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_EstimateSensitivity((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool CalculateNormalizedCorrelationOnKeypointConvexHull
        {
            get { bool result = Module1.OrthographicCorrectionParameters_CalculateNormalizedCorrelationOnKeypointConvexHull((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_CalculateNormalizedCorrelationOnKeypointConvexHull((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// A threshold set here reaches the engine unchanged, and NaN or infinity are not filtered
        /// out.
        /// </summary>
        public unsafe double NormalizedCorrelationThreshold
        {
            get { double result = Module1.OrthographicCorrectionParameters_NormalizedCorrelationThreshold((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_NormalizedCorrelationThreshold((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool RemoveHomographiesByAnalyzingLoops
        {
            get { bool result = Module1.OrthographicCorrectionParameters_RemoveHomographiesByAnalyzingLoops((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_RemoveHomographiesByAnalyzingLoops((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe double LoopHomographyRejectionThreshold
        {
            get { double result = Module1.OrthographicCorrectionParameters_LoopHomographyRejectionThreshold((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_LoopHomographyRejectionThreshold((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe double JLinkageInlierResidualThreshold
        {
            get { double result = Module1.OrthographicCorrectionParameters_JLinkageInlierResidualThreshold((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_JLinkageInlierResidualThreshold((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// This focal length lives in the parameters block. The estimate that Stitch writes back
        /// goes to the caller's ref variable, not here.
        /// </summary>
        public unsafe double FocalLength
        {
            get { double result = Module1.OrthographicCorrectionParameters_FocalLength((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_FocalLength((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe int OrthographicCorrectionImageStepInterval
        {
            get { int result = Module1.OrthographicCorrectionParameters_OrthographicCorrectionImageStepInterval((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_OrthographicCorrectionImageStepInterval((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool UseMultipleOrthographicCorrectionStartingPositions
        {
            get { bool result = Module1.OrthographicCorrectionParameters_UseMultipleOrthographicCorrectionStartingPositions((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_UseMultipleOrthographicCorrectionStartingPositions((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool Use3DBundleAdjustment
        {
            get { bool result = Module1.OrthographicCorrectionParameters_Use3DBundleAdjustment((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_Use3DBundleAdjustment((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe int BundleAdjustmentIterations
        {
            get { int result = Module1.OrthographicCorrectionParameters_BundleAdjustmentIterations((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_BundleAdjustmentIterations((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool EstimateCameraDistortionCoefficients
        {
            get { bool result = Module1.OrthographicCorrectionParameters_EstimateCameraDistortionCoefficients((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_EstimateCameraDistortionCoefficients((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe double BundleAdjustmentGradientLossThreshold
        {
            get { double result = Module1.OrthographicCorrectionParameters_BundleAdjustmentGradientLossThreshold((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_BundleAdjustmentGradientLossThreshold((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe bool UseMultiplePlaneDetection
        {
            get { bool result = Module1.OrthographicCorrectionParameters_UseMultiplePlaneDetection((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_UseMultiplePlaneDetection((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// This is a double, unlike the int settings, so fractional values go through unrounded.
        /// </summary>
        public unsafe double KeypointDownsampling
        {
            get { double result = Module1.OrthographicCorrectionParameters_KeypointDownsampling((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.OrthographicCorrectionParameters_KeypointDownsampling((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The library declares only a setter for this folder, so the managed copy is what reads
        /// back. It is null until set.
        /// </summary>
        private string m_BundleAdjustmentPlyFolder;

        /// <summary>
        /// Kept here as given and handed to the native block.
        /// </summary>
        public unsafe string BundleAdjustmentPlyFolder
        {
            get { return m_BundleAdjustmentPlyFolder; }
            // The field is stored before the native call. The string is marshalled as ANSI, so
            // characters outside the system code page are lost.
            set { m_BundleAdjustmentPlyFolder = value; Module1.OrthographicCorrectionParameters_BundleAdjustmentPlyFolder((GARTEBEX.CDM.OrthographicCorrectionParameters*)m_pImpl, value); GC.KeepAlive(this); }
        }

    }
}
}
