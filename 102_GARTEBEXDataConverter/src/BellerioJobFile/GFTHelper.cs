using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Data;
using Brimeto.Vce.Interfaces.Client;
using GARTEBEX.Imaging;
using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Processor;

namespace GARTEBEX.Data.Converter.BellerioJobFile
{
    internal class GFTHelper
    {
        #region Constant Strings
        /// <summary>
        /// Directory to save the output image to
        /// </summary>
        private const string imageOutputDirectoryName = "Image";
        /// <summary>
        /// Directory to save the output text files to
        /// </summary>
        private const string textOutputDirectoryName = "Calibration";
        /// <summary>
        /// The default file extension for the output images 
        /// </summary>
        private const string fileExt = ".png";
        /// <summary>
        /// The new image file format extension
        /// </summary>
        private const string fileExtNew = ".webp";
        /// <summary>
        /// The maximum number of images that will be handled
        /// </summary>
        private const int maxImageLimit = 500;
        #endregion

        #region public members

        /// <summary>
        /// The event handler, used to display our progress bar
        /// </summary>
        public ProgressEventHandler ProgressChanged;

        #endregion public members

        #region Properties

        /// <summary>
        /// A Collection of ids to select at the end of Translation.
        /// </summary>
        private List<uint> _objectToSelect;
        public List<uint> ObjectToSelect
        {
            get { return _objectToSelect; }
            private set { _objectToSelect = value; }
        }

        /// <summary>
        /// The UI Command to Display the Crack Manager
        /// </summary>
        private string _postImportUICommand;
        public string PostImportUICommand
        {
            get { return _postImportUICommand; }
            private set { _postImportUICommand = value; }
        }
        #endregion

