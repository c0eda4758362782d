using System;
using System.Collections.Generic;
using GARTEBEX.Imaging.Model.Calibration;

namespace GARTEBEX.Imaging.Model
{
	/// <summary>
	/// Input settings for one stitching run: the image paths, camera geometry, output file naming
	/// and resource limits.
	/// </summary>
	public class StitchingModel
	{
		public ProjectTags Tags { get; set; }

		public string ProjectID { get; set; }

		/// <summary>
		/// Original name when the project was created. Not tracked after that
		/// </summary>
		public string ProjectOriginalName { get; set; }
		/// <summary>
		/// The paths of the image files
		/// </summary>
		public List<string> OriginalImagePaths { get; set; }
		/// <summary>
		/// The live image paths, if set. Otherwise only the originals are used
		/// </summary>
		public List<string> LiveImagePaths { get; set; }
		/// <summary>
		/// The path to the layout tracking file
		/// </summary>
		public string TrackingFilePath { get; set; }
		/// <summary>
		/// The camera calibration model
		/// </summary>
		public CalibrationBase CalibrationModel { get; set; }

		public double FocalLengthMeter { get; set; }

		public double SensorWidthMeter { get; set; }

		public double SensorHeightMeter { get; set; }

		public double SensorWidthPixel { get; set; }

		public double SensorHeightPixel { get; set; }

		/// <summary>
		/// NaN marks that no scale has been set yet.
		/// </summary>
		public double MetersPerPixel { get; set; } = Double.NaN;
		/// <summary>
		///  The file name for the stitched image, including extension
		/// </summary>
		public string StitchingFileName { get; set; }
		/// <summary>
		/// The stitching extension, including the '.'. Example ".webp"
		/// </summary>
		public string StitchingExtension { get; set; } = ".webp";
		/// <summary>
		/// Whether or not the blocks are inputs or outputs when stitching is complete.
		/// </summary>
		public bool OutputMajorPlaneOnly { get; set; }
		/// <summary>
		/// The corresponding mask prefix - will be appended with block index on exported masks
		/// </summary>
		public string CrackMaskPrefix { get; set; } = "DetectedMask";
		/// <summary>
		/// The corresponding mask extension - including '.'. Example ".png"
		/// </summary>
		public string CrackMaskExtension { get; set; } = ".png";
		/// <summary>
		/// THe quality for a webp
		/// </summary>
		public int WebPQuality { get; set; } = 100;

		public int OutputWidth { get; set; } = 1000;

		public int OutputHeight { get; set; } = 1000;

		public string LoggerPath { get; set; } = "output.txt";
		/// <summary>
		/// Preconditions for the input. If it's not set, stitching will be done at startup. Currently unused
		/// </summary>
		public double[][] Homographies { get; set; }

		public Version Version { get; set; } = new Version(1, 0, 0, 0);

		/// <summary>
		/// Byte limits for the caches; 3600000000 bytes is about 3.35 GiB. ulong is used because
		/// the value exceeds int range.
		/// </summary>
		public ulong WarpedImageCacheMemoryLimit { get; set; } = 3600000000;

		public ulong ImageCacheMemoryLimit { get; set; } = 3600000000;
		/// <summary>
		/// Flag to automatically do downsampling. This will set a flag on the output so that measurement downsamples automatically if needed.
		/// </summary>
		public bool UseSmartMergeLogic { get; set; } = true;

		/// <summary>
		/// How long will we wait to try and generate a stitched model?
		/// </summary>

		public TimeSpan StitchTimeout { get; set; } = TimeSpan.FromHours(2);
	}
}
