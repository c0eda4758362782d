/*
 * Static helpers for lists of 2D cracks: merging nearby cracks, converting crack points between
 * coordinate systems, filtering and width rounding, and saving or loading the model file. Merging
 * wraps each crack with grid cells and a serial number, then builds every pair that
 * CracksCombination marks for merging, sorted by Distance2. It then repeatedly takes the closest
 * pair and re-resolves both sides to the crack that now holds each serial, so later pairs act on
 * merged results. ConvertOrthoImageCracksToGlobal2D must run before
 * ConvertCrackModelToWorldCoordinatesFrom2D, which reads the model's Cracks that the first method
 * fills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Geometry;

namespace GARTEBEX.Imaging.Processor.Helpers
{
    public static class CracksUtility
    {
        /// <summary>
        /// Widens both width bounds in FilterCracksByWidth, so widths that differ from a limit only
        /// by floating error still pass.
        /// </summary>
        private static double _tolerance = 0.0001;

        #region merge cracks

        public static List<Crack2D> MergeCracks(List<Crack2D> cracks, bool useSmartMerge, double threshold = 25)
        {
            // With zero or one crack, the input list itself is returned and the threshold is not
            // checked.
            if (cracks.Count <= 1)
                return cracks;

            if (threshold < 0)
                throw new InvalidOperationException("Invalid input");

            // The order is fixed: wrap cracks, build sorted candidates, merge in place, then
            // unwrap to plain Crack2D objects.
            List<Crack2DToMerge> crackList = CreateCrackList(cracks, threshold);
            List<CracksCombination> candidateList = CreateCandidateList(crackList, threshold, useSmartMerge);

            MergeCracks(ref crackList, candidateList, threshold, useSmartMerge);

            return ConvertCrackList(crackList);
        }

        /// <summary>
        /// Serial numbers run from 1 in input order, and each MergedSerialNumber starts with only
        /// its own serial, which lets the merge loop find the crack that later absorbed a given
        /// original.
        /// </summary>
        private static List<Crack2DToMerge> CreateCrackList(List<Crack2D> cracks, double threshold)
        {
            List<Crack2DToMerge> crackList = new List<Crack2DToMerge>();
            uint serialNumber = 1;
            foreach (Crack2D crack in cracks)
            {
                Crack2DToMerge crackToMerge = new Crack2DToMerge();
                crackToMerge.CrackPoints = crack.CrackPoints;
                crackToMerge.IsUserDefined = crack.IsUserDefined;
                crackToMerge.Path = crack.Path;
                // Grid cell is floor(coordinate / threshold): with threshold 25, X = 60 gives 2
                // and X = -10 gives -1. A zero threshold makes the division infinite or NaN, and
                // the decimal cast then throws OverflowException.
                crackToMerge.Start_Grid_X = (long)Math.Floor((decimal)(crack.GetStartPoint().Point.X / threshold));
                crackToMerge.Start_Grid_Y = (long)Math.Floor((decimal)(crack.GetStartPoint().Point.Y / threshold));
                crackToMerge.End_Grid_X = (long)Math.Floor((decimal)(crack.GetEndPoint().Point.X / threshold));
                crackToMerge.End_Grid_Y = (long)Math.Floor((decimal)(crack.GetEndPoint().Point.Y / threshold));
                crackToMerge.SerialNumber = serialNumber;

                crackToMerge.MergedSerialNumber = new List<uint>();
                crackToMerge.MergedSerialNumber.Add(crackToMerge.SerialNumber);

                crackList.Add(crackToMerge);
                serialNumber++;
            }

            return crackList;
        }

        /// <summary>
        /// Each unordered pair is tested once (j &gt; i), so 4 cracks give 6 combinations; only
        /// those with ShouldMerge set are kept.
        /// </summary>
        private static List<CracksCombination> CreateCandidateList(List<Crack2DToMerge> crackList, double threshold, bool useSmartMerge)
        {
            List<CracksCombination> candidateList = new List<CracksCombination>();

            for (int i = 0; i < crackList.Count; i++)
            {
                for (int j = i + 1; j < crackList.Count; j++)
                {
                    CracksCombination candidate = new CracksCombination(crackList[i], crackList[j], threshold, useSmartMerge);
                    if (candidate.ShouldMerge)
                        candidateList.Add(candidate);
                }
            }

            // Ascending Distance2 puts the closest pair at index 0, which is the one the merge
            // loop takes first.
            candidateList.Sort(new DistanceComparer());

            return candidateList;
        }

        /// <summary>
        /// crackList is changed in place; candidates name original cracks, and each is rebuilt from
        /// current geometry before it is used.
        /// </summary>
        private static void MergeCracks(ref List<Crack2DToMerge> crackList, List<CracksCombination> candidateList, double threshold, bool useSmartMerge)
        {
            while (candidateList.Count != 0)
            {
                // Get the closest cracks.
                var oldCombination = candidateList[0];
                candidateList.RemoveAt(0);

                // Get cracks.
                var crackCombine1 = crackList.Find(c => c.MergedSerialNumber.Any(value => value == oldCombination.BaseCrack.SerialNumber));
                var crackCombine2 = crackList.Find(c => c.MergedSerialNumber.Any(value => value == oldCombination.MergedCrack.SerialNumber));
                var newCombination = new CracksCombination(crackCombine1, crackCombine2, threshold, useSmartMerge);

                // A rebuilt pair that should no longer merge is dropped and not requeued.
                if (newCombination.ShouldMerge)
                {
                    // If merging has moved the pair apart (old Distance2 4, new 9), it is requeued
                    // and re-sorted so nearer pairs go first. Otherwise (new 4 or less) the two
                    // are merged at once.
                    if (newCombination.Distance2 > oldCombination.Distance2)
                    {
                        candidateList.Add(newCombination);
                        candidateList.Sort(new DistanceComparer());
                    }
                    else
                    {
                        // The two inputs are replaced by one merged crack at the end of the list.
                        var crack = newCombination.Merge();
                        crackList.Remove(newCombination.BaseCrack);
                        crackList.Remove(newCombination.MergedCrack);
                        crackList.Add(crack);
                    }
                }
            }
        }

        /// <summary>
        /// Only points, IsUserDefined and Path carry over, so grid cells and merge bookkeeping are
        /// dropped.
        /// </summary>
        private static List<Crack2D> ConvertCrackList(List<Crack2DToMerge> crackList)
        {
            List<Crack2D> unitedCrackList = new List<Crack2D>();
            foreach (Crack2DToMerge unitedCrack in crackList)
            {
                unitedCrackList.Add(new Crack2D()
                {
                    CrackPoints = unitedCrack.CrackPoints,
                    IsUserDefined = unitedCrack.IsUserDefined,
                    Path = unitedCrack.Path,
                    SerialNumber = 0            // This value will be set later.
                });
            }

            return unitedCrackList;
        }

        /// <summary>
        /// Orders by Distance2 ascending.
        /// </summary>
        private class DistanceComparer : IComparer<CracksCombination>
        {
            public int Compare(CracksCombination cc1, CracksCombination cc2)
            {
                // Never returns 0, so equal distances are reported as greater: 3 vs 5 gives -1,
                // while 5 vs 5 gives 1.
                return (cc1.Distance2 - cc2.Distance2) < 0 ? -1 : 1;
            }
        }
        #endregion merge cracks

        #region Calculation
        /// <summary>
        /// Converts the crack value from orthographic image pixel to original image pixels using Cell Height and Cell Width.
        /// </summary>
        /// <param name="imagingModel"></param>
        /// <returns></returns>
        public static OrthographicImagingModel ConvertOrthoImageCracksToGlobal2D(OrthographicImagingModel imagingModel)
        {
            // Any cracks already on the model are discarded and rebuilt from the per-image cracks.
            imagingModel.Cracks = new List<Crack2D>();

            // Each image is offset by its column and row times the block size: Column 2 with
            // BlockWidth 1000 and Row 1 with BlockHeight 800 give offset (2000, 800).
            foreach (OrthographicImage image in imagingModel.OrthographicImages)
            {
                // Create offset for this image
                Pointf offset = new Pointf((float)(image.Column * imagingModel.StitchingLayout.BlockWidth),
                   (float)(image.Row * imagingModel.StitchingLayout.BlockHeight));

                // Create cracks
                for (int ii = 0; ii < image.MeasuredCracks.Count; ii++)
                {
                    // Every image's MeasuredCracks must be non-null here, and the loop sets them
                    // to null afterwards, so the conversion can run only once per loaded model.
                    Crack2D crack = image.MeasuredCracks[ii];

                    // New CrackPoint2D objects hold the shifted points, and width values and
                    // SerialNumber carry over unchanged.
                    List<CrackPoint2D> cPt = new List<CrackPoint2D>();
                    for (int i = 0; i < crack.CrackPoints.Count; i++)
                    {
                        CrackPoint2D pt = crack.CrackPoints[i];
                        cPt.Add(new CrackPoint2D()
                        {
                            Width = pt.Width,
                            InputWidth = pt.InputWidth,
                            Point = offset + pt.Point
                        });
                    }

                    Crack2D crc = new Crack2D()
                    {
                        CrackPoints = cPt,
                        IsUserDefined = crack.IsUserDefined,
                        Path = crack.Path,
                        SerialNumber = crack.SerialNumber,
                    };
                    imagingModel.Cracks.Add(crc);
                }

                // remove cracks foe Ortho images as they are no longer needed. 
                image.MeasuredCracks = null;
            }

            return imagingModel;
        }

        public static OrthographicImagingModel ConvertCrackModelToWorldCoordinatesFrom2D(OrthographicImagingModel imagingModel)
        {
            if (imagingModel.Cracks == null)
                return imagingModel;

            // Reading index 0 throws when OrthographicImages is non-null but empty.
            var cracks = imagingModel.OrthographicImages?[0]?.MeasuredCracks;
            List <Crack2D> cs = new List<Crack2D>();
            // Calculate Transformation From 2D Image Coordinates to 3D World Coordinates
            //----------------------------------------------------------------------------
            // Transformation is designed for a non-rotated XY plane in 3D. If this does not hold, the orthographic 
            // image creation will not work correctly.

             int maxRow = imagingModel.StitchingLayout.BlockRows - 1;
            // Top-right image (row 0, last column) and bottom-left image (last row, column 0);
            // both must exist, or the grid reads below throw on null.
            int maxColumn = imagingModel.StitchingLayout.BlockColumns - 1;
            var imageRight = imagingModel.OrthographicImages.FirstOrDefault(o => o.Row == 0 && o.Column == maxColumn);
            var imageBottom = imagingModel.OrthographicImages.FirstOrDefault(o => o.Row == maxRow && o.Column == 0);

            // pic to grid, original
            Pointf Pic11 = new Pointf(0, 0);
            // Only X and Y of these grid points are used, so Z is ignored.
            Point3D gPic11 = imageRight.UpperRightGrid;
            Point3D gPic22 = imageBottom.LowerLeftGrid;
            int picHor = imagingModel.StitchingLayout.TotalPixelWidth;
            int picVer = imagingModel.StitchingLayout.TotalPixelHeight;

            // Pic to grid, transformed
            Pointf pic11 = new Pointf(0, 0);
            // World displacement per pixel along image X, from the origin to the upper-right
            // corner: a grid X of 100 over 1000 pixels gives (0.1, 0).
            Pointf vectorX2D = new Pointf((float)(gPic11.X - Pic11.X) / picHor, (float)(gPic11.Y - Pic11.Y) / picHor);
            // Per-pixel displacement along image Y toward the lower-left corner: a grid Y of -50
            // over 500 pixels gives (0, -0.1), so pixel (200, 100) maps to (20, -10).
            Pointf vectorY2D = new Pointf((float)(gPic22.X - Pic11.X) / picVer, (float)(gPic22.Y - Pic11.Y) / picVer);

            // Pixel (0, 0) maps to world (0, 0), and points are overwritten in place on the
            // model's own crack points.
            foreach (Crack2D crack in imagingModel.Cracks)
            {
                for (int i = 0; i < crack.CrackPoints.Count; i++)
                {
                    Pointf cPt0 = crack.CrackPoints[i].Point;
                    Pointf cPt1 = pic11 + (cPt0.X * vectorX2D) + (cPt0.Y * vectorY2D);
                    crack.CrackPoints[i].Point = cPt1;
                }
            }
            return imagingModel;
        }
        #endregion

        #region post process cracks
        public static List<Crack2D> FilterCracksByWidth(List<Crack2D> cracks, double minWidthToExport, double maxWidthToExport, CrackDisplaySettings crackDisplaySettings)
        {
            // In NONE mode the input list itself is returned unfiltered.
            if (crackDisplaySettings.WidthModeEnum == CrackDisplaySettings.WidthType.NONE)
            {
                return cracks;
            }
            List<Crack2D> all_crack_list = new List<Crack2D>();
            foreach (Crack2D crck in cracks)
            {
                double width = crackDisplaySettings.GetRepresentativeWidth(crck);
                // Bounds are inclusive after widening: with min 0.2, 0.19995 is kept and 0.1998 is
                // dropped.
                if (width >= (minWidthToExport - _tolerance) && width <= (maxWidthToExport + _tolerance))
                {
                    all_crack_list.Add(crck);
                }
            }
            return all_crack_list;
        }

        /// <summary>
        /// Builds a new list, leaving the input unchanged.
        /// </summary>
        public static List<Crack2D> RemoveSmallCracks(List<Crack2D> cracks, double threshold = 50)
        {
            List<Crack2D> all_crack_list = new List<Crack2D>();
            foreach (Crack2D crck in cracks)
            {
                // Strictly greater, so a crack exactly 50 long is removed.
                if (crck.GetLength() > threshold)
                {
                    all_crack_list.Add(crck);
                }
            }
            return all_crack_list;
        }

        /// <summary>
        /// Snaps a width to a whole number of resolution steps, at least one step. With resolution
        /// 0.1, a width of 0.37 gives 4 steps (0.4), and 0.02 rounds to 0 and is raised to 1 step
        /// (0.1).
        /// </summary>
        public static float RoundCrackWidth(float widthMillimeter, float resolution)
        {
            // NaN inputs and a resolution of zero or less throw before any division.
            if (float.IsNaN(widthMillimeter) || double.IsNaN(resolution) || resolution <= 0)
                throw new InvalidOperationException("Invalid inputs");

            int nRes = (int)Math.Round(widthMillimeter / resolution, MidpointRounding.AwayFromZero);
            if (nRes < 1)
                nRes = 1;
            return nRes * resolution;
        }

        #endregion post process cracks

        #region Save and Load

        /// <summary>
        /// A read failure propagates, because ReadAllBytes is outside the try.
        /// </summary>
        public static OrthographicImagingModel LoadGFM(string filePath)
        {
            var data = File.ReadAllBytes(filePath);
            // If decompressing or parsing the decompressed text throws, the error is swallowed and
            // the raw bytes are parsed as UTF-8 JSON, which reads the uncompressed files SaveGFM
            // writes.
            try
            {
                var decompressed = GARTEBEX.Imaging.Model.Utilities.DataHelper.Decompress(data);
                return JsonConvert.DeserializeObject<OrthographicImagingModel>(Encoding.UTF8.GetString(decompressed));
            }
            catch (Exception)
            {
                //Fails to decompress
            }
            return JsonConvert.DeserializeObject<OrthographicImagingModel>(Encoding.UTF8.GetString(data));
        }

        /// <summary>
        /// Writes uncompressed JSON and reports failure through the returned code instead of
        /// throwing.
        /// </summary>
        public static ErrorCodes SaveGFM(string filePath, string imageExtenstion, OrthographicImagingModel imagingModel)
        {
            try
            {
                Console.WriteLine("Create a JSON file");
                OrthographicImagingModel obj = new OrthographicImagingModel(imagingModel, false);
                foreach (OrthographicImage image in obj.OrthographicImages)
                {
                    // The extension is appended directly, so it needs its dot: dir/a.tif with
                    // ".jpg" becomes a.jpg. Mask names lose only their directory.
                    image.FileName = Path.GetFileNameWithoutExtension(image.FileName) + imageExtenstion;
                    image.CrackMaskFileName = Path.GetFileName(image.CrackMaskFileName);

                }
                File.WriteAllText(filePath, JsonConvert.SerializeObject(obj));
                Console.WriteLine("Finished a JSON file");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error during saving of GFM");
                Console.WriteLine(string.Format("{0}", ex));
                return ErrorCodes.SavingDataResultsError;
            }
            return ErrorCodes.NoError;
        }
        #endregion
    }
}