        /// <summary>
        /// Handle Processing of a GFT File.
        /// Copy SRY files, Stitch and orthorectify pictures and Create SNIP files
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="positionOffset"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public IImportedFile ReadGFTFile(string fileName, Point3D positionOffset, Brimeto.Vce.Core.Components.Project p)
        {
            RawDataBlock snipFile = null;
            string inputFilePath = fileName;

            // Stitching is only handled in a 64-bits process
            if (!Environment.Is64BitProcess)
            {
                return snipFile;
            }

            this.CopyCalibrationFilesAndStitchImages(p, inputFilePath, ref snipFile);

            this.ObjectToSelect = new List<uint>();
            bool isStitchingFinished = false;

            // Now setup the stitch output directory
            string stitchedProcessDirectory = CracksFunction.GetUniqueFolderName(string.Concat(CracksFunction.GetProjectFolder(true), @"\StitchedImages\", Path.GetFileNameWithoutExtension(inputFilePath)), true, false, true);
            string stitchedImageDirectory = Path.Combine(stitchedProcessDirectory, imageOutputDirectoryName);
            Directory.CreateDirectory(stitchedProcessDirectory);
            // Ensure the output directory is available
            Directory.CreateDirectory(stitchedImageDirectory);

            // Copy the calibration files to the new directory that will contain the stitched images
            DataHelper.CopyCalibrationFiles(Path.GetDirectoryName(inputFilePath), stitchedProcessDirectory);

            using (FunctionControlsWrapper cancelObj = new FunctionControlsWrapper())
            using (FunctionProgressWrapper progressObj = new FunctionProgressWrapper())
            {
                OrthographicImagingModel imagingModel = null;
                using (OrthographicImageProcessor imageProcessor = new OrthographicImageProcessor())
                {
                    // Start stitching the images in new thread
                    Thread th = new Thread(new ThreadStart(() =>
                    {
                        imagingModel = imageProcessor.OrthographicallyCorrectAndStitch(inputFilePath, stitchedImageDirectory, cancelObj, progressObj, false);
                        isStitchingFinished = true;
                    }))
                    {
                        IsBackground = true,
                        Priority = ThreadPriority.BelowNormal
                    };
                    th.Start();

                    // Wait for stitching to finish, check the status every 100ms
                    while (!isStitchingFinished)
                    {
                        this.HandleStitchingProgress(cancelObj, progressObj);
                        Thread.Sleep(100);
                    }

                    // Only import the images if the import was not cancelled
                    if (!cancelObj.IsCanceled && imagingModel != null)
                    {
                        // Only import images if imagingModel has orthoimages(imagingModel.OrthographicImages)
                        if (imagingModel.OrthographicImages.Count != 0)
                        {
                            this.ImportStitchedImages(stitchedProcessDirectory, imagingModel, p, positionOffset);
                            this.PostImportUICommand = "CMD:TOOL ALIGN-CRACK-MANAGER";
                        }
                    }
                }
            }

            snipFile.Process();
            return snipFile;
        }

        /// <summary>
        /// Imports stitched images from the given directory and adds them to RawDataContainer
        /// </summary>
        /// <param name="snipDestDir"></param>
        /// <param name="imagingModel"></param>
        /// <param name="project"></param>
        /// <param name="location"></param>
        private void ImportStitchedImages(string snipDestDir, OrthographicImagingModel imagingModel, Brimeto.Vce.Core.Components.Project project, Point3D location)
        {
            RawDataContainer allRawData = RawDataContainer.ProvideRawDataContainer((IProject)project);
            this.OnProgressChanged(0, imagingModel.OrthographicImages.Count);
            foreach (OrthographicImage image in imagingModel.OrthographicImages)
            {
                string srcFilePath = string.Concat(snipDestDir, "\\", Path.GetFileName(image.FileName));

                if (!File.Exists(srcFilePath)) continue;

                string destName = CracksFunction.GetUniqueImageName(project, Path.GetFileNameWithoutExtension(srcFilePath), Path.GetExtension(srcFilePath), "", false);
                string destFilePath = string.Concat(snipDestDir, "\\", destName);

                // Rename Image name in images folder with last processed 
                File.Move(srcFilePath, destFilePath);

                // Create an orthoref image item in the raw data container
                OrthoReferencedImage returnImage = (OrthoReferencedImage)((Brimeto.Vce.Core.Components.EntityContainerBase)allRawData).Add(typeof(OrthoReferencedImage));

                returnImage.Name = Path.GetFileNameWithoutExtension(destName);

                // Set referenced relative filepaths and source file path
                returnImage.FileProperties.FullName = string.Concat("\\", Path.GetFileName(snipDestDir), "\\", destName);
                returnImage.FileProperties.AutoRefresh = true;
                returnImage.Filename = destName;

                returnImage.WidthPixels = image.WidthPixels;
                returnImage.HeightPixels = image.HeightPixels;

                returnImage.UpperLeftGrid = new Point3D(
                    image.UpperLeftGrid.X,
                    image.UpperLeftGrid.Y,
                    image.UpperLeftGrid.Z) + location;

                returnImage.LowerLeftGrid = new Point3D(
                    image.LowerLeftGrid.X,
                    image.LowerLeftGrid.Y,
                    image.LowerLeftGrid.Z) + location;

                returnImage.UpperRightGrid = new Point3D(
                    image.UpperRightGrid.X,
                    image.UpperRightGrid.Y,
                    image.UpperRightGrid.Z) + location;

                returnImage.LowerRightGrid = new Point3D(
                    image.LowerRightGrid.X,
                    image.LowerRightGrid.Y,
                    image.LowerRightGrid.Z) + location;

                // Initialize the calibration files
                returnImage.InitializeCalibrationFiles(string.Concat("\\", Path.GetFileName(snipDestDir), "\\Calibration\\"));

                this.ObjectToSelect.Add(returnImage.SerialNumber);
            }
            this.OnProgressChanged(imagingModel.OrthographicImages.Count, imagingModel.OrthographicImages.Count);
        }

        /// <summary>
        /// Add the snip file to the raw data and copy the source file to it
        /// </summary>
        /// <param name="project"></param>
        /// <param name="srcFilePath"></param>
        /// <param name="snipFile"></param>
        private void CopyCalibrationFilesAndStitchImages(Brimeto.Vce.Core.Components.Project project, string srcFilePath, ref RawDataBlock snipFile)
        {
            RawDataContainer allRawData = RawDataContainer.ProvideRawDataContainer((IProject)project);
            snipFile = (RawDataBlock)((Brimeto.Vce.Core.Components.EntityContainerBase)allRawData).Add(typeof(RawDataBlock));

            // Get Unique Snip file name and add a copy of file at srcFilePath to target Directory
            snipFile.FileProperties.FullName = CracksFunction.GetUniqueSnapInName(project, Path.GetFileNameWithoutExtension(srcFilePath), false, true, false) + Path.GetExtension(srcFilePath);
            File.Copy(srcFilePath, snipFile.FileProperties.FullName, true);
        }

        /// <summary>
        /// UI Handling during stitching.
        /// </summary>
        /// <param name="cancelObj"></param>
        /// <param name="progressObj"></param>
        private void HandleStitchingProgress(FunctionControlsWrapper cancelObj, FunctionProgressWrapper progressObj)
        {
            try
            {
                // Get progress loading
                ProgressEventArgs eventArgs = new ProgressEventArgs();
                eventArgs.ProgressPercentage = (int)((float)progressObj.Progress * 100f);
                eventArgs.ProgressDescription = StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_Stitching;

                ProgressEventHandler progChange = ProgressChanged;

                // Do not report progress if handler is not defined
                if (progChange == null) return;

                // Report Progress
                progChange(null, eventArgs);
            }
            catch (Brimeto.Vce.Interfaces.ProgressBar.ProgressBarCancelledException)
            {
                // Cancel the stitching
                FunctionControlsWrapper o = cancelObj;
                if (o.IsCanceled) return;
                o.Cancel();
            }

        }

        private void OnProgressChanged(int current, int total)
        {
            string progressMessage = string.Format("({0}/{1}) {2}...", current, total, StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_ProgressMessage);

            // Get progress loading
            ProgressEventArgs eventArgs = new ProgressEventArgs();

            eventArgs.ProgressPercentage = (total == 0) ? 100 : Math.Min((int)(((double)current / total) * 100), 100);
            eventArgs.ProgressDescription = progressMessage;

            ProgressEventHandler progChange = ProgressChanged;
            // Do not report progress if handler is not defined
            if (progChange == null) return;
            // Report Progress
            progChange(null, eventArgs);
        }

        /// <summary>
        /// Handle odd extensions of the GFT files. Since sometimes they are uppercase, sometimes they are lowercase
        /// </summary>
        /// <param name="droppedFilePaths"></param>
        /// <returns></returns>
        internal string[] HandleFilesToImport(string[] droppedFilePaths)
        {
            if (droppedFilePaths == null) return null;
            string[] dropped = new string[1];
            dropped[0] = droppedFilePaths.FirstOrDefault(x => Path.GetExtension(x).ToUpper().Equals(".GFT"));
            return dropped;
        }
    }
}
