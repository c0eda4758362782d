using System;
using System.Collections.Generic;

namespace GARTEBEX
{
    namespace Imaging
    {
        public partial class CDMFunctions
        {
            /// <summary>
            /// Works out the basis of the projected plane and the resolution the correction will use.
            /// The basis points must already exist; the engine writes into them.
            /// </summary>
            public unsafe static CDMErr DetermineBasisVectors(CDMCameraParametersWrapper camera, double horizontal_angle, double vertical_angle, double tilt, CDMPointWrapper cameraCenter, CDMPlaneWrapper plane, ref CDMPointWrapper basis_x, ref CDMPointWrapper basis_y, ref CDMPointWrapper basis_z, ref double resolution)
            {
                // The engine reads and writes resolution through a pointer. The ref value is
                // therefore copied to a local whose address can be taken, and the result is copied
                // back whatever error is returned.
                double result = resolution;
                // The basis wrappers are passed by ref, but only their native points are written,
                // and the wrapper references stay the same.
                var error = (CDMErr)Module1.DetermineBasisVectors((GARTEBEX.CDM.CameraParameters*)camera.Native, horizontal_angle, vertical_angle, tilt, (GARTEBEX.CDM.CDMPoint*)cameraCenter.Native, (GARTEBEX.CDM.Plane*)plane.Native, (GARTEBEX.CDM.CDMPoint*)basis_x.Native, (GARTEBEX.CDM.CDMPoint*)basis_y.Native, (GARTEBEX.CDM.CDMPoint*)basis_z.Native, &result);
                resolution = result;
                return error;
            }

            /// <summary>
            /// Detects and measures the cracks of one channel in a single pass, with the given
            /// calibrations; the cracks go into crackData.
            /// </summary>
            public unsafe static CDMErr ApplyCrackDetectionAndMeasurement(SVImage input, SVImage validPixelMask, CDMDetectionMeasurementParametersWrapper parameters, CDMCalibrationWrapper[] calibrations, CDMCrackDataWrapper crackData)
            {
                // Null calibrations become an empty array. Fixed on an empty array gives a null
                // pointer, so the engine gets null with a count of 0.
                var nativeCalibrations = NativeCalibrations(calibrations);
                fixed (GARTEBEX.CDM.Calibration** calibrationPointers = nativeCalibrations)
                {
                    var error = (CDMErr)Module1.ApplyCrackDetectionAndMeasurement((GARTEBEX.CDM.Image*)input.Native, (GARTEBEX.CDM.Image*)validPixelMask.Native, (GARTEBEX.CDM.DetectionMeasurementParameters*)parameters.Native, calibrationPointers, nativeCalibrations.Length, (GARTEBEX.CDM.CrackData*)crackData.Native);
                    // Keeps the calibration wrappers reachable until the call has finished using
                    // their native pointers.
                    GC.KeepAlive(calibrations);
                    return error;
                }
            }

            /// <summary>
            /// Measures the cracks a detection pass marked in detected; the cracks go into crackData.
            /// </summary>
            public unsafe static CDMErr ApplyCrackMeasurement(SVImage input, SVImage detected, SVImage validPixelMask, CDMCrackMeasurementParametersWrapper parameters, CDMCalibrationWrapper[] calibrations, CDMCrackDataWrapper crackData)
            {
                var nativeCalibrations = NativeCalibrations(calibrations);
                fixed (GARTEBEX.CDM.Calibration** calibrationPointers = nativeCalibrations)
                {
                    var error = (CDMErr)Module1.ApplyCrackMeasurement((GARTEBEX.CDM.Image*)input.Native, (GARTEBEX.CDM.Image*)detected.Native, (GARTEBEX.CDM.Image*)validPixelMask.Native, (GARTEBEX.CDM.CrackMeasurementParameters*)parameters.Native, calibrationPointers, nativeCalibrations.Length, (GARTEBEX.CDM.CrackData*)crackData.Native);
                    GC.KeepAlive(calibrations);
                    return error;
                }
            }

