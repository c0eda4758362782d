/*
 * Provides a toolbar command that is enabled only while a project is open and, when run, opens a
 * modal export dialog for the current core project. The static DoExport does the export itself: it
 * checks that a scanning workflows adapter can be resolved, that the export license is valid and
 * that an export root folder is set. It then gathers layer serials and object-type flags from the
 * settings into a DorsatraExportInputData. When point clouds are requested and allowed, it renders
 * the point cloud region as orthophoto tiles in a temporary folder, converts them to JPEG and
 * rebuilds the input data with them. It then validates and exports into the stored cooperation
 * folder, and deletes the temporary images whatever the outcome.
 */
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.Data.Converter.Dorsatra;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brimeto.DiskIO;
using Brimeto.Sde;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Layer = Brimeto.Vce.Core.Components.Layer;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.License;
using Brimeto.Vce.Scanning.Orthophoto;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.BaseCommands.Import;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands.Dorsatra
{
    // Add GUID to the command.
    [Command]
    [Guid("57D81EF6-63D8-4C22-84E7-F66252D4A04D")]
    public partial class ExportDorsatraCmd : CommandBaseJapan, ICommandIconExtension, ILicense
    {

        /// <summary>
        /// Kept from the constructor only so that Execute can hand it to the export dialog.
        /// </summary>
        private IImportService importService;

        private IMessageBoxService messageBoxService;

        protected override String NamedDestination { get { return null; } }

        public override String Key
        {
            get
            {
                return "DorsatraExport";
            }
        }

        public override String CommandName { get { return StrongTypedStringTable.ExportDORSATRA_ConmandName; } }

        public override String Caption { get { return StrongTypedStringTable.ExportDORSATRA_Caption; } }

        public override String Category { get { return ToolCategoryStrings.Tools; } }

        //icon
        public override IRasterBitmap ImageSmall { get { return base.GetCommandImage(("images/Dorsatra.bmp"), false); } }
        // Optional Command UI,
        public override ContainerControl CommandUI { get { return null; } }

        // Specify a name for the Help Topic
        public override String HelpTopic { get { return "ExportDorsatra"; } }

        // License Codes
        public override Feature[] LicenseCodes { get { return new Feature[] { Feature.VCE }; } }

        /// <summary>
        /// IsExclusive is set so this command runs as an exclusive command; both services are
        /// stored for the dialog.
        /// </summary>
        public ExportDorsatraCmd(IImportService importService, IMessageBoxService messageBoxService)
        {
            IsExclusive = true;
            this.importService = importService;
            this.messageBoxService = messageBoxService;
        }

        /// <summary>
        /// The tool is enabled exactly when a project is open; no other project state is checked.
        /// </summary>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
            }
            else
            {
                Tool.SharedProps.Enabled = true;
            }
            return;
        }

        /// <summary>
        /// Parameters are ignored. The null-conditional read makes the command a silent no-op when
        /// there is no current project or it has no core project.
        /// </summary>
        public override void Execute(params Object[] Parameters)
        {
            Project vceCoreProject = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            if (vceCoreProject == null)
            {
                return;
            }

            // The using block disposes the dialog once the modal ShowDialog returns, with the main
            // window as owner.
            using (var exportDorsatraDlg = new ExportDorsatraDialog(this, vceCoreProject, this.importService, this.messageBoxService))
            {
                exportDorsatraDlg.ShowDialog(BrimetoOffice.TheOffice.MainWindow);
            }
        }
        /// <summary>
        /// Only X and Y are compared, so a region with an inverted Z range still counts as valid;
        /// for example min (0,0) with max (5,-1) fails on Y and returns false.
        /// </summary>
        private static bool IsValid(ref Limits3D limit3D)
        {
            if (limit3D.ptMin.X <= limit3D.ptMax.X)
            {
                return limit3D.ptMin.Y <= limit3D.ptMax.Y;
            }
            return false;
        }

        /// <summary>
        /// Do export Dorsatra file.
        /// </summary>
        /// <returns>If export success return true otherwise false.</returns>
        internal static bool DoExport(CommandBaseJapan command, ExportDorsatraSetting setting, EntitiesToExport exportEntity, IMessageBoxService messageDlgHandler)
        {
            // Without the adapter the export stops with false and shows no message, unlike the
            // license and folder checks below.
            if (Server.TheServer.TryResolveService(out IScanningWorkflowsAdapter scanningWorkflowsAdapter) == false)
            {
                return false;
            }
            //see if we have a license first
            ExportCmd cmd = new ExportCmd(messageDlgHandler);
            // The same ExportCmd instance is reused later for the fallback bounding box,
            // validation and the export itself.
            if (!cmd.IsLicenseValid())
            {
                VceMessageBox.ShowWarning(null, StrongTypedStringTable.ExportDorsatra_NoLicense, StrongTypedStringTable.ExportDORSATRA_Caption);
                return false;
            }

            // This check may open the folder management dialog before giving up.
            if (CheckExportFolderIsSetted(command) == false)
            {
                return false;
            }
            
            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            LayerCollection layerCollection = (LayerCollection)project.GetMemberContainer(MandatoryContainers.Layers);
            IReadOnlyCollection<UInt32> layerSerials;
            // When layer selection is off, every layer's serial is exported; otherwise the setting
            // filters the layer collection.
            if (!setting.SelectUseLayer)
            {
                layerSerials = layerCollection.List<Layer>().Select(x => x.SerialNumber).ToList();
            }
            else
            {
                layerSerials = setting.GetValidLayerSerial(layerCollection);
            }
            //isFullPolygon : if we have polygon and out put object type is polygon or xs 
            Boolean isFullPolygon = setting.OutputObjectTypes.Any(x => x == OutputObjectType.Poly || x == OutputObjectType.XS);

            Boolean exportLine = setting.OutputObjectTypes.Contains(OutputObjectType.Line);
            Boolean exportPoint = setting.OutputObjectTypes.Contains(OutputObjectType.Point);
            Boolean exportXs = setting.OutputObjectTypes.Contains(OutputObjectType.XS);
            Boolean exportMesh = setting.OutputObjectTypes.Contains(OutputObjectType.PolyMesh);

            // Any one of Model, SrfMesh or Surface in the output types turns on model export.
            Boolean existmodel = setting.OutputObjectTypes.Any(x => x == OutputObjectType.Model || x == OutputObjectType.SrfMesh || x == OutputObjectType.Surface);

            Boolean existPointCloud = setting.OutputObjectTypes.Any(x => x == OutputObjectType.PointCloud);

            // Starts empty, so the first input data carries no images; tiles are added only in the
            // point cloud branch.
            List<ExportImageData> imageDatas = new List<ExportImageData>();

            //create input data
            var inputData = new ExportCmd.DorsatraExportInputData
                (
                    exportEntity,
                    existmodel,
                    isFullPolygon,
                    exportLine,
                    exportMesh,
                    exportPoint,
                    exportXs,

                    setting.CrossSectionStationInterval,
                    setting.OutputIndividualPointCloud,
                    imageDatas.ToArray(),
                    layerSerials.ToArray()
                );

            IDictionary invalidData = null;
            string errorURL = null;
            // The finally block deletes the temporary images on every exit, including the early
            // returns and any exception from validation or export.
            try
            {
                //all PointCloud Data Export file is created of image file so we need to updated export Dorsatra data
                if (existPointCloud && HasPointCloudLicense() && scanningWorkflowsAdapter.Enabled(project))
                {
                    // If no selected point cloud region yields points, the bounding box of the
                    // whole input data is used as the area to render instead.
                    if (HasValidPointCloudData(scanningWorkflowsAdapter.Provide(project), exportEntity, out Limits3D region) == false)
                    {
                        cmd.GetBoundingBox(project, inputData, out region);
                    }
                    // An invalid region skips image creation silently, and the export continues
                    // with the image-less input data.
                    if (IsValid(ref region))
                    {
                        // A failed tile aborts the whole export; tiles already written stay in
                        // imageDatas so the finally block still removes them.
                        if (RetryOutputPointCloud(project, setting.PixelSize, ref region, imageDatas) == false)
                        {
                            VceMessageBox.ShowWarning(null, StrongTypedStringTable.ExportDorsatra_FailedToCreateImageFiles, StrongTypedStringTable.ExportDORSATRA_Caption);
                            return false;
                        }
                        // Rebuilt because the input data received an array copy of imageDatas
                        // (ToArray), which still held no images when it was made.
                        inputData = new ExportCmd.DorsatraExportInputData
                            (
                                exportEntity,
                                existmodel,
                                isFullPolygon,
                                exportLine,
                                exportMesh,
                                exportPoint,
                                exportXs,

                                setting.CrossSectionStationInterval,
                                setting.OutputIndividualPointCloud,
                                imageDatas.ToArray(),
                                layerSerials.ToArray()
                            );
                    }
                }

                inputData.ProductVersion = BrimetoOffice.TheOffice.ProductInfo.ProductVersion.ToString();
                inputData.DataDescription = setting.Name;

                using (PostWaitCursor postWaitCursor = new PostWaitCursor())
                {
                    //validate input data
                    ValidationResult result = cmd.ValidateData(project, inputData, out invalidData, out errorURL);
                    // Validation runs under a wait cursor, and any result other than Valid ends
                    // the export with false; this method shows no message for it.
                    if (result != ValidationResult.Valid)
                    {
                        return false;
                    }
                }
                string exportRootDirectory = ExportCmd.GetStoredCooperationFolder();
                cmd.Export(project, inputData, exportRootDirectory);
                return true;
            }
            finally
            {
                // At this point the listed files are the JPEGs, because BitmapToJpeg has already
                // deleted each source PNG.
                foreach (var data in imageDatas)
                {
                    if (File.Exists(data.FileName))
                    {
                        File.Delete(data.FileName);
                    }
                }
            }
        }

        protected ICollectionOfEntities GetTargetObject(Project project)
        {
            return null;
        }

        /// <summary>
        /// Is it being licensed to execute the Orthophoto command?
        /// </summary>
        /// <returns>If it is being licensed return true othterwise false.</returns>
        private static Boolean HasPointCloudLicense()
        {
            // An Orthophoto command is created only to ask for its license state and is disposed
            // straight away.
            using (OrthophotoCmd TargetCommand = new OrthophotoCmd())
            {
                return TargetCommand.IsLicenseValid();
            }
        }

        /// <summary>
        /// Calculate the maximum and minmum coordinates of the output point cloud region.
        /// </summary>
        /// <param name="pointCloudDatabase">Point cloud database of the project</param>
        /// <param name="target">an exporting target entity collection</param>
        /// <param name="region">the maximum and minmum coordinates of the output point cloud region</param>
        /// <returns>If it has PointCloud data return true otherwise return false.</returns>
        private static Boolean HasValidPointCloudData(IPointCloudDatabase pointCloudDatabase, ICollectionOfEntities target, out Limits3D region)
        {
            // The region accumulates the corners of every usable cloud's bounding box; the result
            // is judged only by IsValid on X and Y.
            region = new Limits3D(true);
            Point3D minPoint = new Point3D();
            Point3D maxPoint = new Point3D();

            // Regions whose integration reports no points are filtered out first, and clouds with
            // an empty database entry are skipped inside the loop.
            foreach (IPointCloudRegion item in target.OfType<IPointCloudRegion>().Where(pcr => pcr.Integration.PointCount > 0))
            {
                Guid cloudId = item.Integration.GetSelectedCloudId();
                if (pointCloudDatabase.Integration.GetPointCount(cloudId) == 0)
                {
                    continue;
                }

                Rectangle3D bb = pointCloudDatabase.Integration.GetBoundingBox(cloudId);

                // The far corner is Origin plus Size; for example, origin (10,20,0) with size
                // (5,3,2) gives min (10,20,0) and max (15,23,2).
                maxPoint = new Point3D(bb.Origin.X + bb.SizeX, bb.Origin.Y + bb.SizeY, bb.Origin.Z + bb.SizeZ);
                minPoint = new Point3D(bb.Origin.X, bb.Origin.Y, bb.Origin.Z);

                region.ExpandToPoint(ref minPoint);
                region.ExpandToPoint(ref maxPoint);
            }
            return IsValid(ref region);
        }
        /// <summary>
        /// Output PointCloud data.
        /// </summary>
        /// <param name="project">Project model</param>
        /// <param name="pixelSize">the output image file use to represent the pixel size</param>
        /// <param name="region">the maximum and minmum coordinates of the output point cloud region</param>
        /// <param name="imageDatas">the output image file</param>
        /// <returns>If has out put PointCloud data return true otherwise return false.</returns>
        private static Boolean RetryOutputPointCloud(Project project, double pixelSize, ref Limits3D region, List<ExportImageData> imageDatas)
        {
            ImageFormat imageFormat = ImageFormat.Png;

            Vector3D maxSize = new Vector3D(1e-3, 0, 0);
            Vector3D minSize = new Vector3D(0, 0, 1e-3);

            String outputPath = TemporalDirectory.Path;
            String pointCloudName = StrongTypedStringTable.ExportDorsatra_CreatedImageName;
            String fileName = null;

            //fix if region is too small
            double mod_dist = 1e-3;
            if (Math.Abs(region.ptMax.X - region.ptMin.X) < mod_dist)
            {
                mod_dist = Math.Abs(region.ptMax.X - region.ptMin.X) / 64;
            }
            Vector3D modtrans = new Vector3D(mod_dist, mod_dist, 0);
            region.ExpandToPoint(region.ptMin - modtrans);
            region.ExpandToPoint(region.ptMax + modtrans);

            // The cache comes from the active view, a plan view's cache when it is a HoopsPlanView
            // and otherwise the 3D view's. If there is no usable view, vc stays null and no cloud
            // can be created.
            HoopsViewCache vc = null;
            IHoopsView view = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;
            if (view != null)
            {
                if (view.IsPlanView() && (view.View is HoopsPlanView))
                {
                    vc = ((HoopsPlanView)view.View).ViewCache;
                }
                else
                {
                    if (view.View != null)
                    {
                        vc = ((Hoops3dView)view.View).ViewCache;
                    }
                }
            }

            OrthophotoType orthoType = GetCurrentOrthophoto();
            Point3D center = Point3D.MidPoint(region.ptMin, region.ptMax);

            // Each extent is rounded up to whole pixels around the unchanged center. For example,
            // an extent of 10.3 with pixel size 0.5 gives ceil(20.6)=21 pixels, so width 10.5 and
            // x_num 21, and eminx = center.X - 5.25.
            double width = Math.Ceiling(Math.Abs(region.ptMax.X - region.ptMin.X) / pixelSize) * pixelSize;

            double height = Math.Ceiling(Math.Abs(region.ptMax.Y - region.ptMin.Y) / pixelSize) * pixelSize;

            int x_num = (int)Math.Round(width / pixelSize);

            int y_num = (int)Math.Round(height / pixelSize);

            double eminx = center.X - width / 2.0;

            double emaxx = center.X + width / 2.0;

            double eminy = center.Y - height / 2.0;

            double emaxy = center.Y + height / 2.0;

            Point3D p = center;
            double ne = eminy;
            // Rows use the full height when there are fewer than 100 pixel rows, and tiles 64
            // pixels high otherwise. Columns below use the full width up to 100 pixels inclusive,
            // and 64-pixel tiles otherwise.
            double curheight = (y_num < 100) ? height : (64.0 * pixelSize);
            while (true)
            {
                // p keeps center.Z for every tile; only X and Y move to each tile's center.
                p.Y = ne + curheight / 2.0;
                double sw = eminx;
                // Resets the tile width at the start of each row, since the previous row's last
                // tile may have been shortened.
                double hor = (x_num <= 100) ? width : (64.0 * pixelSize);

                while (true)
                {
                    p.X = sw + hor / 2.0;
                    // A new visible cloud is made for each tile, and the finally below disposes it
                    // after that tile.
                    Cloud cloud = vc != null ? vc.CreateVisibleCloud(SdePointSource.SdePointSource_Visible) : null;
                    if (cloud != null)
                    {
                        try
                        {
                            // On failure the method returns false at once and does not try the
                            // remaining tiles.
                            if (OrthophotoCmd.CreateOrthophoto(ref cloud, pixelSize, orthoType, imageFormat, minSize, maxSize, p, hor, curheight, outputPath, pointCloudName, out fileName))
                            {

                                // The four tile corners run counter-clockwise from the lower-left,
                                // all at the center's Z.
                                Point3D[] bounds = new Point3D[] {
                                    new Point3D(p.X - hor / 2.0, p.Y - curheight / 2.0, p.Z),
                                    new Point3D(p.X + hor / 2.0, p.Y - curheight / 2.0, p.Z),
                                    new Point3D(p.X + hor / 2.0, p.Y + curheight / 2.0, p.Z),
                                    new Point3D(p.X - hor / 2.0, p.Y + curheight / 2.0, p.Z)
                                 };

                                // The recorded file name is the converted JPEG path, not the PNG
                                // that CreateOrthophoto wrote.
                                fileName = BitmapToJpeg(fileName);
                                imageDatas.Add(new ExportImageData(fileName, bounds));
                            }
                            else
                            {
                                return false;
                            }
                        }
                        finally
                        {
                            cloud.Dispose();
                        }
                    }
                    else
                    {
                        // Without a cloud the result is true only if no tile has been made yet, so
                        // having no view at all gives true with an empty image list.
                        return (imageDatas.Count == 0);
                    }

                    // Steps to the next column. When a full tile would overrun emaxx, the last
                    // tile shrinks to the remainder, and a remainder under 1e-6 ends the row. For
                    // example, width 75 with 32-wide tiles gives tiles 32, 32 and 11.
                    sw = p.X + hor / 2.0;
                    if (emaxx < sw + hor)
                    {
                        hor = emaxx - sw;
                        if (Math.Abs(hor) < 1e-6)
                        {
                            break;
                        }
                    }
                }
                // Rows advance the same way as columns: the last row shrinks to the remaining
                // height, and a near-zero remainder stops the loop.
                ne = p.Y + curheight / 2.0;
                if (emaxy < ne + curheight)
                {
                    curheight = emaxy - ne;
                    if (Math.Abs(curheight) < 1e-6)
                    {
                        break;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Get the PointCloud Output type from global setting
        /// </summary>
        private static OrthophotoType GetCurrentOrthophoto()
        {
            // The stored option is read as SdeColorMode; Intensity and Elevation map directly, and
            // any other value falls through to Classification.
            SdeColorMode colormode = (SdeColorMode)(long)OptionsManager.GetInt("DefaultOrthophotoColorType", (int)OrthophotoType.Intensity);
            switch (colormode)
            {
                case SdeColorMode.SdeColorMode_Intensity: return OrthophotoType.Intensity;
                case SdeColorMode.SdeColorMode_Elevation: return OrthophotoType.Elevation;
            }
            return OrthophotoType.Classification;
        }

        /// <summary>
        /// A missing file is returned unchanged, so the caller records whatever name
        /// CreateOrthophoto reported.
        /// </summary>
        private static String BitmapToJpeg(String filename)
        {
            if (File.Exists(filename) == false)
            {
                return filename;
            }
            // GDI+ keeps a file opened by Image.FromFile locked, so pngimage is disposed before
            // the PNG is deleted below.
            System.Drawing.Image pngimage = System.Drawing.Image.FromFile(filename);
            Bitmap bitmap1  = new Bitmap(pngimage.Width, pngimage.Height);

            Graphics graphicsImage = Graphics.FromImage(bitmap1);
            // The PNG is drawn onto a white background because JPEG stores no alpha channel;
            // transparent pixels become white.
            graphicsImage.Clear(Color.White);
            GraphicsUnit pageUnit = GraphicsUnit.Pixel;
            graphicsImage.DrawImage(pngimage, pngimage.GetBounds(ref pageUnit));
            pngimage.Dispose();

            // The JPEG keeps the PNG's folder and base name with the extension changed to jpg.
            string jpegfilename = Path.ChangeExtension(filename, "jpg");
            bitmap1.Save(jpegfilename, ImageFormat.Jpeg);

            graphicsImage.Dispose();
            bitmap1.Dispose();

            if (File.Exists(filename) == true)
            {
                File.Delete(filename);
            }
            return jpegfilename;
        }
        /// <summary>
        /// Check Export Folder Is Setted
        /// </summary>
        public static Boolean CheckExportFolderIsSetted(CommandBaseJapan command)
        {
            // The NTBridgeApi instance is disposed when the check ends, on every return path.
            using (NTBridgeApi api = new NTBridgeApi())
            {
                // A missing or empty stored root folder prompts the user and opens the management
                // dialog. The stored value is then read again, and it is still missing, the result
                // is false.
                if (!api.GetStoredCurrentRootFolder(out string rootFolder) || string.IsNullOrEmpty(rootFolder))
                {
                    VceMessageBox.ShowWarning(StrongTypedStringTable.ExportDorsatra_SetExportFolder);
                    new ManageDorsatraFileDialog(command).ShowDialog(BrimetoOffice.TheOffice.MainWindow);
                    if (!api.GetStoredCurrentRootFolder(out rootFolder) || string.IsNullOrEmpty(rootFolder))
                    {
                        return false;
                    }
                }
                // A folder that is set but does not exist is created here. If creation throws, the
                // user is warned and shown the dialog, but the method still returns false whatever
                // is chosen there.
                if (!Directory.Exists(rootFolder))
                {
                    try
                    {
                        Directory.CreateDirectory(rootFolder);
                    }
                    catch
                    {
                        VceMessageBox.ShowWarning(StrongTypedStringTable.ExportDorsatra_InvalidExportFolder);
                        new ManageDorsatraFileDialog(command).ShowDialog(BrimetoOffice.TheOffice.MainWindow);
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
