using System;

namespace GARTEBEX
{
    namespace Imaging
    {
        public partial class CDMFunctions
        {
            /// <summary>
            /// Only this overload asks the engine for a focal length estimate. The value passed in
            /// is handed over, and whatever the engine leaves there is written back into it.
            /// </summary>
            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(ImageBGRWrapper[] images, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams, ref double estimatedFocalLength, int[] imageIndicies, FunctionControlsWrapper controls, FunctionProgressWrapper progress)
            {
                return Stitch(images, orthoParams, stitchingParams, ref estimatedFocalLength, true, imageIndicies, null, controls, progress);
            }

            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(ImageBGRWrapper[] images, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams, int[] imageIndicies, FunctionControlsWrapper controls, FunctionProgressWrapper progress)
            {
                // No estimate is asked for, so the engine gets a null pointer and this local only
                // fills the ref argument.
                double focalLength = 0;
                return Stitch(images, orthoParams, stitchingParams, ref focalLength, false, imageIndicies, null, controls, progress);
            }

            /// <summary>
            /// Null indices are passed as a count of zero.
            /// </summary>
            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(ImageBGRWrapper[] images, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams, FunctionControlsWrapper controls, FunctionProgressWrapper progress)
            {
                double focalLength = 0;
                return Stitch(images, orthoParams, stitchingParams, ref focalLength, false, null, null, controls, progress);
            }

            /// <summary>
            /// The homography path is passed as given, with no index subset and no focal estimate.
            /// </summary>
            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(ImageBGRWrapper[] images, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams, string homographyPath, FunctionControlsWrapper controls, FunctionProgressWrapper progress)
            {
                double focalLength = 0;
                return Stitch(images, orthoParams, stitchingParams, ref focalLength, false, null, homographyPath, controls, progress);
            }

            /// <summary>
            /// Hands the native images to the engine and wraps each layout it returns; the
            /// wrappers own the layouts. Null controls and progress pass as null.
            /// </summary>
            private static unsafe StitchingLayoutWrapper[] Stitch(ImageBGRWrapper[] images, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams,
                ref double estimatedFocalLength, bool estimateFocalLength, int[] imageIndicies, string homographyPath, FunctionControlsWrapper controls, FunctionProgressWrapper progress)
            {
                // Every image must be non-null, since each native pointer is taken without a
                // check.
                var nativeImages = new CDM.ImageBGR*[images.Length];
                for (int i = 0; i < images.Length; i++)
                {
                    nativeImages[i] = (CDM.ImageBGR*)images[i].Native;
                }
                // There is one slot per input image, and only the first count slots are read back
                // below.
                var layouts = new CDM.StitchingLayout*[images.Length];
                int count;
                // A ref parameter has no fixed address. The engine writes into this local instead,
                // and the value is copied back after the call.
                double focalLength = estimatedFocalLength;
                // Both arrays are pinned only inside this block, so the engine must be done with
                // them when the call returns.
                fixed (CDM.ImageBGR** imagePointers = nativeImages)
                fixed (CDM.StitchingLayout** layoutPointers = layouts)
                {
                    count = Module1.OrthographicallyCorrectAndStitch(imagePointers, images.Length,
                        (CDM.OrthographicCorrectionParameters*)orthoParams.Native, (CDM.ImageStitchingParameters*)stitchingParams.Native,
                        estimateFocalLength ? &focalLength : null, imageIndicies, imageIndicies == null ? 0 : imageIndicies.Length, homographyPath,
                        controls == null ? null : (CDM.FunctionControls*)controls.Native, progress == null ? null : (CDM.FunctionProgress*)progress.Native,
                        layoutPointers);
                }
                // This copy also runs when no estimate was asked for. The engine got null then, so
                // the caller's value comes back unchanged.
                estimatedFocalLength = focalLength;
                // These keep the wrappers reachable until the call has returned, so no finalizer
                // can free a native block the engine is still using.
                GC.KeepAlive(images);
                GC.KeepAlive(controls);
                GC.KeepAlive(progress);

                // A negative count from the engine gives an empty array rather than an exception.
                var result = new StitchingLayoutWrapper[Math.Max(0, count)];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = new StitchingLayoutWrapper();
                    result[i].Native = layouts[i];
                }
                return result;
            }
        }
    }
}
