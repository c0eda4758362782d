using System;
using System.Linq;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.BaseCommands;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Core;
using System.Runtime.InteropServices;
using Brimeto.Vis.Presentation;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Scanning.Orthophoto;
using Brimeto.Vce.UI.BaseCommands.Import;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Orthophoto generation
    /// </summary>
    [Command]
    [Guid("241D4421-5260-4D95-BFF9-639ABD2AD81C")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1300:Element must begin with upper-case letter", Justification = "This is an interop class. Must match defined guids.")]
    public class OrthophotoCmd : ScanningCommand, ICommandIconExtension, Brimeto.Vce.License.ILicense
    {
        private OrthophotoCmdUI mOrthphotoCmdUI = null;

        /// <summary>
        /// Creates the command
        /// </summary>
        public OrthophotoCmd()
        {
            this.IsExclusive = false;
        }
        
        /// <summary>
        /// Gets the command UI to display bin results after running the command
        /// </summary>
        public override ContainerControl CommandUI
        {
            get
            {
                return mOrthphotoCmdUI;
            }
        }
        /// <summary>
        /// Gets the key used to look up the image in the hash table
        /// This should be unique for each nested class that inherits from FileBase
        /// e.g. 
        /// return "ExportAsXYZ";
        /// </summary>
        public override string Key
        {
            get { return "Orthophoto"; }
        }
        /// <summary>
        /// Gets the caption Used to identify the name of the command that will be displayed in the menus. You can use a ‘&’ to define short-cut letters to access the menu options
        /// Example: return (Brimeto.Vce.UI.StrongTypedStringTable.VceExportAsXyzMenuCaption);
        /// </summary>
        public override string Caption
        {
            get { return AssemblyContext.GetResourceString(this.Key + "_MenuCaption", false); }
        }
        /// <summary>
        /// Returns the category of the command. Predefined commands may use one of the pre-defined category strings from 
        /// BaseCommands.CommandCategoryStrings
        /// NOTE: If you store the category, then the command will show up below that menu and be bolded as well.
        /// </summary>
        public override string Category
        {
            get { return Brimeto.Sdk.UI.ToolCategoryStrings.Tools; }
        }
        /// <summary>
        /// Returns the name used to identify the command
        /// Example: return (Brimeto.Vce.UI.StrongTypedStringTable.VceExportAsXyzCommandName);
        /// </summary>
        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(this.Key + "_CommandName", false); }
        }
        /// <summary>
        /// Gets a 16x16 image that should be shown in the commands menu/toolbars
        /// </summary>
        /// <remarks>Return null to provide no image</remarks>
        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get { return this.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small); }
        }
        /// <summary>
        /// Gets the constant help topic to use for context-sensitive help for the command
        /// Example: return VceManual.VceportAsXyz;
        /// </summary>
        public override string HelpTopic
        {
            get { return "SpectralProcessing-Fundamentals"; }
        }
        /// <summary>
        /// Executes the command in its entirety
        /// </summary>
        /// <param name="Parameters">Arbitrary parameters that some commands need to execute</param>
        public override void Execute(params Object[] Parameters)
        {
            if (this.mOrthphotoCmdUI == null)
            {
                this.mOrthphotoCmdUI = new OrthophotoCmdUI(this);
            }
            base.ShowCommand();
        }
        /// <summary>
        /// Update the state of the tool based upon the user's selection and the permissions of that command.
        /// Override this method if your command needs some other methodology for restricting its ability to be executed.
        /// </summary>
        /// <param name="Tool">The tool to update</param>
        /// <param name="CurrentProject">The current project, or null</param>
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
        }

        /// <summary>
        /// Creates an orthphoto image and import it
        /// </summary>
        /// <param name="aSelection">Point cloud to create the orthophoto for. Closed after use.</param>
        /// <param name="aResolution">Resolution for the orthophoto in meter per pixel</param>
        /// <param name="aOrthophotoType">The orthophoto type</param>
        /// <param name="aNormal">The normal for the orthophoto direction</param>
        /// <param name="aXAxis">The xaxis of the orthophoto</param>
        /// <param name="aOrigin">The origin of the orthophoto</param>
        /// <param name="aWidth">The width of the orthophoto</param>
        /// <param name="aHeight">The height of the orhophoto</param>
        /// <param name="aName">The name of the orthophoto</param>
        public static void CreateAndImportOrthophoto(ref Brimeto.Sde.Cloud aSelection,
                                        double aResolution,
                                        OrthophotoType aOrthophotoType,
                                        Brimeto.Vce.Geometry.Vector3D aNormal,
                                        Brimeto.Vce.Geometry.Vector3D aXAxis,
                                        Brimeto.Vce.Geometry.Point3D aOrigin,
                                        double aWidth,
                                        double aHeight,
                                        string aName)
        {
            string lFileName;

            if (OrthophotoCmd.CreateOrthophoto(ref aSelection,
                                            aResolution,
                                            aOrthophotoType,
                                            System.Drawing.Imaging.ImageFormat.Tiff,
                                            aNormal,
                                            aXAxis,
                                            aOrigin,
                                            aWidth,
                                            aHeight,
                                            Brimeto.DiskIO.SearchPath.DownloadedFileArchiveAppDataPath,
                                            aName,
                                            out lFileName))
            {
                Vce.Core.Server.TheServer.ResolveService<IImportService>().ImportFiles(lFileName, false, true, true);
            }
        }

        /// <summary>
        /// Create and orthophoto image from the selection
        /// </summary>
        /// <param name="aSelection">Point cloud to create the orthophoto for. Closed after use.</param>
        /// <param name="aResolution">Resolution for the orthophoto in meter per pixel</param>
        /// <param name="aOrthophotoType">The orthophoto type</param>
        /// <param name="aImageFormat">The image format used for the stored image</param>
        /// <param name="aNormal">The normal for the orthophoto direction</param>
        /// <param name="aXAxis">The xaxis of the orthophoto</param>
        /// <param name="aOrigin">The origin of the orthophoto</param>
        /// <param name="aWidth">The width of the orthophoto</param>
        /// <param name="aHeight">The height of the orhophoto</param>
        /// <param name="aDirectoryName">Directoryname to write the file to</param>
        /// <param name="aName">The name of the orthophoto</param>
        /// <param name="aCreatedFileName">The filename of the created image</param>
        /// <returns>True if an orthophoto was created. False otherwise.</returns>
        public static bool CreateOrthophoto(ref Brimeto.Sde.Cloud aSelection,
                                            double aResolution,
                                            OrthophotoType aOrthophotoType,
                                            System.Drawing.Imaging.ImageFormat aImageFormat,
                                            Brimeto.Vce.Geometry.Vector3D aNormal,
                                            Brimeto.Vce.Geometry.Vector3D aXAxis,
                                            Brimeto.Vce.Geometry.Point3D aOrigin,
                                            double aWidth,
                                            double aHeight,
                                            string aDirectoryName,
                                            string aName,
                                            out string aCreatedFileName)
        {
            aCreatedFileName = string.Empty;

            Brimeto.Sde.Cloud lCloud = aSelection;
            if ((lCloud == null) || (lCloud.PointCount == 0))
            {
                return false;
            }

            System.Windows.Media.Media3D.Vector3D lNormal = new System.Windows.Media.Media3D.Vector3D(aNormal.X, aNormal.Y, aNormal.Z);
            System.Windows.Media.Media3D.Vector3D lOrigin = new System.Windows.Media.Media3D.Vector3D(aOrigin.X, aOrigin.Y, aOrigin.Z);
            System.Windows.Media.Media3D.Vector3D lXAxis = new System.Windows.Media.Media3D.Vector3D(aXAxis.X, aXAxis.Y, aXAxis.Z);

            double lConversion = DoubleFromStringCommandLineParser.UnitConversionFactor.Meter.ConversionFactor();

            double lActualWidth = lConversion * aWidth;
            double lActualHeight = lConversion * aHeight;
            double lActualResolution = aResolution;

            PlaneProjectorClass lPlaneProjector = new PlaneProjectorClass(lNormal, lOrigin, lXAxis, lActualWidth, lActualHeight, lActualResolution);

            OrthophotoComputer lOrthophotoAlgorithm = new OrthophotoComputer(lPlaneProjector);
            lOrthophotoAlgorithm.ProgressTitle = StrongTypedStringTable.OrthophotoCmdUI_Progress;

            bool lValidProjection = true;

            try
            {
                lOrthophotoAlgorithm.Do(lCloud, aOrthophotoType);
            }
            catch (Exception)
            {
                lValidProjection = false;
            }

            lCloud.Dispose();

            WrittenFiles lCreatedFiles = null;
            if (lValidProjection)
            {
                lCreatedFiles = lOrthophotoAlgorithm.WriteAs(aDirectoryName, aName, aImageFormat);
            }

            if (!lValidProjection || lCreatedFiles == null)
            {
                string lMessageText = StrongTypedStringTable.Orthophoto_AlgorithmFailed;
                string lMessageCaption = StrongTypedStringTable.Orthophoto_Failed;

                VceMessageBox.Show(lMessageText, lMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            aCreatedFileName = lCreatedFiles.Image;
            return true;
        }

        /// <summary>
        /// Gets the license codes required for executing this command.
        /// Instances of this command with a license code array of null or zero length can execute for anyone.
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get { return new Brimeto.Vce.License.Feature[] { License.Feature.Orthophoto }; }
        }
    }
}
