/*
 * Turns camera photos into orthographically corrected, stitched image tiles, then finds and
 * measures cracks on those tiles and can mark detected cracks as false using trainable filters.
 * Stitching goes through OrthographicallyCorrectAndStitch: it strips image rotation, builds native
 * parameter wrappers from a StitchingModel, calls the native stitcher and turns the returned block
 * layout into an OrthographicImagingModel with one OrthographicImage per tile. Crack detection and
 * noise filtering each start from a model, run one task per image and are throttled by a shared
 * semaphore. Every public entry point records an error code on its result model and sets State to
 * Canceled, Finished or Error when it ends. Native wrappers made inside a method are disposed in
 * its finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Geometry;
using GARTEBEX.Imaging.Model.Utilities;
using Newtonsoft.Json;
using OpenCvSharp;
using Bitmap = System.Drawing.Bitmap;
using Point2D = GARTEBEX.Imaging.Model.Geometry.Point2D;
using Point3D = GARTEBEX.Imaging.Model.Geometry.Point3D;
using Rectangle = System.Drawing.Rectangle;

namespace GARTEBEX.Imaging.Processor
{
    /// <summary>
    /// Keeps per-run state in fields: the result model, the input model, filter lists and the
    /// thread semaphore. Because of this, one instance should run only one operation at a time,
    /// since a second call replaces what the first is using.
    /// </summary>
    public class OrthographicImageProcessor : ImageProcessorBase
    {
        #region Member Variables

        /// <summary>
        /// Result of the most recent detection or filtering run; ApplyNoiseFilter and LoadFilters
        /// also write error codes into it, so it must be set before they run.
        /// </summary>
        protected OrthographicImagingModel _resultModel;

        /// <summary>
        /// Raised with null event args once DeleteRotation has finished processing every input
        /// image.
        /// </summary>
        public event EventHandler DeleteRotationsFinished;
        

        #endregion

        #region Constant
        private const double MeterToMillimeter = 1000.0;
        #endregion

        #region Interface Functions

        /// <summary>
        /// Performs crack detection for MULTIPLE INDIVIDUAL images from a SINGLE CALIBRATION folder
        /// </summary>
        /// <param name="maxParallelImages">Number of parallel images to be processed</param>
        public OrthographicImagingModel DetectAndMeasureFeaturesFromOrthographicImage(OrthographicImagingModel model, int maxParallelImages, bool separate = false)
        {
            // The result is built before the null check. Exceptions then only change its
            // ErrorCode, and the finally block can still read it.
            _resultModel = new OrthographicImagingModel(model, true);
            
            try
            {
                // Setting a specific ErrorCode before throwing stops the catch block from
                // replacing it with UnexpectedException.
                if (model == null)
                {
                    _resultModel.ErrorCode = ErrorCodes.ImagingModelCannotBeEmpty;
                    throw new InvalidOperationException("Ortho imaging model cannot be null");
                }

                Initialize(model);

                // Counts below one are raised to one instead of rejected; only counts above 20 are
                // treated as errors.
                if (maxParallelImages < 1)
                {
                    maxParallelImages = 1;
                }

                if (maxParallelImages > 20)
                {
                    _resultModel.ErrorCode = ErrorCodes.ThreadCountIsTooHigh;
                    throw new InvalidOperationException("Thread count must be less than 20");
                }

                // Initialize is expected to set _initialized when calibration files load; without
                // them the run fails with CalibrationFolderPathCannotBeEmpty.
                if (!_initialized)
                {
                    _resultModel.ErrorCode = ErrorCodes.CalibrationFolderPathCannotBeEmpty;
                    throw new InvalidOperationException("Cannot measure cracks without initializing calibration files");
                }
                // An early return on cancel still runs the finally block, so State becomes
                // Canceled and HasBeenMeasuredForCracks is set.
                if (_isCancelled)
                {
                    return _resultModel;
                }

                // Assigned before processing because PerformHessianCrackDetection reads its
                // detection settings from _model.
                _model = model;

                _resultModel.ErrorCode = ErrorCodes.None;
                
                if (_isCancelled)
                {
                    return _resultModel;
                }

                // Works on the result model's image list, so found cracks are added to the
                // returned copy, and model.MetersPerPixel overrides the per-image scale unless it
                // is NaN.
                ProcessImagesForCrackDetectionAndMeasurement(_resultModel.OrthographicImages, maxParallelImages, model.MetersPerPixel,separate);
            }
            catch (Exception e)
            {
                // Errors are logged and kept in ErrorCode instead of being rethrown, so callers
                // must check ErrorCode and State.
                Console.WriteLine(e);
                if (_resultModel.ErrorCode == ErrorCodes.None)
                    _resultModel.ErrorCode = ErrorCodes.UnexpectedException;
                State = ImagingState.Error;
            }

            finally
            {
                if (_resultModel != null)
                {
                    // Set even when the run failed or was canceled, so it means an attempt was
                    // made, not that it succeeded.
                    _resultModel.HasBeenMeasuredForCracks = true;
                }
                // Cancellation is checked first, so a canceled run reports Canceled even if an
                // error code was also set.
                if (_isCancelled)
                {
                    State = ImagingState.Canceled;
                }
                else if (_resultModel.ErrorCode == ErrorCodes.None)
                {
                    State = ImagingState.Finished;
                }
                else
                {
                    State = ImagingState.Error;
                }
            }
            return _resultModel;
        }

        /// <summary>
        /// Asynchronous call to DetectAndMeasureFeaturesFromOrthographicImage
        /// </summary>
        public async Task<OrthographicImagingModel> MeasureFeaturesFromOrthographicImageAsync(OrthographicImagingModel model, int maxParallelImages,bool separate)
        {
            // The task's return value is dropped and the _resultModel field is returned, which
            // holds this run's result only if no other call on the same instance replaced it.
            await Task.Run(() => DetectAndMeasureFeaturesFromOrthographicImage(model, maxParallelImages, separate));
            return _resultModel;
        }

        /// <summary>
        /// Marks cracks already found in each image as false positives; strength runs from 0 to 100
        /// and is passed to ApplyNoiseFilter for each image.
        /// </summary>
        public OrthographicImagingModel ApplyNoiseFilterToDetectedCracks(OrthographicImagingModel model, UInt32 strength, int maxParallelImages)
        {
            // Copied with the plain copy constructor, so the cracks detected earlier travel into
            // the result and get marked there.
            _resultModel = new OrthographicImagingModel(model);
            try
            {
                // Unlike detection, a count below one is an error here rather than being raised to
                // one.
                if (maxParallelImages < 1)
                {
                    throw new InvalidOperationException("Thread count must be more than 0");
                }

                if (maxParallelImages > 20)
                {
                    throw new InvalidOperationException("Thread count must be less than 20");
                }

                if (strength > 100)
                {
                    throw new InvalidOperationException("Strength cannot exceed 100");
                }

                if (_isCancelled)
                {
                    return _resultModel;
                }
                // _model must be set before LoadFilters, which reads the filter paths and
                // thresholds from it.
                _model = model;
                _resultModel.ErrorCode = ErrorCodes.None;
             
                // Only checks and stores the filter paths and thresholds; each filter file is
                // loaded per image later in ApplyNoiseFilter.
                LoadFilters();
                
                if (_isCancelled)
                {
                    return _resultModel;
                }
                ProcessFilterToImages(_resultModel, strength, maxParallelImages);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                if (_resultModel.ErrorCode == ErrorCodes.None)
                    _resultModel.ErrorCode = ErrorCodes.UnexpectedException;
                State = ImagingState.Error;
            }
            finally
            {
                if (_isCancelled)
                {
                    State = ImagingState.Canceled;
                }
                else if (_resultModel.ErrorCode == ErrorCodes.None)
                {
                    State = ImagingState.Finished;
                }
                else
                {
                    State = ImagingState.Error;
                }
            }
            return _resultModel;
        }

        /// <summary>
        /// Corrects a single image onto the given plane, saves it as PNG and returns its pixel size
        /// and the grid positions of its four corners.
        /// </summary>
        public OrthographicImage ApplyOrthographicCorrection(OrthographicCorrectionParameters correctionParameters)
        {
            var camera = new CDMCameraParametersWrapper();
            CDMPointWrapper cameraCenter;
            CDMPlaneWrapper plane;
            var basisX = new CDMPointWrapper();
            var basisY = new CDMPointWrapper();
            var basisZ = new CDMPointWrapper();
            SVImage red = new SVImage();
            SVImage green = new SVImage();
            SVImage blue = new SVImage();
            SVImage colorImage = new SVImage();
            List<SVImage> originalImages = new List<SVImage>();
            CDMOrthoCorrectedImageLocationWrapper correctedImageCorners = new CDMOrthoCorrectedImageLocationWrapper();

            try
            {
                // Copies every camera field into the native wrapper one by one; the native
                // functions read only the wrapper.
                camera.focalLength_actual_meters = correctionParameters.Camera.FocalLengthActualMeters;
                camera.focalLength_base_meters = correctionParameters.Camera.FocalLengthBaseMeters;
                camera.Magnification_ratio = correctionParameters.Camera.MagnificationRatio;
                camera.SensorWidth_pixels = correctionParameters.Camera.SensorWidthPixels;
                camera.SensorHeight_pixels = correctionParameters.Camera.SensorHeightPixels;
                camera.SensorOffset_x_pixels = correctionParameters.Camera.SensorOffsetXPixels;
                camera.SensorOffset_y_pixels = correctionParameters.Camera.SensorOffsetYPixels;
                camera.SensorWidth_meters = correctionParameters.Camera.SensorWidthMeters;
                camera.SensorHeight_meters = correctionParameters.Camera.SensorHeightMeters;
                camera.SensorRoll_degrees = correctionParameters.Camera.SensorRollDegrees;

                cameraCenter = new CDMPointWrapper(correctionParameters.Center.X, correctionParameters.Center.Y, correctionParameters.Center.Z, true);
                plane = new CDMPlaneWrapper(correctionParameters.ProjectedPlane.A, correctionParameters.ProjectedPlane.B, correctionParameters.ProjectedPlane.C, correctionParameters.ProjectedPlane.D, true);

                // Horizontal and vertical angles are given in radians and converted to degrees;
                // BackSightAngle is added after conversion, so it must already be in degrees. For
                // example, a horizontal angle of π/2 with a back sight of 10 gives an azimuth of
                // 100.
                var azimuthInDegrees = (correctionParameters.HorizontalAngle * 180 / Math.PI) + correctionParameters.BackSightAngle;
                var tiltInDegrees = correctionParameters.VerticalAngle * 180 / Math.PI;
                double resolutionActual = double.NaN;
                // Computes the plane's basis vectors and the actual resolution; both are passed
                // unchanged into the correction call below, so this call must come first. The roll
                // argument is zero in both calls.
                CDMFunctions.DetermineBasisVectors(camera, azimuthInDegrees, tiltInDegrees, 0, cameraCenter, plane, ref basisX,
                    ref basisY, ref basisZ, ref resolutionActual);

                // The image is expected to load as at least three planes; indices 0, 1 and 2 are
                // passed as the three input channels.
                originalImages = ImageUtility.LoadImageFromFile(correctionParameters.OriginalImagePath, null);

                CDMFunctions.ApplyOrthographicCorrection(originalImages[0]
                    , originalImages[1]
                    , originalImages[2]
                    , camera, azimuthInDegrees, tiltInDegrees, 0, cameraCenter, plane, basisX, basisY, basisZ, resolutionActual, ref red, ref green, ref blue,
                    ref colorImage, ref correctedImageCorners);

                // Writes the corrected image to OrthoImagePath before the returned object points
                // at that file.
                ImageUtility.SaveSVImagesAsPNG(correctionParameters.OrthoImagePath, colorImage, red, green, blue);
                
                cameraCenter.Dispose();
                plane.Dispose();

                // Pixel size comes from the red output plane. For each surveyor corner, X and Y
                // are swapped when building the Point3D grid points.
                return new OrthographicImage()
                {
                    FileName = correctionParameters.OrthoImagePath,
                    WidthPixels = red.Width,
                    HeightPixels = red.Height,
                    LowerLeftGrid = new Point3D(correctedImageCorners.LowerLeft_Surveyor.Y,
                        correctedImageCorners.LowerLeft_Surveyor.X, correctedImageCorners.LowerLeft_Surveyor.Z),
                    LowerRightGrid = new Point3D(correctedImageCorners.LowerRight_Surveyor.Y,
                        correctedImageCorners.LowerRight_Surveyor.X, correctedImageCorners.LowerRight_Surveyor.Z),
                    UpperLeftGrid = new Point3D(correctedImageCorners.UpperLeft_Surveyor.Y,
                        correctedImageCorners.UpperLeft_Surveyor.X, correctedImageCorners.UpperLeft_Surveyor.Z),
                    UpperRightGrid = new Point3D(correctedImageCorners.UpperRight_Surveyor.Y,
                        correctedImageCorners.UpperRight_Surveyor.X, correctedImageCorners.UpperRight_Surveyor.Z),
                };

            }
            finally
            {
                // Runs on success and on exception, releasing every native buffer made or loaded
                // here, including each loaded input plane.
                camera.Dispose();
                basisX.Dispose();
                basisY.Dispose();
                basisZ.Dispose();
                red.Dispose();
                green.Dispose();
                blue.Dispose();
                colorImage.Dispose();
                foreach (var svImage in originalImages)
                {
                    svImage.Dispose();
                }
                correctedImageCorners.Dispose();
            }
        }

        /// <summary>
        /// Stitches and orthographically corrects images
        /// </summary>
        /// <param name="sModel">Stitching model with the input images</param>
        public OrthographicImagingModel OrthographicallyCorrectAndStitch(
            StitchingModel sModel,
            FunctionControlsWrapper controller = null,
            FunctionProgressWrapper progress = null,
            bool debuggingMode = false)
        {
            // The single-model overload treats the model as both the base settings and the only
            // input set.
            return OrthographicallyCorrectAndStitch(sModel, new List<StitchingModel>() { sModel }, controller, progress, debuggingMode);
        }

        /// <summary>
        /// Stitches the images of all given models using the settings of baseStitchModel, then
        /// turns the first output layout into an imaging model of tiles.
        /// </summary>
        public OrthographicImagingModel OrthographicallyCorrectAndStitch(
            StitchingModel baseStitchModel, 
            List<StitchingModel> sModels,
            FunctionControlsWrapper controller = null,
            FunctionProgressWrapper progress = null,
            bool debuggingMode = false)
        {
            OrthographicImagingModel result = new OrthographicImagingModel()
            {
                ImagingModelRevision = (int)ImagingModelRevisions.NotOriginal
            };
            OrthographicCorrectionParametersWrapper orthoParams = null;
            ImageStitchingParametersWrapper imageStitcheringParameters = null;
            StitchingLayoutWrapper[] stitchedImageWrappers = null;
            try
            {
                // The license check comes before any input validation, so a failed check yields
                // UnexpectedException and State Error.
                if (!_licenseChecker.ValidateLicense(_licenseCheckBytes))
                {
                    throw new InvalidOperationException("License check failed");
                }

                if (sModels  == null || sModels.Count == 0)
                {
                    State = ImagingState.Error;
                    throw new InvalidOperationException("Ortho imaging model cannot be null");
                }

                result.ErrorCode = ErrorCodes.None;
      
                
                if (_isCancelled)
                {
                    return result;
                }

                // Rotation is removed from every input image, across all models, before any
                // parameters are built or stitching starts.
                DeleteRotation(sModels);
                
                // Only baseStitchModel supplies camera, output size and file name settings; the
                // other models contribute image paths and homographies.
                SetParameters(baseStitchModel, debuggingMode, out orthoParams, out imageStitcheringParameters);

                // A single image needs no stitching: it is copied and described as one tile
                // without calling the native stitcher.
                if (sModels.Count == 1 && sModels[0].OriginalImagePaths.Count == 1)
                {
                    return CreateSingleImageImagingModel(sModels[0]);
                }

                MergeInputModels(sModels, out var originalImagePaths, out var homographies);
                
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();
                // With no stored homographies the native stitcher estimates them itself; otherwise
                // the merged list is passed in, in the same order as the merged image paths.
                if (homographies == null || homographies.Length == 0)
                {
                    double result1 = Double.NaN;
                    stitchedImageWrappers = CDMFunctions.OrthographicallyCorrectAndStitch(
                        originalImagePaths.ToArray(), orthoParams, imageStitcheringParameters, ref result1, CreateIndices(originalImagePaths.Count), controller, progress);
                }
                else
                {
                    stitchedImageWrappers = CDMFunctions.OrthographicallyCorrectAndStitch(
                        originalImagePaths.ToArray(),
                        orthoParams, imageStitcheringParameters, homographies, CreateIndices(originalImagePaths.Count), controller, progress);
                }
                stopWatch.Stop();
                // Prints the native stitching time in milliseconds.
                Console.WriteLine(stopWatch.ElapsedMilliseconds);

                // Only the first returned layout is used; any further entries are ignored apart
                // from being disposed.
                CreateImagingModel(stitchedImageWrappers[0], baseStitchModel, imageStitcheringParameters.ImageExtension, ref result);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                if (result.ErrorCode == ErrorCodes.None)
                {
                    result.ErrorCode = ErrorCodes.UnexpectedException;
                }
                State = ImagingState.Error;
            }
            finally
            {
                if (_isCancelled)
                {
                    State = ImagingState.Canceled;
                }
                else if (result.ErrorCode == ErrorCodes.None)
                {
                    State = ImagingState.Finished;
                }
                else
                {
                    State = ImagingState.Error;
                }

                // Disposal is in finally so native layouts and parameters are freed even after an
                // exception or an early return.
                DisposeNativeList(stitchedImageWrappers);
                imageStitcheringParameters?.Dispose();
                orthoParams?.Dispose();
            }
            return result;
        }

       
        public double[][] LoadHomopraphies(string homographiesPath)
        {
            return CDMFunctions.LoadHomographies(homographiesPath);
        }

        /// <summary>
        /// Builds a stitching model from an encrypted gft file and stitches it, writing the output
        /// into outputDirectory.
        /// </summary>
        public OrthographicImagingModel OrthographicallyCorrectAndStitch(
            string gftFileName, 
            string outputDirectory,
            FunctionControlsWrapper controller = null,
            FunctionProgressWrapper progress = null,
            bool debuggingMode = false)
        {
            var tempModel = new OrthographicImagingModel
            {
                ImagingModelRevision = (int)ImagingModelRevisions.NotOriginal
            };
            try
            {
                var sModel = GetStitchingModel(gftFileName);

                var gftPath = Path.GetDirectoryName(gftFileName);

                // Image paths stored in the gft file are relative to the file's own folder, so
                // each is made absolute before stitching.
                for (int i = 0; i < sModel.OriginalImagePaths.Count; i++)
                {
                    sModel.OriginalImagePaths[i] = Path.Combine(gftPath, sModel.OriginalImagePaths[i]);
                }

                // Only the stitching file name is moved into outputDirectory; tile names are later
                // derived from it.
                sModel.StitchingFileName = Path.Combine(outputDirectory, sModel.StitchingFileName);


                // The inner call catches its own errors, so the catches below mainly see failures
                // in reading, decrypting or deserializing the gft file.
                tempModel = OrthographicallyCorrectAndStitch(sModel,controller, progress, debuggingMode);

               
            }
            catch (IOException e)
            {
                Console.WriteLine(e);
                tempModel.ErrorCode = ErrorCodes.CannotReadFile;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                tempModel.ErrorCode = ErrorCodes.UnexpectedException;
            }

            return tempModel;
        }

        /// <summary>
        /// Runs the trainable crack filter on one image's measured cracks and adds the serial
        /// numbers of cracks judged false to image.FalseCracksSerialNumber; problems are reported
        /// through _resultModel.ErrorCode.
        /// </summary>
        public void ApplyNoiseFilter(OrthographicImage image, UInt32 strength)
        {
            SVPoint[] svPoints = null;
            SVImage[] trainableImages = null;
            CDMTrainableCrackFilterResultWrapper[] results = null;
            CDMTrainableCrackFilterWrapper crackFilter = null;
            List<CDMCrackMeasurementsWrapper> cracks = new List<CDMCrackMeasurementsWrapper>();
            try
            {
                var imageCracks = image.MeasuredCracks;
                if (imageCracks.Count == 0)
                {
                    return;
                }

                // Cracks with a null or empty path are skipped, so the arrays sent to the filter
                // can be shorter than MeasuredCracks.
                for (int i = 0; i < imageCracks.Count; i++)
                {
                    if (imageCracks[i].Path != null && imageCracks[i].Path.Length > 0)
                    {
                        svPoints = new SVPoint[imageCracks[i].Path.Length];
                        for (int j = 0; j < imageCracks[i].Path.Length; j++)
                        {
                            svPoints[j] = new SVPoint((float)imageCracks[i].Path[j].X, (float)imageCracks[i].Path[j].Y);
                        }

                        cracks.Add(new CDMCrackMeasurementsWrapper(svPoints));
                    }
                }

                if (cracks.Count == 0)
                {
                    return;
                }

                // Pixel size in meters is the distance between the upper corners divided by the
                // pixel width. For example, corners 2 m apart over 2000 pixels give 0.001.
                var metersPerPixel = (image.UpperLeftGrid - image.UpperRightGrid).Length / image.WidthPixels;

                // Filters are checked in list order and the first one whose threshold is below the
                // image's meters per pixel is used. For example, with thresholds 0.001 and 0.0005
                // and an image at 0.0007, the second filter is picked.
                for (int i = 0; i < _crackFilter.Count; i++)
                {
                    if (metersPerPixel > _crackFilterThreshold[i])
                    {
                        crackFilter = new CDMTrainableCrackFilterWrapper();
                        crackFilter.Load(_crackFilter[i]);
                        break;
                    }
                }

                // No threshold was below the image's pixel size, so no filter applies and the
                // image is left unmarked.
                if (crackFilter == null)
                {
                    _resultModel.ErrorCode = ErrorCodes.CannotLoadFilter;
                    return;
                }

                // The filter receives only the green channel of the image file, so only filters
                // trained on exactly one channel are accepted.
                trainableImages = new SVImage[]
                {
                    GetGreenImage(image.FileName)
                };
                
                if (crackFilter.Channels() != trainableImages.Length)
                {
                    _resultModel.ErrorCode = ErrorCodesExtension.HessianImagesCountDoesNotMatch;
                    return;
                }

                crackFilter.Filter(trainableImages, cracks.ToArray(), ref results);

                for (int i = 0; i < results.Length; i++)
                {
                    // The vote math below assumes a two-class result; any other class count stops
                    // processing this image.
                    if (results[i].totalClasses != 2)
                    {
                        _resultModel.ErrorCode = ErrorCodes.FilterResultHasMoreThanTwoClasses;
                        return;
                    }

                    var falsePositives = results[i].treeVotes[0];
                    var sum = 0f;
                    foreach (var treeVote in results[i].treeVotes)
                    {
                        sum += treeVote;
                    }

                    // Vote share of class 0 in percent; a crack is marked false when this share is
                    // below 100 minus strength. For example, with strength 80 the limit is 20, so
                    // votes of 10 and 90 (10%) mark it and votes of 30 and 70 (30%) do not. With
                    // all votes zero, the share is NaN and the crack is not marked.
                    var falsePositivePercentage = falsePositives / sum * 100;
                    if (falsePositivePercentage < 100 - (double)strength)
                    {
                        image.FalseCracksSerialNumber.Add(imageCracks[i].SerialNumber);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Every native point, image, crack and result wrapper made above is freed here,
                // whether the method returned early, finished or threw.
                if (svPoints != null)
                {
                    DisposeNativeList(svPoints);
                    svPoints = null;
                }
                if (trainableImages != null)
                {
                    DisposeNativeList(trainableImages);
                    trainableImages = null;
                }

                if (cracks != null)
                {
                    DisposeNativeList(cracks);
                    cracks = null;
                }

                if (results != null)
                {
                    DisposeNativeList(results);
                    results = null;
                }

                if (crackFilter != null)
                {
                    crackFilter.Dispose();
                }

                crackFilter = null;
            }
        }
        #endregion

        #region Interface Helper Function
        /// <summary>
        /// Returns 0 through count minus 1, one index per input image, in the same order as the
        /// image paths.
        /// </summary>
        private int[] CreateIndices(int count)
        {
            var planeIndex = new int[count];
            for (int i = 0; i < count; i++)
            {
                planeIndex[i] = i;
            }

            return planeIndex;
        }

        /// <summary>
        /// Removes rotation from every image of every model, running at most one task per processor
        /// core at a time.
        /// </summary>
        private void DeleteRotation(List<StitchingModel> sModels)
        {
            SemaphoreSlim semaphoreSlim = new SemaphoreSlim(Environment.ProcessorCount);
            List<Task> tasks = new List<Task>();


            foreach (var sModel in sModels)
            {
                foreach (var path in sModel.OriginalImagePaths)
                {
                    // Waiting here, before the task starts, keeps the loop from queuing more than
                    // ProcessorCount tasks at once; each task frees its slot in finally, even if
                    // it fails.
                    semaphoreSlim.Wait();
                    tasks.Add(Task.Run(() =>
                    {
                        try
                        {
                            ImageUtility.DeleteImageRotationVips(path);

                        }
                        finally
                        {
                            semaphoreSlim.Release();
                        }
                    }));
                }
            }

            // Blocks until every image is done, so stitching never starts on an image that is
            // still being rewritten; an exception from any task is raised here as an
            // AggregateException.
            Task.WaitAll(tasks.ToArray());
            DeleteRotationsFinished?.Invoke(this, null);
        }

        private StitchingModel GetStitchingModel(string gftFileName)
        {
            // The gft file is read as encrypted bytes, decrypted with a key taken from the UTF-8
            // bytes of a fixed string, and the resulting text is parsed as JSON.
            var encrptedText = File.ReadAllBytes(gftFileName);
            var decryptedText = DataHelper.DecryptString(encrptedText, Encoding.UTF8.GetBytes("<SERIALIZER_KEY>"));
            return JsonConvert.DeserializeObject<StitchingModel>(decryptedText);
        }

        /// <summary>
        /// Builds a one-tile model from one image: layout and pixel size come from the image
        /// itself, and the grid scale comes from the camera settings.
        /// </summary>
        private OrthographicImagingModel CreateSingleImageImagingModel(StitchingModel sModel)
        {
            var tempModel = new OrthographicImagingModel()
            {
                ImagingModelRevision = (int)ImagingModelRevisions.NotOriginal
            };

            if (sModel.CalibrationModel != null)
            {
                tempModel.CalibrationModel = sModel.CalibrationModel;
            }

            var imagePath = sModel.OriginalImagePaths[0];

            // Loaded only to read width and height.
            var image = new Bitmap(imagePath);

            var width = image.Width;
            var height = image.Height;

            tempModel.StitchingLayout = new StitchingLayout()
            {
                BlockWidth = width,
                BlockHeight = height,
                BlockColumns = 1,
                BlockRows = 1,
                InactiveBlocks = new int[0],
                TotalPixelHeight = height,
                TotalPixelWidth = width
            };

            var metersPerPixel = DefaultMetersPerPixel(sModel);
            // The output keeps the source image's extension, because the file is copied and not
            // re-encoded.
            sModel.StitchingExtension = Path.GetExtension(imagePath);

            // The "_0_0_0" suffix makes the name look like the native stitcher's plane_row_column
            // naming for a single tile.
            var name = sModel.StitchingFileName + "_0_0_0" + sModel.StitchingExtension;

            var maskName = sModel.CrackMaskPrefix + "_" + Path.GetFileNameWithoutExtension(name) + ".png";
            // Overwrites any existing file of the same name.
            File.Copy(imagePath, name, true);


            // The grid starts at the origin, with x growing to the right and y growing downward as
            // negative values. For example, a 1000×500 image at 0.001 m per pixel has its lower
            // right corner at (1, -0.5, 0).
            var widthPoint = new Point3D(width * metersPerPixel, 0, 0);
            var heightPoint = new Point3D(0, -height * metersPerPixel, 0);
            var start = new Point3D(0,0,0);

            tempModel.OrthographicImages = new List<OrthographicImage>();
            tempModel.OrthographicImages.Add(new OrthographicImage()
            {
                Id = 0,
                FileName = name,
                CrackMaskFileName = Path.Combine(Path.GetDirectoryName(name), Constants.MaskFolder, maskName),
                WidthPixels = width,
                HeightPixels = height,
                Column = 0,
                Row = 0,
                UpperLeftGrid = start,
                LowerLeftGrid = start + heightPoint,
                UpperRightGrid = start + widthPoint,
                LowerRightGrid = start + widthPoint + heightPoint
            });
            return tempModel;
        }
        /// <summary>
        /// Renames the stitcher's tile files and describes each tile in the imaging model, with
        /// pixel size and grid corners derived from its block position.
        /// </summary>
        private void CreateImagingModel(StitchingLayoutWrapper mainPlaneLayout, StitchingModel sModel, string extension, ref OrthographicImagingModel imagingModel)
        {
            if (sModel.CalibrationModel != null)
            {
                imagingModel.CalibrationModel = sModel.CalibrationModel;
            }

            imagingModel.OrthographicImages = new List<OrthographicImage>();
            imagingModel.StitchingLayout = new StitchingLayout()
            {
                BlockWidth = sModel.OutputWidth,
                BlockHeight = sModel.OutputHeight,
                BlockColumns = mainPlaneLayout.BlockColumns,
                BlockRows = mainPlaneLayout.BlockRows,
                InactiveBlocks = mainPlaneLayout.InactiveBlocks,
                TotalPixelHeight = mainPlaneLayout.PixelHeight,
                TotalPixelWidth = mainPlaneLayout.PixelWidth
            };

            var directory = Path.GetDirectoryName(sModel.StitchingFileName);
            var fileName = Path.GetFileNameWithoutExtension(sModel.StitchingFileName);
            
            var metersPerPixel = DefaultMetersPerPixel(sModel);
            UInt32 imageCount = 0;

            // Makes the mask folder that every tile's CrackMaskFileName points into.
            if (!Directory.Exists(Path.Combine(directory, Constants.MaskFolder)))
            {
                Directory.CreateDirectory(Path.Combine(directory, Constants.MaskFolder));
            }

            // Columns form the outer loop, so tile Ids are assigned column by column; an Id is
            // used only when the tile file exists, so blocks with no file leave no gap.
            for (int column = 0; column < mainPlaneLayout.BlockColumns; column++)
            {
                for (int row = 0; row < mainPlaneLayout.BlockRows; row++)
                {
                    // The stitcher writes name_plane_row_column; tiles are renamed to
                    // name_row_column, dropping the plane index.
                    var imgName = string.Format("{0}_{1}_{2}_{3}{4}", fileName, mainPlaneLayout.PlaneIndex, row, column, extension);
                    var imgNameNew = string.Format("{0}_{1}_{2}{3}", fileName, row, column, extension);
                    var originalImagePath = directory + "\\" + imgName;
                    var newImagePath = directory + "\\" + imgNameNew;
                    var maskNameNew = sModel.CrackMaskPrefix + "_" + imgNameNew;
                    if (File.Exists(originalImagePath))
                    {
                        File.Move(originalImagePath, newImagePath);
                        // Edge tiles take whatever pixels are left. For example, a 5000 pixel wide
                        // layout with 2048 pixel blocks has three columns, and the last column is
                        // 5000 − 2·2048 = 904 pixels wide.
                        var widthPixels = column == mainPlaneLayout.BlockColumns - 1 ? mainPlaneLayout.PixelWidth - (column * sModel.OutputWidth) : sModel.OutputWidth;
                        var heightPixels = row == mainPlaneLayout.BlockRows - 1 ? mainPlaneLayout.PixelHeight - (row * sModel.OutputHeight) : sModel.OutputHeight;
                        var widthPoint = new Point3D(widthPixels * metersPerPixel, 0, 0);
                        var heightPoint = new Point3D(0, -heightPixels * metersPerPixel, 0);
                        // Each tile's upper left corner is its column times the full block width
                        // to the right and its row times the full block height downward, negative
                        // in y, in meters.
                        var start = new Point3D(column * sModel.OutputWidth * metersPerPixel, -row * sModel.OutputHeight * metersPerPixel, 0);
                        imagingModel.OrthographicImages.Add(new OrthographicImage()
                        {
                            Id = imageCount++,
                            FileName = newImagePath,
                            CrackMaskFileName = Path.Combine(directory,Constants.MaskFolder,maskNameNew),
                            WidthPixels = widthPixels,
                            HeightPixels = heightPixels,
                            Column = column,
                            Row = row,
                            UpperLeftGrid = start ,
                            LowerLeftGrid = start + heightPoint,
                            UpperRightGrid = start + widthPoint,
                            LowerRightGrid = start + widthPoint + heightPoint
                        });

                    }
                }
            }
        }

        /// <summary>
        /// Estimates meters per pixel as the sensor-to-focal-length ratio divided by sensor pixels,
        /// averaged over width and height. For example, a 0.036 m sensor at 6000 px with a 0.05 m
        /// focal length gives 0.72/6000 = 0.00012.
        /// </summary>
        private double DefaultMetersPerPixel(StitchingModel sModel)
        {
            var initialPixelsPerMeterWidth = sModel.SensorWidthMeter * (1 / sModel.FocalLengthMeter);
            var initialPixelsPerMeterHeight = sModel.SensorHeightMeter * (1 / sModel.FocalLengthMeter);

            var meterPerPixelWidth = initialPixelsPerMeterWidth / sModel.SensorWidthPixel;
            var meterPerPixelHeight = initialPixelsPerMeterHeight / sModel.SensorHeightPixel;
            var metersPerPixelMean = (meterPerPixelWidth + meterPerPixelHeight) / 2;
            // When the inputs give NaN, for example zero sensor size with zero focal length, 0.001
            // is used instead.
            if (double.IsNaN(metersPerPixelMean))
            {
                return 0.001;
            }
            return metersPerPixelMean;
        }

        /// <summary>
        /// Joins all models' image paths and homographies in model order; models with no
        /// homographies add only paths, so the two lists line up only if every model supplies
        /// homographies for all its images or none do.
        /// </summary>
        private void MergeInputModels(List<StitchingModel> sModels, out List<string> originalImagePaths, out double[][] homographies)
        {
            originalImagePaths = new List<string>();
            var homographyList = new List<double[]>();
            foreach (var stitchingModel in sModels)
            {
                originalImagePaths.AddRange(stitchingModel.OriginalImagePaths);
                if (stitchingModel.Homographies != null)
                {
                    homographyList.AddRange(stitchingModel.Homographies);
                }
            }

            homographies = homographyList?.ToArray();
        }

        /// <summary>
        /// Builds both native parameter sets from one model; in debugging mode it also sets
        /// logging, bundle adjustment output and keypoint and boundary drawing.
        /// </summary>
        private void SetParameters(StitchingModel sModel, bool debuggingMode,out OrthographicCorrectionParametersWrapper orthoParams,
            out ImageStitchingParametersWrapper stitchingParams)
        {
            orthoParams = CreateOrthoParameters(sModel);
            stitchingParams = CreateStitchingParameters(sModel);

            if (debuggingMode)
            {
                var logger = new LogWrapper(true, sModel.LoggerPath);
                orthoParams.LoggerPath = sModel.LoggerPath;
                orthoParams.BundleAdjustmentPlyFolder = Path.GetDirectoryName(sModel.StitchingFileName);

                stitchingParams.DrawKeypoints = true;
                stitchingParams.DrawPlaneBoundary = true;
            }
            
        }

        private OrthographicCorrectionParametersWrapper CreateOrthoParameters(StitchingModel sModel)
        {
            // Focal length in pixels, averaged over both sensor axes. For example, 0.05 m × 6000
            // px / 0.036 m and 0.05 m × 4000 px / 0.024 m both give about 8333.
            var focalLength = (sModel.FocalLengthMeter * sModel.SensorWidthPixel / sModel.SensorWidthMeter +
                               sModel.FocalLengthMeter * sModel.SensorHeightPixel / sModel.SensorHeightMeter) / 2;
            // Apart from the focal length, every setting here is a fixed constant, not read from
            // the model.
            return new OrthographicCorrectionParametersWrapper()
            {
                UseFLANNBasedMatcher = true,
                ReuseHomographies = false,
                DetectPlaneBoundaryLine = true,
                NonLinearGlobalOptimizationSpacing = 20,
                EstimateSensitivity = true,
                CalculateNormalizedCorrelationOnKeypointConvexHull = true,
                NormalizedCorrelationThreshold = 0.8,
                RemoveHomographiesByAnalyzingLoops = true,
                LoopHomographyRejectionThreshold = 0.02,
                JLinkageInlierResidualThreshold = 30,
                FocalLength = focalLength,
                OrthographicCorrectionImageStepInterval = 1,
                UseMultipleOrthographicCorrectionStartingPositions = true,
                Use3DBundleAdjustment = true,
                BundleAdjustmentIterations = 100,
                EstimateCameraDistortionCoefficients = true,
                BundleAdjustmentGradientLossThreshold = 0.001,
                UseMultiplePlaneDetection = false,
                KeypointDownsampling = .75,
            };
        }
        private ImageStitchingParametersWrapper CreateStitchingParameters(StitchingModel sModel)
        {
            // Block output size, file name, extension, plane selection and WebP quality come from
            // the model; the other settings are fixed.
            return new ImageStitchingParametersWrapper()
            {
                OutputAsBlocks = true,
                BlendingMethod = BlendingTypeWrapper.OPENGL_MULTIBANDBLEND,
                CorrectGain = true,
                IncludeDisconnectedImages = true,
                AddAlphaChannel = true,
                ImageExtension = sModel.StitchingExtension,
                ImageName = sModel.StitchingFileName,
                OutputWidth = sModel.OutputWidth,
                OutputHeight = sModel.OutputHeight,
                OutputMajorPlaneOnly = sModel.OutputMajorPlaneOnly,
                WebPQuality = sModel.WebPQuality,
            };
        }
        /// <summary>
        /// Resets the filter lists, then fills them from _model. It returns true only when every
        /// path exists and there is one threshold per path; otherwise it sets an error code and
        /// throws.
        /// </summary>
        private bool LoadFilters()
        {
            _crackFilter = new List<string>();
            _crackFilterThreshold = new List<double>();

            // Paths and thresholds are matched by index in ApplyNoiseFilter, so their counts must
            // be equal.
            if (_model.CrackFilteringParameters.CrackFilterFilePath.Length !=
                _model.CrackFilteringParameters.CrackFilterThreshold.Length)
            {
                _resultModel.ErrorCode = ErrorCodes.FilterPathAndLengthDoesNotMatch;
                throw new InvalidDataException("Number of filters and threshold does not match");
            }

            _crackFilterThreshold.AddRange(_model.CrackFilteringParameters.CrackFilterThreshold);

            foreach (var path in _model.CrackFilteringParameters.CrackFilterFilePath)
            {
                if (!File.Exists(path))
                {
                    _resultModel.ErrorCode = ErrorCodes.FilterFileNotFound;
                    throw new FileNotFoundException("Filter file not found at: " + path);
                }

                try
                {
                    _crackFilter.Add(path);

                }
                catch (Exception e)
                {
                    _resultModel.ErrorCode = ErrorCodes.CannotLoadFilter;
                    throw;
                }
            }

            return true;
        }
        /// <summary>
        /// Collects wrappers for the .calib2 files at the top level of the folder, with the
        /// extension matched case-insensitively; the caller owns and disposes the returned
        /// wrappers.
        /// </summary>
        private CDMCalibrationWrapper[] LoadCalibrationFiles(string folderPath)
        {
            var fileNames = Directory.GetFiles(folderPath);
            var calibrationList = new List<CDMCalibrationWrapper>();
            foreach (var fileName in fileNames)
            {
                if (string.Compare(Path.GetExtension(fileName), ".calib2", true) == 0)
                {
                    calibrationList.Add(new CDMCalibrationWrapper(fileName));
                }
            }

            return calibrationList.ToArray();
        }

        /// <summary>
        /// Starts one detection task per image, with at most maxParallelImages running at once, and
        /// caches calibration files per folder so each folder is loaded only once.
        /// </summary>
        private void ProcessImagesForCrackDetectionAndMeasurement(List<OrthographicImage> images, int maxParallelImages, double metersPerPixel = double.NaN, bool separate = false)
        {
            _maxThreadBlocker = new SemaphoreSlim(maxParallelImages);
            var maxCount = images.Count;
            var count = 0;

            var tasks = new List<Task>();


            StartLicenseCheck();
            Dictionary<string, CDMCalibrationWrapper[]> allCalibrationFiles = new Dictionary<string, CDMCalibrationWrapper[]>();
            try
            {

                foreach (var image in images)
                {
                    CDMCalibrationWrapper[] calibrationFiles = default;
                    // The slot is taken before the cancel check and task start, so the loop waits
                    // here while the limit is reached.
                    _maxThreadBlocker.Wait();
                    if (_isCancelled)
                    {
                        break;
                    }

                    // Images with their own existing calibration folder use that folder's files;
                    // the rest, and folders with no .calib2 files, fall back to the shared
                    // _calibrationFiles.
                    if (!string.IsNullOrEmpty(image.CalibrationFolder) && Directory.Exists(image.CalibrationFolder))
                    {
                        if (!allCalibrationFiles.ContainsKey(image.CalibrationFolder))
                        {
                            allCalibrationFiles.Add(image.CalibrationFolder, LoadCalibrationFiles(image.CalibrationFolder));
                        }

                        calibrationFiles = allCalibrationFiles[image.CalibrationFolder];
                    }

                    if (calibrationFiles == null || calibrationFiles.Length == 0)
                    {
                        calibrationFiles = _calibrationFiles;
                    }

                    tasks.Add(Task.Factory.StartNew(() =>
                    {
                        if (_isCancelled)
                        {
                            return;
                        }
                        try
                        {
                            if (_isCancelled)
                            {
                                return;
                            }

                            // A failure is confined to this image: it is logged and stored in the
                            // image's ErrorCode, and the other images continue.
                            PerformCrackDetectionAndMeasurement(image, calibrationFiles, metersPerPixel, separate);

                            if (_isCancelled)
                            {
                                return;
                            }

                            calibrationFiles = null;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                            image.ErrorCode = ErrorCodes.CrackDetectionFailedOnImage;
                        }
                        finally
                        {
                            // The slot is released only when not canceled.
                            if (!_isCancelled)
                            {
                                _maxThreadBlocker.Release();
                            }
                        }
                        count += 1;
                        RaiseProgressEvent(count, maxCount);
                    }));
                }

                // Every task must finish before the finally block disposes the cached calibration
                // wrappers, because the tasks still use them.
                Task.WaitAll(tasks.ToArray());

                Task.Run(() =>
                {
                    // Validated once more after all images are done; a failed check cancels the
                    // processor.
                    if (!_licenseChecker.ValidateLicense(_licenseCheckBytes))
                    {
                        Task.Delay(new Random().Next(500, 5000));
                        Cancel();
                    }
                }).Wait();
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                // Only the per-folder wrappers loaded here are disposed; the shared
                // _calibrationFiles fallback is left alone.
                foreach (var cdmCalibrationWrappers in allCalibrationFiles)
                {
                    DisposeNativeList(cdmCalibrationWrappers.Value);
                }

                allCalibrationFiles?.Clear();
                allCalibrationFiles = null;
            }
        }

        /// <summary>
        /// Runs ApplyNoiseFilter on each image of the model, with at most maxParallelImages at
        /// once; a failure on one image is stored in that image's ErrorCode.
        /// </summary>
        private void ProcessFilterToImages(OrthographicImagingModel model, uint strength, int maxParallelImages)
        {
            _maxThreadBlocker = new SemaphoreSlim(maxParallelImages);
            var maxCount = model.OrthographicImages.Count;
            var count = 0;

            var tasks = new List<Task>();
            foreach (var image in model.OrthographicImages)
            {
                _maxThreadBlocker.Wait();
                if (_isCancelled)
                {
                    break;
                }
                tasks.Add(
                    Task.Factory.StartNew(() =>
                    {
                        
                        try
                        {
                            ApplyNoiseFilter(image, strength);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                            image.ErrorCode = ErrorCodes.FilterFailedOnImage;
                        }

                        if (!_isCancelled)
                        {
                            _maxThreadBlocker.Release();
                        }
                        count += 1;
                        RaiseProgressEvent(count, maxCount);
                    }
                    )
                );
            }

            Task.WaitAll(tasks.ToArray());
        }
        #endregion
        #region Interface Helper Function
        /// <summary>
        /// Virtual so a subclass can change detection; this version runs Hessian detection and
        /// appends the results to the image's MeasuredCracks.
        /// </summary>
        protected virtual void PerformCrackDetectionAndMeasurement(OrthographicImage image, CDMCalibrationWrapper[] calibrationFiles, double metersPerPixelBase = double.NaN, bool separate = false)
        {
            var rndIndex = 5;
            // Next(0, 100) returns 0 to 99, so values 0 through 5 start a license check on about 6
            // of every 100 images.
            if (new Random().Next(0, 100) <= rndIndex)
            {
                StartLicenseCheck();
            }
            var cracks = new List<Crack2D>();
            PerformHessianCrackDetection(image, calibrationFiles, ref cracks, metersPerPixelBase,separate);
            
            image.MeasuredCracks.AddRange(cracks);
        }

        private void PerformHessianCrackDetection(OrthographicImage image, CDMCalibrationWrapper[] calibrationFiles, ref List<Crack2D> resultCracks, double metersPerPixelBase = double.NaN, bool separate = false)
        {
            List<SVImage> originalImages = null;
            SVRoi region = null;
            CDMCrackDataWrapper crackData = null;
            CDMDetectionMeasurementParametersWrapper parameters = null;
            CDMThreadSafeUtilityWrapper utility = new CDMThreadSafeUtilityWrapper();
            CDMCrackDetectionParametersWrapper detectionParameters = null;
            CDMCrackMeasurementParametersWrapper measurementParameters = null;
            try
            {
                // The image planes are loaded and the image's pixel size is overwritten from plane
                // 0 before the scale is computed, so meters per pixel uses the real width.
                originalImages = GetImage(image.FileName, image.Mask);
                image.WidthPixels = originalImages[0].Width;
                image.HeightPixels = originalImages[0].Height;
                CalculatePixelPerMeterAndLengthFilter(image, out var metersPerPixel, out var lengthFilteringThreshold);

                // A given base scale replaces the grid-derived one, but the length filter
                // threshold still comes from the grid scale.
                if (!double.IsNaN(metersPerPixelBase))
                {
                    metersPerPixel = metersPerPixelBase;
                }
                // The region covers the whole image, using inclusive end coordinates.
                region = new SVRoi(0, 0, image.WidthPixels - 1, image.HeightPixels - 1);
                // Settings for the combined detect-and-measure call; segment deviation is set to a
                // sixth of the segment length.
                parameters =
                    new CDMDetectionMeasurementParametersWrapper()
                    {
                        detectionSensitivity = _model.CrackMeasurementParameters.DetectionSensitivity,
                        useLowLightMode = _model.CrackMeasurementParameters.UseLowLightMode,
                        UseHessianDetection = true,
                        disableTracing = true,
                        metersPerPixel = metersPerPixel,
                        LengthFilteringThreshold = lengthFilteringThreshold,
                        UseLengthFiltering = true,
                        crackSegmentLength = _model.CrackMeasurementParameters.CrackSegmentLength,
                        
                        
                        crackSegmentDeviation = _model.CrackMeasurementParameters.CrackSegmentLength/6
                    };

                // Used only in separate mode, by the detection step.
                detectionParameters = new CDMCrackDetectionParametersWrapper()
                {
                    detectionSensitivity = _model.CrackMeasurementParameters.DetectionSensitivity,
                    useLowLightMode = _model.CrackMeasurementParameters.UseLowLightMode,
                    UseHessianDetection = true,
                    disableTracing = true,
                    metersPerPixel = metersPerPixel,
                    LengthFilteringThreshold = lengthFilteringThreshold,
                    UseLengthFiltering = true,

                };

                // Used only in separate mode, by the measurement step over the full-image region.
                measurementParameters = new CDMCrackMeasurementParametersWrapper
                {
                    region = region,
                    metersPerPixel = metersPerPixel,
                    crackSegmentPixelLength = _model.CrackMeasurementParameters.CrackSegmentLength,
                    crackSegmentDeviation = _model.CrackMeasurementParameters.CrackSegmentLength / 6
                };
                
                crackData = new CDMCrackDataWrapper();
                // Both paths use planes 1 and 3; separate mode first writes a detection image and
                // then measures cracks on it, while the combined call does both in one step.
                if (!separate)
                {
                    CDMFunctions.ApplyCrackDetectionAndMeasurement(originalImages[1], originalImages[3], parameters, calibrationFiles,
                        crackData);

                }
                else
                {
                    var detectImage = new SVImage();
                    CDMFunctions.ApplyCrackDetection(originalImages[1], detectionParameters, originalImages[3], utility, detectImage);
                    CDMFunctions.ApplyCrackMeasurement(originalImages[1], detectImage,originalImages[3], measurementParameters, calibrationFiles, crackData);
                }

                // Converts the native crack data into Crack2D objects in resultCracks at the
                // configured resolution.
                GetCracks2DFromWrapper(ref resultCracks, crackData.GetCrackData(), _model.CrackMeasurementParameters.Resolution, true);
            }
            finally
            {
                if (originalImages != null)
                {
                    DisposeNativeList(originalImages);
                    originalImages = null;
                }

                region?.Dispose();
                detectionParameters?.Dispose();
                parameters?.Dispose();
                measurementParameters?.Dispose();
                crackData?.Dispose();
                utility?.Dispose();
            }
        }

        protected void CalculatePixelPerMeterAndLengthFilter(OrthographicImage image,out double metersPerPixel, out float lengthFilteringThreshold)
        {

            // Meters per pixel is the distance between the upper corners divided by the pixel
            // width.
            metersPerPixel = (image.UpperLeftGrid - image.UpperRightGrid).Length / image.WidthPixels;
            lengthFilteringThreshold = 30;

            // Finer images get a longer length filter: below 0.0001 m per pixel it is 100, from
            // 0.0001 to 0.0004 it falls linearly from 70 to 30, and above that it stays 30. For
            // example, 0.0002 gives 70 − 133333 × 0.0001 ≈ 56.7.
            if (metersPerPixel < 0.0001)
            {
                lengthFilteringThreshold = 100;
            }
            else if (metersPerPixel < 0.0004)
            {
                lengthFilteringThreshold = (float)(70.0 - 133333.0 * (metersPerPixel - 0.0001));
            }

        }
        #endregion Test Function
    }
}
