/*
 * Static entry points that hand imaging work to native routines in Module1. Each detection,
 * orthographic and measurement method reads the Native pointer from every wrapper argument, casts
 * it to the matching native struct type, and returns the native status code cast to CDMErr.
 * Outputs are passed as pointers too, so the native code writes into objects the caller already
 * owns. The OrthographicallyCorrectAndStitch overloads fill in null controls and progress and
 * forward to the fuller overloads that take them.
 */
namespace GARTEBEX
{
    namespace Imaging
    {
        public partial class CDMFunctions
        {
            /// <summary>
            /// Colour (BGR) input paired with a server object; valid pixels are given by
            /// validPixelMask and the result is written into outputMask.
            /// </summary>
            public unsafe static CDMErr ApplyCrackDetection(ImageBGRWrapper input, CDMCrackDetectionParametersWrapper parameters, SVImage validPixelMask, CrackDetectionServerObjectWrapper serverWrapper, SVImage outputMask)
            {
                // A null wrapper argument throws NullReferenceException when its Native is read,
                // before the native routine is reached.
                return (CDMErr)Module1.DetectCracks((GARTEBEX.CDM.ImageBGR*)input.Native, (GARTEBEX.CDM.CrackDetectionParameters*)parameters.Native, (GARTEBEX.CDM.Image*)validPixelMask.Native, (GARTEBEX.CDM.CrackDetectionServerObject*)serverWrapper.Native, (GARTEBEX.CDM.Image*)outputMask.Native);
            }

            /// <summary>
            /// Single-image input that works with a thread-safe utility object instead of a server
            /// object; validPixelMask again restricts the pixels considered.
            /// </summary>
            public unsafe static CDMErr ApplyCrackDetection(SVImage input, CDMCrackDetectionParametersWrapper parameters, SVImage validPixelMask, CDMThreadSafeUtilityWrapper utilityStructure, SVImage outputMask)
            {
                return (CDMErr)Module1.DetectCracks((GARTEBEX.CDM.Image*)input.Native, (GARTEBEX.CDM.CrackDetectionParameters*)parameters.Native, (GARTEBEX.CDM.Image*)validPixelMask.Native, (GARTEBEX.CDM.ThreadSafeUtility*)utilityStructure.Native, (GARTEBEX.CDM.Image*)outputMask.Native);
            }

            /// <summary>
            /// Same as the overload above, except the area to process comes from an SVRoi region
            /// rather than a mask image.
            /// </summary>
            public unsafe static CDMErr ApplyCrackDetection(SVImage input, CDMCrackDetectionParametersWrapper parameters, SVRoi region, CDMThreadSafeUtilityWrapper utilityStructure, SVImage outputMask)
            {
                return (CDMErr)Module1.DetectCracks((GARTEBEX.CDM.Image*)input.Native, (GARTEBEX.CDM.CrackDetectionParameters*)parameters.Native, (GARTEBEX.CDM.Roi*)region.Native, (GARTEBEX.CDM.ThreadSafeUtility*)utilityStructure.Native, (GARTEBEX.CDM.Image*)outputMask.Native);
            }

            /// <summary>
            /// Explicit-geometry variant: the camera angles, tilt and metersPerPixel are passed by
            /// value, and the camera centre, plane, basis vectors and origin go in as point and
            /// plane pointers. Results come back through output_R, output_G, output_B and alpha.
            /// </summary>
            public unsafe static CDMErr ApplyOrthographicCorrection(SVImage input_R, SVImage input_G, SVImage input_B, CDMCameraParametersWrapper camera, double horizontal_angle, double vertical_angle, double tilt, CDMPointWrapper cameraCenter, CDMPlaneWrapper plane, CDMPointWrapper basis_x, CDMPointWrapper basis_y, CDMPointWrapper origin, double metersPerPixel, ref SVImage output_R, ref SVImage output_G, ref SVImage output_B, ref SVImage alpha, ref CDMOrthoCorrectedImageLocationWrapper location)
            {
                // Only the Native pointers of the ref outputs and of location are passed, so the
                // native routine fills those existing objects, and the caller's variables are
                // never reassigned.
                return (CDMErr)Module1.CorrectOrthographically((GARTEBEX.CDM.Image*)input_R.Native, (GARTEBEX.CDM.Image*)input_G.Native, (GARTEBEX.CDM.Image*)input_B.Native, (GARTEBEX.CDM.CameraParameters*)camera.Native, horizontal_angle, vertical_angle, tilt, (GARTEBEX.CDM.CDMPoint*)cameraCenter.Native, (GARTEBEX.CDM.Plane*)plane.Native, (GARTEBEX.CDM.CDMPoint*)basis_x.Native, (GARTEBEX.CDM.CDMPoint*)basis_y.Native, (GARTEBEX.CDM.CDMPoint*)origin.Native, metersPerPixel, (GARTEBEX.CDM.Image*)output_R.Native, (GARTEBEX.CDM.Image*)output_G.Native, (GARTEBEX.CDM.Image*)output_B.Native, (GARTEBEX.CDM.Image*)alpha.Native, (GARTEBEX.CDM.OrthoCorrectedImageLocation*)location.Native);
            }

