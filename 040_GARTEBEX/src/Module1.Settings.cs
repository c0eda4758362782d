using System.Runtime.InteropServices;

/// <summary>
/// The native calls behind the settings, crack data, filter and file-based stitching the imaging
/// processor uses; one declaration for each, typed from those callers.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// Each setting is a pair sharing one C# name. The one-argument read binds to the plain entry
    /// point, and the setter binds to the same name with _2. A rename on either side fails only at
    /// first call, with EntryPointNotFoundException, not at build. The return is read as one byte.
    /// Without U1 the default four-byte BOOL would also take in bytes the native bool never set.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_UseFLANNBasedMatcher", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_UseFLANNBasedMatcher(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    /// <summary>
    /// The bool argument is sent as a single byte for the same reason.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_UseFLANNBasedMatcher_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_UseFLANNBasedMatcher(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_ReuseHomographies", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_ReuseHomographies(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_ReuseHomographies_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_ReuseHomographies(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_DetectPlaneBoundaryLine", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_DetectPlaneBoundaryLine(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_DetectPlaneBoundaryLine_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_DetectPlaneBoundaryLine(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Cdecl must match the export. With a mismatch on 32-bit, the stack is left unbalanced after
    /// every call.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_NonLinearGlobalOptimizationSpacing", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int OrthographicCorrectionParameters_NonLinearGlobalOptimizationSpacing(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_NonLinearGlobalOptimizationSpacing_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_NonLinearGlobalOptimizationSpacing(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_EstimateSensitivity", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_EstimateSensitivity(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_EstimateSensitivity_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_EstimateSensitivity(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_CalculateNormalizedCorrelationOnKeypointConvexHull", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_CalculateNormalizedCorrelationOnKeypointConvexHull(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_CalculateNormalizedCorrelationOnKeypointConvexHull_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_CalculateNormalizedCorrelationOnKeypointConvexHull(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_NormalizedCorrelationThreshold", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double OrthographicCorrectionParameters_NormalizedCorrelationThreshold(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_NormalizedCorrelationThreshold_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_NormalizedCorrelationThreshold(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_RemoveHomographiesByAnalyzingLoops", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_RemoveHomographiesByAnalyzingLoops(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_RemoveHomographiesByAnalyzingLoops_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_RemoveHomographiesByAnalyzingLoops(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_LoopHomographyRejectionThreshold", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double OrthographicCorrectionParameters_LoopHomographyRejectionThreshold(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_LoopHomographyRejectionThreshold_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_LoopHomographyRejectionThreshold(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_JLinkageInlierResidualThreshold", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double OrthographicCorrectionParameters_JLinkageInlierResidualThreshold(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_JLinkageInlierResidualThreshold_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_JLinkageInlierResidualThreshold(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_FocalLength", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double OrthographicCorrectionParameters_FocalLength(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_FocalLength_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_FocalLength(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_OrthographicCorrectionImageStepInterval", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int OrthographicCorrectionParameters_OrthographicCorrectionImageStepInterval(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_OrthographicCorrectionImageStepInterval_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_OrthographicCorrectionImageStepInterval(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_UseMultipleOrthographicCorrectionStartingPositions", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_UseMultipleOrthographicCorrectionStartingPositions(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_UseMultipleOrthographicCorrectionStartingPositions_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_UseMultipleOrthographicCorrectionStartingPositions(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_Use3DBundleAdjustment", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_Use3DBundleAdjustment(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_Use3DBundleAdjustment_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_Use3DBundleAdjustment(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_BundleAdjustmentIterations", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int OrthographicCorrectionParameters_BundleAdjustmentIterations(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_BundleAdjustmentIterations_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_BundleAdjustmentIterations(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_EstimateCameraDistortionCoefficients", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_EstimateCameraDistortionCoefficients(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_EstimateCameraDistortionCoefficients_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_EstimateCameraDistortionCoefficients(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_BundleAdjustmentGradientLossThreshold", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double OrthographicCorrectionParameters_BundleAdjustmentGradientLossThreshold(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_BundleAdjustmentGradientLossThreshold_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_BundleAdjustmentGradientLossThreshold(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_UseMultiplePlaneDetection", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool OrthographicCorrectionParameters_UseMultiplePlaneDetection(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_UseMultiplePlaneDetection_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_UseMultiplePlaneDetection(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_KeypointDownsampling", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double OrthographicCorrectionParameters_KeypointDownsampling(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_KeypointDownsampling_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void OrthographicCorrectionParameters_KeypointDownsampling(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, double p1);

    /// <summary>
    /// Only a setter is declared for this string. CharSet.Ansi passes a temporary null-terminated
    /// copy that is freed once the call returns, so the native side must copy the text to keep it.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "OrthographicCorrectionParameters_BundleAdjustmentPlyFolder_2", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void OrthographicCorrectionParameters_BundleAdjustmentPlyFolder(GARTEBEX.CDM.OrthographicCorrectionParameters* p0, string p1);

    /// <summary>
    /// The stitching settings follow the same pairing, entry-point naming and one-byte bool rules
    /// as the block above.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_OutputAsBlocks", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ImageStitchingParameters_OutputAsBlocks(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_OutputAsBlocks_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_OutputAsBlocks(GARTEBEX.CDM.ImageStitchingParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// This returns the raw enum value as int, and the wrapper casts it to BlendingTypeWrapper
    /// without checking.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_BlendingMethod", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ImageStitchingParameters_BlendingMethod(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_BlendingMethod_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_BlendingMethod(GARTEBEX.CDM.ImageStitchingParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_CorrectGain", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ImageStitchingParameters_CorrectGain(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_CorrectGain_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_CorrectGain(GARTEBEX.CDM.ImageStitchingParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_IncludeDisconnectedImages", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ImageStitchingParameters_IncludeDisconnectedImages(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_IncludeDisconnectedImages_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_IncludeDisconnectedImages(GARTEBEX.CDM.ImageStitchingParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_AddAlphaChannel", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ImageStitchingParameters_AddAlphaChannel(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_AddAlphaChannel_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_AddAlphaChannel(GARTEBEX.CDM.ImageStitchingParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Only setters are declared for ImageExtension and ImageName, which is why the wrapper keeps
    /// its own copies. The same temporary ANSI copy applies.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_ImageExtension_2", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void ImageStitchingParameters_ImageExtension(GARTEBEX.CDM.ImageStitchingParameters* p0, string p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_ImageName_2", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void ImageStitchingParameters_ImageName(GARTEBEX.CDM.ImageStitchingParameters* p0, string p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_OutputWidth", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ImageStitchingParameters_OutputWidth(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_OutputWidth_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_OutputWidth(GARTEBEX.CDM.ImageStitchingParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_OutputHeight", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ImageStitchingParameters_OutputHeight(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_OutputHeight_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_OutputHeight(GARTEBEX.CDM.ImageStitchingParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_OutputMajorPlaneOnly", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ImageStitchingParameters_OutputMajorPlaneOnly(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_OutputMajorPlaneOnly_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_OutputMajorPlaneOnly(GARTEBEX.CDM.ImageStitchingParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_WebPQuality", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ImageStitchingParameters_WebPQuality(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_WebPQuality_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_WebPQuality(GARTEBEX.CDM.ImageStitchingParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_DrawKeypoints", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ImageStitchingParameters_DrawKeypoints(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_DrawKeypoints_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_DrawKeypoints(GARTEBEX.CDM.ImageStitchingParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_DrawPlaneBoundary", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ImageStitchingParameters_DrawPlaneBoundary(GARTEBEX.CDM.ImageStitchingParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ImageStitchingParameters_DrawPlaneBoundary_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ImageStitchingParameters_DrawPlaneBoundary(GARTEBEX.CDM.ImageStitchingParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Units are in the names: metres, pixels, degrees and a ratio. Values pass through with no
    /// conversion on this side.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_focalLength_base_meters", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double CameraParameters_focalLength_base_meters(GARTEBEX.CDM.CameraParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_focalLength_base_meters_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CameraParameters_focalLength_base_meters(GARTEBEX.CDM.CameraParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_Magnification_ratio", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double CameraParameters_Magnification_ratio(GARTEBEX.CDM.CameraParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_Magnification_ratio_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CameraParameters_Magnification_ratio(GARTEBEX.CDM.CameraParameters* p0, double p1);

    /// <summary>
    /// Sensor sizes in pixels are int, while the offsets are double, so sub-pixel offsets are kept.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorWidth_pixels", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int CameraParameters_SensorWidth_pixels(GARTEBEX.CDM.CameraParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorWidth_pixels_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CameraParameters_SensorWidth_pixels(GARTEBEX.CDM.CameraParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorHeight_pixels", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int CameraParameters_SensorHeight_pixels(GARTEBEX.CDM.CameraParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorHeight_pixels_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CameraParameters_SensorHeight_pixels(GARTEBEX.CDM.CameraParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorOffset_x_pixels", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double CameraParameters_SensorOffset_x_pixels(GARTEBEX.CDM.CameraParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorOffset_x_pixels_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CameraParameters_SensorOffset_x_pixels(GARTEBEX.CDM.CameraParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorOffset_y_pixels", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double CameraParameters_SensorOffset_y_pixels(GARTEBEX.CDM.CameraParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorOffset_y_pixels_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CameraParameters_SensorOffset_y_pixels(GARTEBEX.CDM.CameraParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorWidth_meters", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double CameraParameters_SensorWidth_meters(GARTEBEX.CDM.CameraParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorWidth_meters_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CameraParameters_SensorWidth_meters(GARTEBEX.CDM.CameraParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorHeight_meters", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double CameraParameters_SensorHeight_meters(GARTEBEX.CDM.CameraParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorHeight_meters_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CameraParameters_SensorHeight_meters(GARTEBEX.CDM.CameraParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorRoll_degrees", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double CameraParameters_SensorRoll_degrees(GARTEBEX.CDM.CameraParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CameraParameters_SensorRoll_degrees_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void CameraParameters_SensorRoll_degrees(GARTEBEX.CDM.CameraParameters* p0, double p1);

    /// <summary>
    /// The layout queries are read-only, with no setters declared.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "StitchingLayout_BlockColumns", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int StitchingLayout_BlockColumns(GARTEBEX.CDM.StitchingLayout* p0);

    [DllImport(CdmLibrary, EntryPoint = "StitchingLayout_BlockRows", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int StitchingLayout_BlockRows(GARTEBEX.CDM.StitchingLayout* p0);

    [DllImport(CdmLibrary, EntryPoint = "StitchingLayout_PixelWidth", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int StitchingLayout_PixelWidth(GARTEBEX.CDM.StitchingLayout* p0);

    [DllImport(CdmLibrary, EntryPoint = "StitchingLayout_PixelHeight", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int StitchingLayout_PixelHeight(GARTEBEX.CDM.StitchingLayout* p0);

    [DllImport(CdmLibrary, EntryPoint = "StitchingLayout_InactiveBlockCount", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int StitchingLayout_InactiveBlockCount(GARTEBEX.CDM.StitchingLayout* p0);

    /// <summary>
    /// The ints are written through p1. The buffer must stay valid, and pinned if managed, for the
    /// whole call and hold everything written. StitchingLayout_InactiveBlockCount is the count
    /// query declared beside it.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "StitchingLayout_InactiveBlocks", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void StitchingLayout_InactiveBlocks(GARTEBEX.CDM.StitchingLayout* p0, int* p1);

    /// <summary>
    /// Each corner comes back as a raw Point3D pointer. Nothing in these declarations transfers
    /// ownership or says how long the pointer stays valid.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "OrthoCorrectedImageLocation_UpperLeft_Surveyor", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Point3D* OrthoCorrectedImageLocation_UpperLeft_Surveyor(GARTEBEX.CDM.OrthoCorrectedImageLocation* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthoCorrectedImageLocation_UpperRight_Surveyor", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Point3D* OrthoCorrectedImageLocation_UpperRight_Surveyor(GARTEBEX.CDM.OrthoCorrectedImageLocation* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthoCorrectedImageLocation_LowerLeft_Surveyor", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Point3D* OrthoCorrectedImageLocation_LowerLeft_Surveyor(GARTEBEX.CDM.OrthoCorrectedImageLocation* p0);

    [DllImport(CdmLibrary, EntryPoint = "OrthoCorrectedImageLocation_LowerRight_Surveyor", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Point3D* OrthoCorrectedImageLocation_LowerRight_Surveyor(GARTEBEX.CDM.OrthoCorrectedImageLocation* p0);

    /// <summary>
    /// The result is returned as an int status. p4 to p9 are pointers the native side reads or
    /// writes, and each must stay valid, pinned if managed, until it returns.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "DetermineBasisVectors", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int DetermineBasisVectors(GARTEBEX.CDM.CameraParameters* p0, double p1, double p2, double p3, GARTEBEX.CDM.CDMPoint* p4, GARTEBEX.CDM.Plane* p5, GARTEBEX.CDM.CDMPoint* p6, GARTEBEX.CDM.CDMPoint* p7, GARTEBEX.CDM.CDMPoint* p8, double* p9);

    /// <summary>
    /// Calibrations go as a pointer array with its length in p4, and the two must agree.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ApplyCrackDetectionAndMeasurement", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ApplyCrackDetectionAndMeasurement(GARTEBEX.CDM.Image* p0, GARTEBEX.CDM.Image* p1, GARTEBEX.CDM.DetectionMeasurementParameters* p2, GARTEBEX.CDM.Calibration** p3, int p4, GARTEBEX.CDM.CrackData* p5);

    /// <summary>
    /// This takes the same form as ApplyCrackDetectionAndMeasurement, with a third image and the
    /// calibration count in p5.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ApplyCrackMeasurement", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ApplyCrackMeasurement(GARTEBEX.CDM.Image* p0, GARTEBEX.CDM.Image* p1, GARTEBEX.CDM.Image* p2, GARTEBEX.CDM.CrackMeasurementParameters* p3, GARTEBEX.CDM.Calibration** p4, int p5, GARTEBEX.CDM.CrackData* p6);

    [DllImport(CdmLibrary, EntryPoint = "LoadHomographyCount", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern int LoadHomographyCount(string p0);

    [DllImport(CdmLibrary, EntryPoint = "HomographyLength", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern int HomographyLength(string p0, int p1);

    /// <summary>
    /// Doubles are written through p2 for entry p1 of the given path. The buffer must stay valid
    /// for the call and be large enough for that entry. HomographyLength takes the same path and
    /// index.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "LoadHomography", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void LoadHomography(string p0, int p1, double* p2);

    /// <summary>
    /// Managed arrays are marshalled for this call only. Each count travels apart from its array
    /// and must match it. The image paths cross as ANSI strings. layouts is filled by the native
    /// side, so it must stay pinned and hold a slot for each layout written.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "OrthographicallyCorrectAndStitchFiles", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern int OrthographicallyCorrectAndStitchFiles(string[] imagePaths, int imageCount, GARTEBEX.CDM.OrthographicCorrectionParameters* orthoParams, GARTEBEX.CDM.ImageStitchingParameters* stitchingParams, double* estimatedFocalLength, double[] homographies, int[] homographyLengths, int homographyCount, int[] imageIndices, int imageIndexCount, GARTEBEX.CDM.FunctionControls* controls, GARTEBEX.CDM.FunctionProgress* progress, GARTEBEX.CDM.StitchingLayout** layouts);

    /// <summary>
    /// This returns a status, and the wrapper throws on anything other than OK.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "TrainableCrackFilterLoad", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern int TrainableCrackFilterLoad(GARTEBEX.CDM.TrainableCrackFilter* p0, string p1);

    [DllImport(CdmLibrary, EntryPoint = "TrainableCrackFilterChannels", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int TrainableCrackFilterChannels(GARTEBEX.CDM.TrainableCrackFilter* p0);

    /// <summary>
    /// p2 and p4 are the lengths of the image and crack arrays. The result array p5 has one slot
    /// per crack, as Filter builds it.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "TrainableCrackFilterFilter", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int TrainableCrackFilterFilter(GARTEBEX.CDM.TrainableCrackFilter* p0, GARTEBEX.CDM.Image** p1, int p2, GARTEBEX.CDM.Crack** p3, int p4, GARTEBEX.CDM.TrainableCrackFilterResult** p5);

    [DllImport(CdmLibrary, EntryPoint = "FilterResultTotalClasses", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int FilterResultTotalClasses(GARTEBEX.CDM.TrainableCrackFilterResult* p0);

    /// <summary>
    /// Floats are written through p1, and the buffer must hold everything written.
    /// FilterResultTotalClasses is the count query declared beside it.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "FilterResultTreeVotes", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void FilterResultTreeVotes(GARTEBEX.CDM.TrainableCrackFilterResult* p0, float* p1);

    [DllImport(CdmLibrary, EntryPoint = "CrackDataCount", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int CrackDataCount(GARTEBEX.CDM.CrackData* p0);

    /// <summary>
    /// This returns a raw Crack pointer by index p1. CrackDataCount is the count query declared
    /// beside it.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CrackDataCrack", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Crack* CrackDataCrack(GARTEBEX.CDM.CrackData* p0, int p1);

    /// <summary>
    /// This constructs into the caller's memory at p0, as the crack wrapper does with its allocated
    /// block, and binds to the _3 entry point.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructCrack_3", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Crack* ConstructCrack(GARTEBEX.CDM.Crack* p0, GARTEBEX.CDM.Point2D** p1, int p2);

    /// <summary>
    /// The point getters take an index. The Path and Widths getters keep it within zero to
    /// CrackPointCount minus one.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CrackPointCount", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int CrackPointCount(GARTEBEX.CDM.Crack* p0);

    [DllImport(CdmLibrary, EntryPoint = "CrackPointX", CallingConvention = CallingConvention.Cdecl)]
    internal static extern float CrackPointX(GARTEBEX.CDM.Crack* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "CrackPointY", CallingConvention = CallingConvention.Cdecl)]
    internal static extern float CrackPointY(GARTEBEX.CDM.Crack* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "CrackPointWidth", CallingConvention = CallingConvention.Cdecl)]
    internal static extern float CrackPointWidth(GARTEBEX.CDM.Crack* p0, int p1);

    /// <summary>
    /// This loads into an existing calibration and returns a status code.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CalibrationLoad", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern int CalibrationLoad(GARTEBEX.CDM.Calibration* p0, string p1);

    /// <summary>
    /// This is another ANSI string, copied only for the duration of the call.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "LoggerFilePath", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void LoggerFilePath(string p0);

    /// <summary>
    /// This returns a raw byte pointer with no length attached, and reads through it are unchecked.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "GetImageData", CallingConvention = CallingConvention.Cdecl)]
    internal static extern byte* GetImageData(GARTEBEX.CDM.Image* p0);
}
