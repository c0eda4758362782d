/*
 * Imports a GFM file into a project. The file holds an orthographic imaging model as JSON, either
 * compressed or plain. ReadGFMFile runs the import in a fixed order: it copies the source file
 * into a new raw data block, prepares a unique image folder, and parses the model. It then cuts
 * the large orthographic images into pixel tiles, converts them and registers them as referenced
 * images. Last, it adds crack elements and damage areas on newly created layers, with every
 * position shifted by the same import offset. Tiling runs on background tasks, limited by a
 * semaphore sized to the processor count, while the calling thread polls and raises
 * ProgressChanged. ObjectToSelect collects the serial number of each image, crack and damage
 * created, so they can be selected afterwards.
 */
using Newtonsoft.Json;
using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Geometry;
using GARTEBEX.Imaging.Processor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Data;
using Point3D = Brimeto.Vce.Geometry.Point3D;

namespace GARTEBEX.Data.Converter.BellerioJobFile
{
    internal class GFMHelper
    {
        /// <summary>
        /// Raised with a null sender by the three progress helpers, which each check for null
        /// first, so leaving it unset is allowed.
        /// </summary>
        public ProgressEventHandler ProgressChanged;
        /// <summary>
        /// Used only as a folder name. The crop subfolder must already exist in the source data
        /// folder, it is created in the destination image folder, and converted images are written
        /// inside it.
        /// </summary>
        private readonly string jpgName = "crop.jpg";
        /// <summary>
        /// Calibration file name, given to each registered image as a path relative to the image
        /// folder's name.
        /// </summary>
        private readonly string calibrationFileName = "004.cal";
        /// <summary>
        /// Extension appended to every tile name and passed when asking for unique image names.
        /// </summary>
        private readonly string tifImageExt = ".TIF";
        /// <summary>
        /// Tile edge in pixels. Layout block width and height must be exact multiples of it, or
        /// SplitGFMImage throws.
        /// </summary>
        private readonly int orthographicBlockSize = 3200;
        /// <summary>
        /// Serial numbers of the images, crack elements and damage areas created by the current
        /// import, in creation order. The raw data block is not included.
        /// </summary>
        public List<uint> ObjectToSelect { get; private set; }
        /// <summary>
        /// Set only when an import finishes. It keeps its previous value if the process is 32-bit
        /// or an exception escapes ReadGFMFile.
        /// </summary>
        public string PostImportUICommand { get; private set; }
        /// <summary>
        /// Returns the raw data block holding a copy of the source file, after processing it.
        /// Exceptions from parsing, tiling or file access propagate, and anything already added to
        /// the project stays there.
        /// </summary>
        public IImportedFile ReadGFMFile(string gfmFile, Point3D importOffsetToProcessImport, Brimeto.Vce.Core.Components.Project projectvCE)
        {
            RawDataBlock importedFileRawDataBlock = null;
            // A 32-bit process returns null and changes nothing in the project, so callers must
            // handle a null result.
            if (!Environment.Is64BitProcess)
            {
                return importedFileRawDataBlock;
            }
            // Fills importedFileRawDataBlock through the ref parameter. The Process call at the
            // end depends on it being non-null.
            this.CopyOriginalFileToProjectLocation(projectvCE, gfmFile, ref importedFileRawDataBlock);
            // Reset on each import so the selection holds only this import's objects.
            ObjectToSelect = new List<uint>();
            // The image folder sits under the project folder and is named from the file name
            // without its extension, made unique by the helper. It receives the calibration files,
            // the tiles and the converted images.
            string imageFolderName = CracksFunction.GetUniqueFolderName(System.IO.Path.Combine(CracksFunction.GetProjectFolder(true),
                System.IO.Path.GetFileNameWithoutExtension(gfmFile)), true, false, true);
            Directory.CreateDirectory(imageFolderName);
            DataHelper.CopyCalibrationFiles(System.IO.Path.GetDirectoryName(gfmFile), imageFolderName);
            LayerCollection layerCollection = ((LayerCollection)projectvCE.GetMemberContainer(MandatoryContainers.Layers));
            // Parsing happens before anything is written, so an unreadable file fails before any
            // image, crack or damage is created. The raw data block and image folder already exist
            // at this point.
            OrthographicImagingModel orthographicImagingModel = this.getOrthographicModelFromJpv(gfmFile);
            WriteOrthographicModelToProject(gfmFile, imageFolderName, orthographicImagingModel, projectvCE, importOffsetToProcessImport);
            // Base name for the crack and damage layers, each of which appends its own suffix.
            string layerName = Layer.GetValidAcadLayerName(System.IO.Path.GetFileNameWithoutExtension(gfmFile));
            // Layers are created only when there is at least one crack, so a file without cracks
            // adds no crack layer. The same holds for damages below.
            if (orthographicImagingModel.Cracks != null && orthographicImagingModel.Cracks.Count > 0)
            {
                WriteCracksToProject(orthographicImagingModel.Cracks, projectvCE, importOffsetToProcessImport,
                    layerCollection, layerName);
            }
            if (orthographicImagingModel.Damages != null && orthographicImagingModel.Damages.Count > 0)
            {
                WriteDamagesToProject(orthographicImagingModel.Damages, projectvCE, importOffsetToProcessImport,
                    layerCollection, layerName);
            }
            this.PostImportUICommand = "GFM";
            // Called after all images and elements exist in the project.
            importedFileRawDataBlock.Process();
            return importedFileRawDataBlock;
        }
        /// <summary>
        /// Tries to decompress first. Any exception from decompression or from deserializing the
        /// decompressed text is swallowed, and the raw bytes are then read as UTF-8 JSON instead.
        /// The whole file is held in memory.
        /// </summary>
        private OrthographicImagingModel getOrthographicModelFromJpv(string origreffile)
        {
            byte[] gfmfileBytes = File.ReadAllBytes(origreffile);
            try
            {
                byte[] decompressedBytes = GARTEBEX.Imaging.Model.Utilities.DataHelper.Decompress(gfmfileBytes);
                return JsonConvert.DeserializeObject<OrthographicImagingModel>(Encoding.UTF8.GetString(decompressedBytes));
            } catch (Exception)
            {
            }
            // Reached only when the compressed path threw. A failure here propagates to
            // ReadGFMFile.
            return JsonConvert.DeserializeObject<OrthographicImagingModel>(Encoding.UTF8.GetString(gfmfileBytes));
        }
        /// <summary>
        /// Creates one unlocked, unfrozen layer and turns each Crack2D into one CrackElm on it.
        /// Progress is reported once before the loop and once after each crack, counting from 0 to
        /// the list size.
        /// </summary>
        private void WriteCracksToProject(List<Crack2D> crackslist, Brimeto.Vce.Core.Components.Project projectvCE, Point3D importOffsetToProcessImport,
                                            LayerCollection layerCollection, string layerName)
        {
            Layer cracksLayer = (Layer)layerCollection.Add(typeof(Layer).GUID);
            // The string-table suffix follows an underscore, and the whole name is made unique
            // within the layer collection, so importing the same file again yields a separate
            // layer.
            cracksLayer.Name = CracksFunction.GetUniqueLayerName(layerName + "_" +
                StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_CracksLayerSuffix, layerCollection);
            cracksLayer.Locked = false;
            cracksLayer.Frozen = false;
            WorldView worldView = ((WorldView)projectvCE.GetMemberContainer(MandatoryContainers.WorldView));
            Guid crackGuid = typeof(CrackElm).GUID;
            int progressCount = 0;
            this.updateProgressCracks(0, crackslist.Count);
            foreach (Crack2D crack2D in crackslist)
            {
                List<CrackElm.CrackPoint> crackPoints = new List<CrackElm.CrackPoint>();
                foreach (CrackPoint2D crackPoint2D in crack2D.CrackPoints)
                {
                    crackPoints.Add(new CrackElm.CrackPoint()
                    {
                        Width = (crackPoint2D.Width),
                        InputWidth = (crackPoint2D.InputWidth),
                        Point = new Point3D(Convert.ToDouble(crackPoint2D.Point.X), Convert.ToDouble(crackPoint2D.Point.Y)) + importOffsetToProcessImport
                    });
                }
                // The element is added to the world view before its properties are set. A crack
                // with no points still produces an element, with an empty point list.
                CrackElm crackElm = (CrackElm)worldView.Add(crackGuid);
                crackElm.ImageNumber = 0;
                crackElm.DepthPlaneSerialNumber = 0;
                crackElm.ImagestationSerialNumber = 0;
                crackElm.ImageSerialNumber = 0;
                crackElm.Sensitivity = '?';
                crackElm.Layer = cracksLayer.SerialNumber;
                crackElm.CrackPoints = crackPoints;
                // Passed through the project-wide uniqueness helper, as layer and image names are.
                crackElm.CrackName = CracksFunction.GetUniqueCrackName(projectvCE, crack2D.Name);
                ObjectToSelect.Add(crackElm.SerialNumber);
                this.updateProgressCracks(++progressCount, crackslist.Count);
            }
        }
        /// <summary>
        /// Creates four unlocked, unfrozen layers, one per damage suffix, even when no damage uses
        /// them. Each Damage2D then becomes one DamageArea in the world view, with its type and
        /// layer chosen by the switch and its outline built from the vertices.
        /// </summary>
        private void WriteDamagesToProject(List<Damage2D> damagelist, Brimeto.Vce.Core.Components.Project projectvCE, Point3D importOffsetToProcessImport,
                                            LayerCollection layerCollection, string layerName)
        {
            Layer abrasionLayer = (Layer)layerCollection.Add(typeof(Layer).GUID);
            abrasionLayer.Name = CracksFunction.GetUniqueLayerName(layerName + "_" +
                StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_AbrasionLayerSuffix, layerCollection);
            abrasionLayer.Locked = false;
            abrasionLayer.Frozen = false;

            Layer waterLeakLayer = (Layer)layerCollection.Add(typeof(Layer).GUID);
            waterLeakLayer.Name = CracksFunction.GetUniqueLayerName(layerName + "_" +
                StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_WaterLeakLayerSuffix, layerCollection);
            waterLeakLayer.Locked = false;
            waterLeakLayer.Frozen = false;

            Layer limeLayer = (Layer)layerCollection.Add(typeof(Layer).GUID);
            limeLayer.Name = CracksFunction.GetUniqueLayerName(layerName + "_" +
                StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_LimeLayerSuffix, layerCollection);
            limeLayer.Locked = false;
            limeLayer.Frozen = false;

            Layer rebarExposureLayer = (Layer)layerCollection.Add(typeof(Layer).GUID);
            rebarExposureLayer.Name = CracksFunction.GetUniqueLayerName(layerName + "_" +
                StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_RebarExposureLayerSuffix, layerCollection);
            rebarExposureLayer.Locked = false;
            rebarExposureLayer.Frozen = false;
            WorldView worldView = ((WorldView)projectvCE.GetMemberContainer(MandatoryContainers.WorldView));
            Guid worldViewDamageGuid = typeof(DamageArea).GUID;
            int progressCount = 0;
            this.updateProgressDamages(0, damagelist.Count);
            foreach (Damage2D damage2D in damagelist)
            {
                DamageArea damageArea = (DamageArea)worldView.Add(worldViewDamageGuid);
                // Only four DamageType values are handled. Any other value falls through and
                // leaves the area's type and layer as DamageArea sets them by default.
                switch(damage2D.Type)
                {
                    case DamageType.Lime:
                        {
                            damageArea.DamageTypeArea = DamageArea.DamageAreaType.Lime;
                            damageArea.Layer = waterLeakLayer.SerialNumber;
                            break;
                        }
                    case DamageType.RebarExposure:
                        {
                            damageArea.DamageTypeArea = DamageArea.DamageAreaType.RebarExposure;
                            damageArea.Layer = rebarExposureLayer.SerialNumber;
                            break;
                        }
                    case DamageType.Abrasion:
                        {
                            damageArea.DamageTypeArea = DamageArea.DamageAreaType.Abrasion;
                            damageArea.Layer = abrasionLayer.SerialNumber;
                            break;
                        }
                    case DamageType.WaterLeak:
                        {
                            damageArea.DamageTypeArea = DamageArea.DamageAreaType.WaterLeak;
                            damageArea.Layer = limeLayer.SerialNumber;
                            break;
                        }
                }
                // Each outline vertex becomes one straight-segment location, appended in input
                // order, so the outline's shape follows that order. An empty outline gives an area
                // with no elements.
                foreach (var outline in damage2D.Outline)
                {
                    var xyzlocation = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation)) as IXYZLocation;
                    xyzlocation.Position = new Point3D(Convert.ToDouble(outline.X), Convert.ToDouble(outline.Y)) + importOffsetToProcessImport;
                    damageArea.AppendElement(xyzlocation as IElement);
                }
                damageArea.Name = damage2D.Name;
                ObjectToSelect.Add(damageArea.SerialNumber);
                this.updateProgressDamages(++progressCount, damagelist.Count);
            }
        }
        /// <summary>
        /// Converts each tile returned by SplitGFMImage and registers it as an
        /// OrthoReferencedImage, with paths relative to the image folder's name and corners shifted
        /// by the import offset. Progress totals use the number of source images, not the number of
        /// tiles.
        /// </summary>
        private void WriteOrthographicModelToProject(string gfmOriginalFile, string destdir, OrthographicImagingModel orthographicImagingModel, Brimeto.Vce.Core.Components.Project projectvCE, Point3D importOffsetToProcessImport)
        {
            RawDataContainer fileContainer = RawDataContainer.ProvideRawDataContainer(projectvCE);
            this.updateProgress(0, orthographicImagingModel.OrthographicImages.Count);
            // SplitGFMImage runs to completion before the loop starts. It also creates the crop
            // subfolder that the conversion below writes into.
            foreach (OrthographicImage orthoImage in SplitGFMImage(gfmOriginalFile, destdir, orthographicImagingModel.StitchingLayout, orthographicImagingModel.OrthographicImages))
            {
                String filename = orthoImage.FileName;
                String sourceImagePath = Path.Combine(destdir, filename);
                // Tiles missing on disk are skipped without error, so they never reach
                // ObjectToSelect.
                if (!File.Exists(sourceImagePath))
                {
                    continue;
                }
                String orthoName = CracksFunction.GetUniqueImageName(projectvCE, System.IO.Path.GetFileNameWithoutExtension(filename), tifImageExt, "", false);
                String destinationImagePath = Path.Combine(destdir, jpgName, orthoName);
                // Writes the converted image into the crop subfolder under the unique name,
                // reading the tile from the image folder root.
                GARTEBEX.Imaging.Processor.ImageUtility.ConvertToPng(sourceImagePath, destinationImagePath, 3);

                OrthoReferencedImage orthoReferencedImage = (OrthoReferencedImage)fileContainer.Add(typeof(OrthoReferencedImage));
                orthoReferencedImage.Name = Path.GetFileNameWithoutExtension(orthoName);
                IFileProperties fileProperties = orthoReferencedImage.FileProperties;
                // Stored as image folder name, crop subfolder and file name, the same location the
                // conversion above wrote to, so the image follows that folder rather than an
                // absolute path.
                fileProperties.FullName = Path.Combine(System.IO.Path.GetFileName(destdir),
                                                                jpgName, orthoName);
                fileProperties.AutoRefresh = true;
                orthoReferencedImage.Filename = orthoName;
                orthoReferencedImage.WidthPixels = orthoImage.WidthPixels;
                orthoReferencedImage.HeightPixels = orthoImage.HeightPixels;
                // Tile corners keep their Z value and get the same offset as cracks and damages.
                orthoReferencedImage.UpperLeftGrid = new Point3D(orthoImage.UpperLeftGrid.X,
                                                                    orthoImage.UpperLeftGrid.Y,
                                                                    orthoImage.UpperLeftGrid.Z) + importOffsetToProcessImport;
                orthoReferencedImage.LowerLeftGrid = new Point3D(orthoImage.LowerLeftGrid.X,
                                                                    orthoImage.LowerLeftGrid.Y,
                                                                    orthoImage.LowerLeftGrid.Z) + importOffsetToProcessImport;
                orthoReferencedImage.UpperRightGrid = new Point3D(orthoImage.UpperRightGrid.X,
                                                                    orthoImage.UpperRightGrid.Y,
                                                                    orthoImage.UpperRightGrid.Z) + importOffsetToProcessImport;
                orthoReferencedImage.LowerRightGrid = new Point3D(orthoImage.LowerRightGrid.X,
                                                                    orthoImage.LowerRightGrid.Y,
                                                                    orthoImage.LowerRightGrid.Z) + importOffsetToProcessImport;

                // Points at the calibration file name inside the image folder that ReadGFMFile
                // filled with calibration files.
                orthoReferencedImage.InitializeCalibrationFiles(Path.Combine(System.IO.Path.GetFileName(destdir),
                                                                calibrationFileName));
                ObjectToSelect.Add(orthoReferencedImage.SerialNumber);
            }
            // Because of the 99% cap in updateProgress, this final report shows 99, not 100.
            this.updateProgress(orthographicImagingModel.OrthographicImages.Count, orthographicImagingModel.OrthographicImages.Count);
        }
        /// <summary>
        /// A single image is copied unchanged and the input list is returned, with no tiling, no
        /// block-size check and no crop-subfolder check. Otherwise each layout cell's image is cut
        /// into tiles of at most one block size in each direction, and a new, sorted list of tile
        /// descriptors is returned. The files and list in the returned result always line up by
        /// file name.
        /// </summary>
        private List<OrthographicImage> SplitGFMImage(string filePath, string destinationDirectory, StitchingLayout layout, List<OrthographicImage> orthographicImages)
        {
            string baseName = Path.GetFileNameWithoutExtension(filePath);
            string dataDirectory = Path.GetDirectoryName(filePath);
            List<OrthographicImage> convertedImages = new List<OrthographicImage>();
            object convertedListLock = new object();
            int progressCount = 0;
            // Limit the number of tasks we concurrently process.
            var blocker = new SemaphoreSlim(System.Environment.ProcessorCount);
            List<Task> tasks = new List<Task>();
            // Created before the single-image branch, so the destination crop subfolder exists on
            // both paths.
            Directory.CreateDirectory(Path.Combine(destinationDirectory, jpgName));
            if (orthographicImages.Count == 1)
            {
                // Both paths go through ResolvePathInFolder, so a name leading outside either
                // folder throws. File.Copy without overwrite throws if the target file already
                // exists.
                File.Copy(ResolvePathInFolder(dataDirectory, orthographicImages[0].FileName), ResolvePathInFolder(destinationDirectory, orthographicImages[0].FileName));
                return orthographicImages;
            }

            // Check every image refers to a file inside the data folder.
            foreach (OrthographicImage orthographicImage in orthographicImages)
            {
                if (orthographicImage != null)
                    ResolvePathInFolder(dataDirectory, orthographicImage.FileName);
            }

            // Check the dimensions are an acceptable value.
            if (layout.BlockWidth % this.orthographicBlockSize != 0 || layout.BlockHeight % this.orthographicBlockSize != 0)
                throw new InvalidDataException("Unable to generate orthographic images");

            // Calculate the number of blocks we have.
            int numBlockWidth = layout.BlockWidth / this.orthographicBlockSize;
            int numBlockHeight = layout.BlockHeight / this.orthographicBlockSize;

            // Checks the source data folder, not the destination, whose crop subfolder was created
            // above.
            if (!Directory.Exists(Path.Combine(dataDirectory, jpgName)))
            {
                throw new Brimeto.Vce.Data.Import.ImportException(string.Format("{0}", StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_DataErrorMessage));
            }
            // The outer task walks the layout cells row by row and calls blocker.Wait before each
            // one, so at most ProcessorCount cell tasks run at once. Only this task touches the
            // tasks list. It then waits for all of them, so splitTask completes only after every
            // crop has finished.
            Task splitTask = Task.Run(() =>
            {
                for (int r = 0; r < layout.BlockRows; r++)
                {
                    for (int c = 0; c < layout.BlockColumns; c++)
                    {
                        // Wait so we only process a few tasks at any given time.
                        blocker.Wait();
                        // Copies taken per iteration, because the lambdas run later and would
                        // otherwise see the shared loop counters after they had moved on.
                        int row = r;
                        int col = c;
                        // Find the ortho image that we wish to crop.
                        OrthographicImage image = orthographicImages.Find(a => { return a.Row == row && a.Column == col; });

                        tasks.Add(Task.Run(() =>
                        {
                            // A layout cell with no matching image faults its task.
                            if (image is null)
                                throw new Exception();
                            // Track where to save the printed image
                            List<string> filename = new List<string>();
                            // Track how to crop the image
                            var crops = new List<Tuple<Point, Point>>();
                            // Track the geometry for the cropped images
                            double imageLeft = image.UpperLeftGrid.X;
                            double imageTop = image.UpperLeftGrid.Y;
                            double imageRight = image.UpperRightGrid.X;
                            double imageBottom = image.LowerLeftGrid.Y;
                            // Grid distance covered by one full block, not by one pixel. For
                            // example, with left 0, right 64 and 6400 pixels, this is 64 / 6400 ×
                            // 3200 = 32.
                            double widthPerPixel = (imageRight - imageLeft) / image.WidthPixels * this.orthographicBlockSize;
                            // Keeps the sign of bottom minus top, so tile edges step in the same Y
                            // direction as the source corners.
                            double heightPerPixel = (imageBottom - imageTop) / image.HeightPixels * this.orthographicBlockSize;
                            // Because the orthographic images can be extremely large,
                            // we'll parse the original and extract blocks.
                            for (int br = 0; br < numBlockWidth; br++)
                            {
                                int left = br * this.orthographicBlockSize;
                                // Stops at blocks that start beyond the right edge, which happens
                                // when the image is narrower than the layout block.
                                if (left > image.WidthPixels)
                                    break;

                                int right;
                                double orthographicRight;
                                // The last block column runs to the real image edge and the exact
                                // source grid edge. For example, a 6000-pixel-wide image with two
                                // blocks gives tiles covering pixels 0–3200 and 3200–6000.
                                if (br == numBlockWidth - 1)
                                {
                                    right = image.WidthPixels;
                                    orthographicRight = imageRight;
                                }
                                else
                                {
                                    right = (br + 1) * this.orthographicBlockSize;
                                    orthographicRight = imageLeft + ((br + 1) * widthPerPixel);
                                }

                                double orthographicLeft = imageLeft + (br * widthPerPixel);

                                for (int bc = 0; bc < numBlockHeight; bc++)
                                {
                                    int top = bc * this.orthographicBlockSize;
                                    // Same cut-off as for columns, for images shorter than the
                                    // layout block.
                                    if (top > image.HeightPixels)
                                        break;

                                    double orthographicTop = imageTop + (bc * heightPerPixel);

                                    int bottom;
                                    double orthographicBottom;
                                    // The last block row takes the remaining pixels and the exact
                                    // source bottom, as the last column does.
                                    if (bc == numBlockHeight - 1)
                                    {
                                        bottom = image.HeightPixels;
                                        orthographicBottom = imageBottom;
                                    }
                                    else
                                    {
                                        bottom = (bc + 1) * this.orthographicBlockSize;
                                        orthographicBottom = imageTop + ((bc + 1) * heightPerPixel);
                                    }

                                    // Name parts are the directory part of the source name, the
                                    // GFM base name, the global tile row and the global tile
                                    // column. For example, image row 1 with one block per row and
                                    // two per column gives indices 1_0 and 1_1, so tiles from
                                    // different cells never share a name.
                                    string croppedFileName = string.Format("{0}{1}_{2}_{3}{4}",
                                        Path.GetDirectoryName(image.FileName),
                                        baseName,
                                        numBlockHeight * row + bc,
                                        numBlockWidth * col + br,
                                        this.tifImageExt);
                                    // Add the image to a list of cropped images.
                                    filename.Add(ResolvePathInFolder(destinationDirectory, croppedFileName));
                                    // Store the source and destination crop coordinates.
                                    crops.Add(new Tuple<Point, Point>(
                                        new Point(left, top),
                                        new Point(right, bottom)));
                                    // Copies the source descriptor, then overrides name, indices,
                                    // size and corners. Every corner's Z becomes 0.
                                    OrthographicImage convertedImage = new OrthographicImage(image);
                                    convertedImage.FileName = croppedFileName;
                                    convertedImage.Column = numBlockWidth * col + br;
                                    convertedImage.Row = numBlockHeight * row + bc;
                                    convertedImage.WidthPixels = right - left;
                                    convertedImage.HeightPixels = bottom - top;
                                    convertedImage.UpperLeftGrid = new GARTEBEX.Imaging.Model.Geometry.Point3D(orthographicLeft, orthographicTop, 0);
                                    convertedImage.UpperRightGrid = new GARTEBEX.Imaging.Model.Geometry.Point3D(orthographicRight, orthographicTop, 0);
                                    convertedImage.LowerLeftGrid = new GARTEBEX.Imaging.Model.Geometry.Point3D(orthographicLeft, orthographicBottom, 0);
                                    convertedImage.LowerRightGrid = new GARTEBEX.Imaging.Model.Geometry.Point3D(orthographicRight, orthographicBottom, 0);
                                    // Update our converted image collection.
                                    lock (convertedListLock)
                                    {
                                        convertedImages.Add(convertedImage);
                                    }
                                }
                            }
                            // Generate the cropped layout of images.
                            GARTEBEX.Imaging.Processor.ImageUtility.CropAndSave(ResolvePathInFolder(dataDirectory, image.FileName), filename, crops, GARTEBEX.Imaging.Processor.ImageUtility.VipsImageFormat.Png, 99, 1);
                            // Counts finished source images. The polling loop below reads this
                            // count.
                            progressCount++;
                            blocker.Release();
                        }));
                    }
                }
                Task.WaitAll(tasks.ToArray());
            });
            // The calling thread checks about every 99 ms and reports only when the count has
            // changed, so ProgressChanged is raised on the calling thread rather than on the
            // workers.
            int reportedProgress = 0;
            while (!splitTask.IsCompleted)
            {
                Thread.Sleep(99);
                if (reportedProgress != progressCount)
                {
                    reportedProgress = progressCount;
                    this.updateProgress(progressCount, orthographicImages.Count);
                }
            }
            // Resort the list of ortho images.
            convertedImages.Sort((a, b) => {
                return string.Compare(a.FileName, b.FileName);
            });
            // Return the list of ortho images.
            return convertedImages;
        }
        /// <summary>
        /// The base folder falls back to the current directory when null or empty. A trailing
        /// separator is added so a folder such as data does not also match data2. The combined full
        /// path must start with that prefix, compared ignoring case, or InvalidDataException is
        /// thrown. An empty name resolves to the folder itself and fails the check, unless the base
        /// is a drive root. The returned path is absolute.
        /// </summary>
        private static string ResolvePathInFolder(string baseDirectory, string relativeName)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            string rootWithSeparator = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            string combined = Path.GetFullPath(Path.Combine(root, relativeName));
            if (!combined.StartsWith(rootWithSeparator, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("Unable to generate orthographic images");
            return combined;
        }
        /// <summary>
        /// The message is the string-table text followed by current/total. The percentage is
        /// truncated and capped at 99: 5 of 8 gives 62, 8 of 8 gives 99, and a zero total gives 99.
        /// </summary>
        private void updateProgress(int current, int total)
        {
            {
                string progressMessage = string.Format(
                    "{2} {0}/{1}",
                    current,
                    total,
                    StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_ProgressMessage);
                ProgressEventArgs progressEvent = new ProgressEventArgs();
                if (total != 0)
                {
                    progressEvent.ProgressPercentage = Math.Min((int)(((double)current / total) * 100), 99);
                }
                else
                {
                    progressEvent.ProgressPercentage = 99;
                }
                progressEvent.ProgressDescription = progressMessage;
                if (ProgressChanged != null)
                {
                    ProgressChanged(null, progressEvent);
                }
            }
        }

        /// <summary>
        /// Same calculation as updateProgress, with the crack message text. Only
        /// WriteCracksToProject calls it.
        /// </summary>
        private void updateProgressCracks(int current, int total)
        {
            {
                string progressMessage = string.Format(
                    "{2} {0}/{1}",
                    current,
                    total,
                    StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_CracksProgressMessage);
                ProgressEventArgs progressEvent = new ProgressEventArgs();
                if (total != 0)
                {
                    progressEvent.ProgressPercentage = Math.Min((int)(((double)current / total) * 100), 99);
                }
                else
                {
                    progressEvent.ProgressPercentage = 99;
                }
                progressEvent.ProgressDescription = progressMessage;
                if (ProgressChanged != null)
                {
                    ProgressChanged(null, progressEvent);
                }
            }
        }

        /// <summary>
        /// Same calculation as updateProgress, with the damage message text. Only
        /// WriteDamagesToProject calls it.
        /// </summary>
        private void updateProgressDamages(int current, int total)
        {
            {
                string progressMessage = string.Format(
                    "{2} {0}/{1}",
                    current,
                    total,
                    StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_DamagesProgressMessage);
                ProgressEventArgs progressEvent = new ProgressEventArgs();
                if (total != 0)
                {
                    progressEvent.ProgressPercentage = Math.Min((int)(((double)current / total) * 100), 99);
                }
                else
                {
                    progressEvent.ProgressPercentage = 99;
                }
                progressEvent.ProgressDescription = progressMessage;
                if (ProgressChanged != null)
                {
                    ProgressChanged(null, progressEvent);
                }
            }
        }
        /// <summary>
        /// Adds a RawDataBlock to the project's raw data container and hands it back through the
        /// ref parameter. It then copies the source file to the block's FullName: a unique name
        /// from the helper plus the original extension.
        /// </summary>
        private void CopyOriginalFileToProjectLocation(Brimeto.Vce.Core.Components.Project projectvCE, string originalfile, ref RawDataBlock orthoReferencedImage)
        {
            string originalFileName = originalfile;
            RawDataContainer fileContainer = RawDataContainer.ProvideRawDataContainer(projectvCE);
            orthoReferencedImage = (RawDataBlock)fileContainer.Add(typeof(RawDataBlock));
            string newFileName = Path.GetFileNameWithoutExtension(originalFileName);
            orthoReferencedImage.FileProperties.FullName = CracksFunction.GetUniqueSnapInName(projectvCE, newFileName, false, true, false)
                + Path.GetExtension(originalFileName);
            // Overwrites any existing file at that name.
            File.Copy(originalFileName, orthoReferencedImage.FileProperties.FullName, true);
            return;
        }
        /// <summary>
        /// Returns a one-element array holding the first path whose upper-cased extension equals
        /// ImportCmd.GFMExtension, and drops every other path. If none matches, the single element
        /// is null.
        /// </summary>
        internal string[] HandleFilesToImport(string[] filesToImport)
        {
            String[] filesToImportArray = new String[1];
            filesToImportArray[0] = (String)filesToImport
                        .Where(x => (System.IO.Path.GetExtension(x).ToUpper()) == (ImportCmd.GFMExtension))
                         .FirstOrDefault();
            return filesToImportArray;
        }
    }
}