            private unsafe static GARTEBEX.CDM.Calibration*[] NativeCalibrations(CDMCalibrationWrapper[] calibrations)
            {
                var result = new GARTEBEX.CDM.Calibration*[calibrations == null ? 0 : calibrations.Length];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = (GARTEBEX.CDM.Calibration*)calibrations[i].Native;
                }
                return result;
            }

            /// <summary>
            /// Reads the homographies a stitch saved: one row of doubles for each image pair.
            /// </summary>
            public unsafe static double[][] LoadHomographies(string homographyPath)
            {
                // A negative count is treated as none. Each row is sized by the engine's reported
                // length and filled in place through the pinned array.
                int count = Module1.LoadHomographyCount(homographyPath);
                var result = new double[Math.Max(0, count)][];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = new double[Module1.HomographyLength(homographyPath, i)];
                    fixed (double* row = result[i])
                    {
                        Module1.LoadHomography(homographyPath, i, row);
                    }
                }
                return result;
            }

            /// <summary>
            /// Stitches the images stored at the given paths, with the engine estimating the
            /// homographies and the focal length.
            /// </summary>
            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(string[] imagePaths, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams, ref double estimatedFocalLength, int[] imageIndicies, FunctionControlsWrapper controls, FunctionProgressWrapper progress)
            {
                // The focal length is estimated here: the value passed in goes to the engine, and
                // its estimate comes back in estimatedFocalLength.
                return StitchFiles(imagePaths, orthoParams, stitchingParams, ref estimatedFocalLength, true, null, imageIndicies, controls, progress);
            }

            /// <summary>
            /// Stitches the images stored at the given paths with homographies already known.
            /// </summary>
            public static StitchingLayoutWrapper[] OrthographicallyCorrectAndStitch(string[] imagePaths, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams, double[][] homographies, int[] imageIndicies, FunctionControlsWrapper controls, FunctionProgressWrapper progress)
            {
                // No focal pointer goes to the engine here, so focalLength stays 0.
                double focalLength = 0;
                return StitchFiles(imagePaths, orthoParams, stitchingParams, ref focalLength, false, homographies, imageIndicies, controls, progress);
            }

            private static unsafe StitchingLayoutWrapper[] StitchFiles(string[] imagePaths, OrthographicCorrectionParametersWrapper orthoParams, ImageStitchingParametersWrapper stitchingParams,
                ref double estimatedFocalLength, bool estimateFocalLength, double[][] homographies, int[] imageIndicies, FunctionControlsWrapper controls, FunctionProgressWrapper progress)
            {
                // The jagged homographies are flattened into one array with one length per row:
                // two rows of 9 give 18 doubles and lengths [9, 9]. Null gives no rows.
                var flat = new List<double>();
                var rowLengths = new int[homographies == null ? 0 : homographies.Length];
                for (int i = 0; i < rowLengths.Length; i++)
                {
                    rowLengths[i] = homographies[i].Length;
                    flat.AddRange(homographies[i]);
                }
                // There is room for one layout pointer per image path. The count returned by the
                // engine must not exceed imagePaths.Length, or the copy below throws.
                var layouts = new CDM.StitchingLayout*[imagePaths.Length];
                int count;
                double focalLength = estimatedFocalLength;
                fixed (CDM.StitchingLayout** layoutPointers = layouts)
                {
                    count = Module1.OrthographicallyCorrectAndStitchFiles(imagePaths, imagePaths.Length,
                        (CDM.OrthographicCorrectionParameters*)orthoParams.Native, (CDM.ImageStitchingParameters*)stitchingParams.Native,
                        estimateFocalLength ? &focalLength : null, flat.ToArray(), rowLengths, rowLengths.Length,
                        imageIndicies, imageIndicies == null ? 0 : imageIndicies.Length,
                        controls == null ? null : (CDM.FunctionControls*)controls.Native, progress == null ? null : (CDM.FunctionProgress*)progress.Native,
                        layoutPointers);
                }
                estimatedFocalLength = focalLength;
                // Only the native pointers of controls and progress were passed, so the wrappers
                // are kept reachable until after the call.
                GC.KeepAlive(controls);
                GC.KeepAlive(progress);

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
