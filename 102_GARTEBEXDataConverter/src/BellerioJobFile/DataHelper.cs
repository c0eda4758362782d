/*
 * Copies a job's planar image files and calibration files from one root folder to another, one
 * file at a time. A missing image folder raises ImportException, while a missing calibration
 * folder is skipped, and the two methods can be called in either order.
 */
using System;
using System.IO;
using Brimeto.Vce.Data.Import;

namespace GARTEBEX.Data.Converter.BellerioJobFile
{
    internal static class DataHelper
    {
        public const string PlanarImageDirectory = "PlanarImageSet";
        public const string ImageDirectory = "Image";
        public const string CalibrationDirectory = "Calibration";

        public const string sPNGFileExtension = ".png";
        public const string sWEBPFileExtension = ".webp";

        public static void CopyImages(string sourcePath, string destinationPath)
        {
            // The image folder is joined with literal backslashes, so a root R gives
            // R\Planar\Image\PlanarImageSet under both source and destination.
            if (Directory.Exists(sourcePath + "\\Planar\\Image\\" + GARTEBEX.Data.Converter.BellerioJobFile.DataHelper.PlanarImageDirectory) == false)
                throw new ImportException(string.Format("{0} planar image folder isn't exist.", (object)StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_DataErrorMessage));
            Directory.CreateDirectory(destinationPath + "\\Planar\\Image\\" + GARTEBEX.Data.Converter.BellerioJobFile.DataHelper.PlanarImageDirectory);
            // Only files directly in the folder are copied, not subfolders, and File.Copy without
            // overwrite throws if a same-named file already exists at the destination.
            foreach (string file in Directory.GetFiles(sourcePath + "\\Planar\\Image\\" + GARTEBEX.Data.Converter.BellerioJobFile.DataHelper.PlanarImageDirectory))
                File.Copy(file, destinationPath + "\\Planar\\Image\\" + GARTEBEX.Data.Converter.BellerioJobFile.DataHelper.PlanarImageDirectory + "\\" + Path.GetFileName(file));
        }

        public static void CopyCalibrationFiles(string sourcePath, string destinationPath)
        {
            // Calibration data is optional, so a missing folder returns without creating anything
            // at the destination.
            if (Directory.Exists(Path.Combine(sourcePath, GARTEBEX.Data.Converter.BellerioJobFile.DataHelper.CalibrationDirectory)) == false)
                return;
            Directory.CreateDirectory(Path.Combine(destinationPath, GARTEBEX.Data.Converter.BellerioJobFile.DataHelper.CalibrationDirectory));
            foreach (string file in Directory.GetFiles(Path.Combine(sourcePath, GARTEBEX.Data.Converter.BellerioJobFile.DataHelper.CalibrationDirectory)))
                File.Copy(file, Path.Combine(destinationPath, GARTEBEX.Data.Converter.BellerioJobFile.DataHelper.CalibrationDirectory, Path.GetFileName(file)));
        }
    }
}
