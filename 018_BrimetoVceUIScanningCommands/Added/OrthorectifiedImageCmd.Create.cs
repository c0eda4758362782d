// The other half of the partial OrthorectifiedImageCmd: making the image its command and panel ask for. The input is
// checked as the command's own check says; the image rectification engine projects the station's images onto the area;
// the image is written to the folder and imported into the project.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Extensions.Logging;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.ParallelComputer;
using Brimeto.Vce.UI.BaseCommands.Import;
using Brimeto.Vce.UI.Controls;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using Size = System.Drawing.Size;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public partial class OrthorectifiedImageCmd
    {
        /// <summary>
        /// Makes the orthorectified image of the station's images over the area (four corners in the station's space), writes
        /// it as FOLDER/NAME.EXT and imports it. False where the input is not valid or no image could be made.
        /// </summary>
        public static bool CreateAndImportOrthorectifiedImage(ILoggerFactory loggerFactory, RDImageStation imageStation, Point3D[] clippingRegion, Size outputImageSize, string outputFolder, string imageName, ImageFormat imageFormat, Color backgroundColor)
        {
            if (!OrthorectifyInputIsValid(imageStation, clippingRegion, outputImageSize, outputFolder, imageName, imageFormat))
            {
                return false;
            }

            ILogger logger = loggerFactory?.CreateLogger<OrthorectifiedImageCmd>();
            IImageRectifyEngine engine = new DefaultImageRectifyEngineFactory().CreateEngine(new ImageRectifySetting());
            try
            {
                if (!engine.CanOrthoRectifyImages())
                {
                    VceMessageBox.ShowError(StrongTypedStringTable.OrthorectifiedImageCmdUI_OnLoad_Orthorectification_is_not_supported);
                    return false;
                }

                string fileName = Path.Combine(outputFolder, imageName + GetImageFormatFileExtension(imageFormat).Split(';')[0]);
                using (Bitmap image = engine.OrthoRectify(imageStation, clippingRegion, outputImageSize, backgroundColor))
                {
                    if (image == null)
                    {
                        VceMessageBox.ShowError(StrongTypedStringTable.OrthorectifiedImageCmdUI_DoAction_Cannot_create_image);
                        return false;
                    }

                    Directory.CreateDirectory(outputFolder);
                    image.Save(fileName, imageFormat);
                }

                return Vce.Core.Server.TheServer.ResolveService<IImportService>().ImportFiles(fileName, false, true, true);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is System.Runtime.InteropServices.ExternalException || e is NotSupportedException)
            {
                logger?.LogError(e, "Orthorectified image not made");
                VceMessageBox.ShowError(StrongTypedStringTable.OrthorectifiedImageCmdUI_DoAction_Error);
                return false;
            }
            finally
            {
                (engine as IDisposable)?.Dispose();
            }
        }
    }
}
