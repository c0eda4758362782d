/*
 * Gathers the shared names and numbers the imaging model relies on: file extensions and format
 * tags, folder names, fixed file names, a model version, and thresholds for merging,
 * machine-learning binarisation and crack filtering.
 */
using System;

namespace GARTEBEX.Imaging.Model
{
    public static class Constants
    {
        /// <summary>
        /// A const value is copied into every assembly that uses it at build time, so changing one
        /// means rebuilding those assemblies. The static readonly members further down are read at
        /// run time instead.
        /// </summary>
        public const string PngImageExtension = ".png";
        public const string JpgImageExtension = ".jpg";
        public const string JpegImageExtension = ".jpeg";
        public const string BmpImageExtension = ".bmp";
        public const string WebpImageExtension = ".webp";
        public const string DwgExtension = ".dwg";
        public const string DxfExtension = ".dxf";
        public const string DxfFormat = "DXF";
        public const string DwgFormat = "DWG";
        public const string JsonFileExtension = ".json";
        public const string AdditionalFilesPath = "AdditionalFiles";
        public const string DataFileExtension = ".dat";
        public const string CalibrationFileExtension = ".calib2";

        /// <summary>
        /// These folder names are single path segments with no separators.
        /// </summary>
        public static readonly string MaskFolder = "Mask";
        public static readonly string ImageFolder = "Image";
        public static readonly string CYRAREXImageFolder = "CYRAREXImage";
        public static readonly string DWGImageFolder = "CADImage";
        public static readonly string PngImageFolder = "PngImage";
        public static readonly string CalibrationFolder = "Calibration";

        /// <summary>
        /// The fixed image names already include their extensions.
        /// </summary>
        public static readonly string JpgSingleImageName = "singleImage.jpg";
        public static readonly string PngSingleImageName = "singleImage.png";
        public static readonly string JpgStitchedImageName = "StitchedImage.jpg";
        public static readonly string PngStitchedImageName = "StitchedImage.png";
        /// <summary>
        /// This holds the same text as PngImageExtension but is a separate member, so mask files
        /// can change extension without touching the other PNG uses.
        /// </summary>
        public static readonly string MaskExtension = ".png";

        public static readonly string PlanarImageSet = "PlanarImageSet";
        public static readonly string LiveFrames = "LiveFrames";

        // Image Folder within Mask
        public static readonly string Image = "Image";

        public static readonly string TrackingFileName = "TrackingStateData.st";

        public static readonly System.Version UnmergeableStitchModelVersion = new System.Version(1, 0, 0, 0);

        public static readonly string DefaultCalibrationFolder = "DefaultCalibrationFiles";
        public static readonly double DefaultMergeThreshold_Pixel = 10.0;

        public static readonly double MachineLearningBinaryPixelThreshold = 0.5;

        /// <summary>
        /// Direction-specific threshold for evaluation as a single image
        /// </summary>
        public static readonly int SingleImageMaxDimensionPx = 10000;

        /// <summary>
        /// Edge filter mask size
        /// </summary>
        public static readonly int CrackFilterMaskSize = 13;

        /// <summary>
        /// Binary filter threshold for edge detecting filter
        /// </summary>
        public static readonly int CrackBinaryThreshold = 127;

        public static readonly int WhiteVal = 255;  // FFh

        public static readonly int EdgeCrackFilterSize = 9;
    }
}