            /// <summary>
            /// Geometry comes from acquisition and image-sequence data instead of explicit angles
            /// and points, and the fourth output is a mask rather than alpha.
            /// </summary>
            public unsafe static CDMErr ApplyOrthographicCorrection(SVImage input_R, SVImage input_G, SVImage input_B, CDMCameraParametersWrapper cameraSettings, CDMAquisitionWrapper currentAcquisition, CDMImageSequenceDataWrapper imageSequence, CDMOrthoCorrectedImageLocationWrapper location, ref SVImage output_R, ref SVImage output_G, ref SVImage output_B, ref SVImage output_Mask)
            {
                return (CDMErr)Module1.CorrectOrthographically((GARTEBEX.CDM.Image*)input_R.Native, (GARTEBEX.CDM.Image*)input_G.Native, (GARTEBEX.CDM.Image*)input_B.Native, (GARTEBEX.CDM.CameraParameters*)cameraSettings.Native, (GARTEBEX.CDM.Acquisition*)currentAcquisition.Native, (GARTEBEX.CDM.ImageSequenceData*)imageSequence.Native, (GARTEBEX.CDM.OrthoCorrectedImageLocation*)location.Native, (GARTEBEX.CDM.Image*)output_R.Native, (GARTEBEX.CDM.Image*)output_G.Native, (GARTEBEX.CDM.Image*)output_B.Native, (GARTEBEX.CDM.Image*)output_Mask.Native);
            }

            /// <summary>
            /// Takes crack data in place of colour images: inputCracks is read, outputCracks
            /// receives the result, and three colour output images are filled as well.
            /// </summary>
            public unsafe static CDMErr applyOrthographicCorrection(CDMCrackDataWrapper inputCracks, CDMCameraParametersWrapper cameraSettings, CDMAquisitionWrapper currentAcquisition, CDMImageSequenceDataWrapper imageSequence, CDMOrthoCorrectedImageLocationWrapper location, CDMCrackDataWrapper outputCracks, ref SVImage output_R, ref SVImage output_G, ref SVImage output_B)
            {
                return (CDMErr)Module1.CorrectOrthographically((GARTEBEX.CDM.CrackData*)inputCracks.Native, (GARTEBEX.CDM.CameraParameters*)cameraSettings.Native, (GARTEBEX.CDM.Acquisition*)currentAcquisition.Native, (GARTEBEX.CDM.ImageSequenceData*)imageSequence.Native, (GARTEBEX.CDM.OrthoCorrectedImageLocation*)location.Native, (GARTEBEX.CDM.CrackData*)outputCracks.Native, (GARTEBEX.CDM.Image*)output_R.Native, (GARTEBEX.CDM.Image*)output_G.Native, (GARTEBEX.CDM.Image*)output_B.Native);
            }

            /// <summary>
            /// Mask-only variant that reads input_Mask and writes the result into output_Mask,
            /// using the same camera, acquisition and sequence inputs.
            /// </summary>
            public unsafe static CDMErr applyOrthographicCorrection(SVImage input_Mask, CDMCameraParametersWrapper cameraSettings, CDMAquisitionWrapper currentAcquisition, CDMImageSequenceDataWrapper imageSequence, CDMOrthoCorrectedImageLocationWrapper location, ref SVImage output_Mask)
            {
                return (CDMErr)Module1.CorrectOrthographically((GARTEBEX.CDM.Image*)input_Mask.Native, (GARTEBEX.CDM.CameraParameters*)cameraSettings.Native, (GARTEBEX.CDM.Acquisition*)currentAcquisition.Native, (GARTEBEX.CDM.ImageSequenceData*)imageSequence.Native, (GARTEBEX.CDM.OrthoCorrectedImageLocation*)location.Native, (GARTEBEX.CDM.Image*)output_Mask.Native);
            }

            /// <summary>
            /// Calls the native ComputeCrackMeasurementCount with the image, the mask and the
            /// measurement parameters. This method itself writes no file; whatever the native call
            /// produces lands in storage.
            /// </summary>
            public unsafe static CDMErr createCrackDataFile(SVImage input, SVImage mask, CDMCrackMeasurementParametersWrapper parameters, CDMCrackListStorageWrapper storage)
            {
                return (CDMErr)Module1.ComputeCrackMeasurementCount((GARTEBEX.CDM.Image*)input.Native, (GARTEBEX.CDM.Image*)mask.Native, (GARTEBEX.CDM.CrackMeasurementParameters*)parameters.Native, (GARTEBEX.CDM.CrackListStorage*)storage.Native);
            }

            /// <summary>
            /// Because estimatedFocalLength is passed by ref, any value the fuller overload writes
            /// to it reaches the caller.
            /// </summary>
            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(ImageBGRWrapper[] images, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams, ref double estimatedFocalLength, int[] imageIndicies)
            {
                // The typed null casts bind the call to the overload that takes controls and
                // progress wrappers.
                return OrthographicallyCorrectAndStitch(images, orthoParams, stitchingParams, ref estimatedFocalLength, imageIndicies, (FunctionControlsWrapper)null, (FunctionProgressWrapper)null);
            }

            /// <summary>
            /// Same as above, but without the focal-length output; imageIndicies is forwarded
            /// unchanged.
            /// </summary>
            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(ImageBGRWrapper[] images, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams, int[] imageIndicies)
            {
                return OrthographicallyCorrectAndStitch(images, orthoParams, stitchingParams, imageIndicies, (FunctionControlsWrapper)null, (FunctionProgressWrapper)null);
            }

            /// <summary>
            /// Shortest form: only the images and the two parameter sets are given.
            /// </summary>
            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(ImageBGRWrapper[] images, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams)
            {
                return OrthographicallyCorrectAndStitch(images, orthoParams, stitchingParams, (FunctionControlsWrapper)null, (FunctionProgressWrapper)null);
            }

            /// <summary>
            /// The homographyPath string is forwarded unchanged alongside null controls and
            /// progress.
            /// </summary>
            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(
                ImageBGRWrapper[] images,
                OrthographicCorrectionParametersWrapper orthoParams,
                ImageStitchingParametersWrapper stitchingParams,
                string homographyPath)
            {
                return OrthographicallyCorrectAndStitch(images, orthoParams, stitchingParams, homographyPath, (FunctionControlsWrapper)null, (FunctionProgressWrapper)null);
            }
        }
    }
}
