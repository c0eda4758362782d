/*
 * Collects the options for one export: the target file, export and image types, output version,
 * format and locale, display settings, down-sampling flags, size filters and the damage types to
 * include.
 */
using System;
using System.Collections.Generic;

namespace GARTEBEX.Imaging.Model
{
    public class ExportParameters
    {
        public string FileName { get; set; }
        public ExportType ExportType { get; set; }
        public ImageType ImageType { get; set; }

        public string Version { get; set; } = "2018";
        public string FileFormat { get; set; } = "DWG";
        public string Locale { get; set; } = "ja-jp";
        public CrackDisplaySettings CrackDisplaySettings { get; set; } = new CrackDisplaySettings();

        public bool DownSampleEmbeddedImage;
        public bool ExportDownSampledImage;
        /// <summary>
        /// The minimums default to 0 and the maximums to double.MaxValue, so until they are set
        /// each range admits every non-negative value.
        /// </summary>
        public double MinWidthToExport;
        public double MaxWidthToExport = double.MaxValue;
        public double MinLengthToExport;
        public double MaxLengthToExport = double.MaxValue;
        public double MinAreaToExportDamages;
        public double MaxAreaToExportDamages = double.MaxValue;

        public List<DamageType> ExportedDamageTypes = new List<DamageType>()
        {
            DamageType.WaterLeak,
            DamageType.Abrasion,
            DamageType.Lime,
            DamageType.RebarExposure,
        };
        public IExportResourceHandler Resources { get; set; }
    }
}
