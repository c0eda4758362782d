using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Geometry;

namespace GARTEBEX.Imaging.Processor
{
    /// <summary>
    /// What every image processor shares: its state, cancellation, the thread limit, the licence
    /// check, the calibration files and the change from the engine's cracks to the model's.
    /// </summary>
    public abstract class ImageProcessorBase : IDisposable
    {
        protected bool _initialized;
        protected volatile bool _isCancelled;
        protected OrthographicImagingModel _model;
        protected SemaphoreSlim _maxThreadBlocker;
        protected CDMCalibrationWrapper[] _calibrationFiles;
        protected List<string> _crackFilter;
        protected List<double> _crackFilterThreshold;
        protected readonly ILicenseChecker _licenseChecker;
        protected readonly string _licenseCheckBytes;

        /// <summary>
        /// Raised with the number of images done and the number to do.
        /// </summary>
        public event EventHandler<Tuple<int, int>> ProgressChanged;

        protected ImageProcessorBase()
            : this(new DefaultLicenseChecker(), null)
        {
        }

        protected ImageProcessorBase(ILicenseChecker licenseChecker, string licenseCheckBytes)
        {
            _licenseChecker = licenseChecker;
            _licenseCheckBytes = licenseCheckBytes;
        }

        public ImagingState State { get; protected set; } = ImagingState.NotStarted;

        /// <summary>
        /// Stops the processing; images already started finish.
        /// </summary>
        public void Cancel()
        {
            _isCancelled = true;
            State = ImagingState.Canceled;
        }

        /// <summary>
        /// Loads the calibration files the model names. Without a calibration the processor stays
        /// uninitialized.
        /// </summary>
        protected void Initialize(OrthographicImagingModel model)
        {
            _initialized = false;
            State = ImagingState.Running;
            var calibration = model.CalibrationModel;
            if (calibration == null || string.IsNullOrEmpty(calibration.BasePath) || calibration.FileNames == null)
            {
                return;
            }

            DisposeNativeList(_calibrationFiles);
            var files = new List<CDMCalibrationWrapper>();
            foreach (var fileName in calibration.FileNames)
            {
                files.Add(new CDMCalibrationWrapper(Path.Combine(calibration.BasePath, fileName)));
            }
            _calibrationFiles = files.ToArray();
            _initialized = _calibrationFiles.Length > 0;
        }

        /// <summary>
        /// Checks the licence in the background; without one the processing is cancelled.
        /// </summary>
        protected void StartLicenseCheck()
        {
            Task.Run(() =>
            {
                if (!_licenseChecker.ValidateLicense(_licenseCheckBytes))
                {
                    Cancel();
                }
            });
        }

        protected void RaiseProgressEvent(int count, int maxCount)
        {
            ProgressChanged?.Invoke(this, Tuple.Create(count, maxCount));
        }

        /// <summary>
        /// Disposes each native wrapper of the list; a null list or entry is skipped.
        /// </summary>
        protected static void DisposeNativeList<T>(IEnumerable<T> list) where T : IDisposable
        {
            if (list == null)
            {
                return;
            }
            foreach (var item in list)
            {
                item?.Dispose();
            }
        }

        /// <summary>
        /// The red, green, blue channels of the image and its valid-pixel mask.
        /// </summary>
        protected List<SVImage> GetImage(string fileName, bool[][] mask)
        {
            return ImageUtility.LoadImageFromFile(fileName, mask);
        }

        protected SVImage GetGreenImage(string fileName)
        {
            return ImageUtility.LoadGreenChannel(fileName);
        }

        /// <summary>
        /// Turns the engine's cracks into the model's, numbered from the cracks already in the list.
        /// With roundWidths each width is rounded to the resolution (millimetres).
        /// </summary>
        protected void GetCracks2DFromWrapper(ref List<Crack2D> cracks, CDMCrackMeasurementsWrapper[] wrappers, double resolution, bool roundWidths)
        {
            if (wrappers == null)
            {
                return;
            }
            foreach (var wrapper in wrappers)
            {
                var path = wrapper.Path;
                var widths = wrapper.Widths;
                try
                {
                    var crack = new Crack2D
                    {
                        CrackPoints = new List<CrackPoint2D>(),
                        Path = new Point[path.Length],
                        SerialNumber = (uint)cracks.Count,
                    };
                    for (int i = 0; i < path.Length; i++)
                    {
                        double width = widths[i];
                        if (roundWidths)
                        {
                            width = crack.RoundCrackWidth(width, resolution);
                        }
                        crack.CrackPoints.Add(new CrackPoint2D(new Pointf(path[i].X, path[i].Y), width, double.NaN));
                        crack.Path[i] = new Point((int)Math.Round(path[i].X), (int)Math.Round(path[i].Y));
                    }
                    cracks.Add(crack);
                }
                finally
                {
                    DisposeNativeList(path);
                }
            }
        }

        public void Dispose()
        {
            DisposeNativeList(_calibrationFiles);
            _calibrationFiles = null;
            _maxThreadBlocker?.Dispose();
            _maxThreadBlocker = null;
        }
    }
}
