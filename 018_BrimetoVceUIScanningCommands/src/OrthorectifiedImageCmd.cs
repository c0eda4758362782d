/*
 * Provides a toolbar command that builds an orthorectified image from an image station and a
 * four-corner region in the current project. Execute has two paths. When it gets exactly seven
 * parameters of the expected types, it resolves the station id through the project's concordance
 * and runs the creation directly. Otherwise it builds and shows the interactive command UI. The
 * static helpers check that the inputs can produce an image and derive a file extension for an
 * output format from the installed GDI+ encoders.
 */
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using Size = System.Drawing.Size;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Command that allows to create an orthorectified image from image station file and defined region.
    /// </summary>
    [Command]
    [Guid("75b0d9b5-2c29-4b71-9cdc-83294af31129")]
    public partial class OrthorectifiedImageCmd : CommandBase, ILicense, ICommandIconExtension
    {
        /// <summary>
        /// Assigned only on the interactive path of Execute, so CommandUI returns null until that
        /// path has run.
        /// </summary>
        private CommandUI _commandUI;
        private ILoggerFactory _loggerFactory;

        private const int HandlerSuccess = unchecked((int)0x20000000);

        /// <summary>
        /// Resolves to null when there is no office instance or no current project.
        /// </summary>
        private static Project CurrentVceProject
        {
            get
            {
                BrimetoOffice office = BrimetoOffice.TheOffice;
                if (office == null)
                {
                    return null;
                }
                UIProject project = office.CurrentProject;
                return project?.VceCoreProject;
            }
        }

        /// <summary>
        /// Gets the command UI.
        /// </summary>
        public override System.Windows.Forms.ContainerControl CommandUI
        {
            get { return _commandUI; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OrthorectifiedImageCmd"/> class.
        /// </summary>
        public OrthorectifiedImageCmd(ILoggerFactory loggerFactory)
        {
            // The same logger factory is handed to both the direct creation path and the command
            // UI.
            _loggerFactory = loggerFactory ?? throw new ArgumentNullException(nameof(_loggerFactory));
        }

        /// <summary>
        /// Gets the tool key.
        /// </summary>
        public override string Key
        {
            get { return "b99527f9-a0f9-46a2-93df-658f0793d1b8"; }
        }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        public override string Caption
        {
            get { return StrongTypedStringTable.OrthorectifiedImageCmd_Caption; }
        }

        /// <summary>
        /// Gets the category for the command.
        /// </summary>
        public override string Category
        {
            get { return ToolCategoryStrings.Tools; }
        }

        /// <summary>
        /// Gets the name of the command to be used in macros.
        /// </summary>
        public override string CommandName
        {
            get { return StrongTypedStringTable.OrthorectifiedImageCmd_CommandName; }
        }

        /// <summary>
        /// Gets a small icon to be used for display by the command.
        /// </summary>
        /// <value>
        /// The small icon.
        /// </value>
        public override IRasterBitmap ImageSmall
        {
            // Looked up on every access, so a change of the office's icon set takes effect without
            // recreating the command.
            get { return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small); }
        }

        /// <summary>
        /// Gets the help topic.
        /// </summary>
        public override string HelpTopic
        {
            get { return "76708512-3101-4807-90A0-B3AA1E45B784"; }
        }

        /// <summary>
        /// Updates the tool.
        /// Enable it if project is valid.
        /// </summary>
        /// <param name="tool">The tool.</param>
        /// <param name="currentProject">The current project.</param>
        public override void UpdateTool(ToolBase tool, UIProject currentProject)
        {
            // The command is enabled whenever a project is open.
            Tool.SharedProps.Enabled = currentProject != null;
        }

        /// <summary>
        /// Gets the license codes for command.
        /// </summary>
        /// <value>
        /// The license codes.
        /// </value>
        public override Feature[] LicenseCodes
        {
            get
            {
                return new[] { Feature.FE_OrthoImage };
            }
        }

        /// <summary>
        /// Excecutes the command.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public override void Execute(params object[] parameters)
        {
            // Every type test must pass in this order. A null array, a different count or any
            // mismatched type falls through to the interactive UI.
            if (parameters != null
                && parameters.Length == 7
                && parameters[0] is uint
                && parameters[1] is Point3D[]
                && parameters[2] is Size
                && parameters[3] is string
                && parameters[4] is string
                && parameters[5] is ImageFormat
                && parameters[6] is Color)
            {
                CreateAndImportOrthorectifiedImage(
                    _loggerFactory,
                    CurrentVceProject.Concordance.Lookup((uint)parameters[0]) as RDImageStation,
                    (Point3D[])parameters[1],
                    (Size)parameters[2],
                    (string)parameters[3],
                    (string)parameters[4],
                    (ImageFormat)parameters[5],
                    (Color)parameters[6]);

                // Returning here keeps the interactive UI from opening after a direct run.
                return;
            }

            _commandUI = new OrthorectifiedImageCmdUI(_loggerFactory, this);
            ShowCommand();
        }

        /// <summary>
        /// Stops at the first failing check. Only the size check tells the user why, through a
        /// message box.
        /// </summary>
        private static bool OrthorectifyInputIsValid(RDImageStation imagestation, IReadOnlyList<Point3D> clippingRegion, Size outputImageSize, string projectPathWithoutExtensions, string imageName, ImageFormat imageFormat)
        {
            if (imagestation == null)
            {
                return false;
            }
            if (!imagestation.Images.Any())
            {
                return false;
            }
            if (clippingRegion == null || clippingRegion.Count != 4)
            {
                return false;
            }
            // The four corners must define a valid plane, whose normal then gives the sign of the
            // corner angles.
            var plane = Plane3D.Construct(clippingRegion);
            if (!plane.IsValid)
            {
                return false;
            }
            // For each i, the angle is taken between edge i to i+1 and edge i+1 to i+2, and the
            // modulo wraps around. For example, i = 3 compares edge 3 to 0 with edge 0 to 1.
            for (int i = 0; i < clippingRegion.Count; i++)
            {
                // The region is rejected when the absolute signed angle exceeds 90 by more than 1.
                if (Math.Abs(Vector3D.AngleBetweenSigned(new Vector3D(clippingRegion[i], clippingRegion[(i + 1) % clippingRegion.Count]), new Vector3D(clippingRegion[(i + 1) % clippingRegion.Count], clippingRegion[(i + 2) % clippingRegion.Count]), plane.normal)) - 90 > 1)
                {
                    return false;
                }
            }

            // Either dimension being zero or negative rejects the size.
            switch (outputImageSize)
            {
                case { Width: <= 0 }:
                case { Height: <= 0 }:
                    return false;
            }

            // The limit works out to 715,826,517 pixels. For example, 30000 x 30000 = 900,000,000
            // is rejected with an error message.
            if (outputImageSize.Width * outputImageSize.Height > (int.MaxValue - 4096) / 3)
            {
                VceMessageBox.ShowError(StrongTypedStringTable.OrthorecifiedImageCmdUI_Size_Error);
                return false;
            }

            if (string.IsNullOrEmpty(imageName))
            {
                return false;
            }

            if (string.IsNullOrEmpty(projectPathWithoutExtensions))
            {
                return false;
            }

            if (imageFormat == null)
            {
                return false;
            }

            // Formats outside these four, such as Gif, fail validation.
            var supportedFormats = new[] { ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff };
            return !supportedFormats.Contains(imageFormat) ? false : true;

        }

        /// <summary>
        /// Takes the first pattern of the matching encoder's FilenameExtension list, so an entry
        /// like "*.BMP;*.DIB" yields "*.BMP". With the defaults this becomes ".bmp". If no encoder
        /// matches, the result is an empty string.
        /// </summary>
        public static string GetImageFormatFileExtension(ImageFormat imageFormat, bool star = false, bool dot = true, bool upperCase = false)
        {
            var codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(x => x.FormatID == imageFormat.Guid);
            string name = codec?.FilenameExtension.Split(';')[0] ?? string.Empty;

            // The star is trimmed before the dot. This means that with star true and dot false,
            // the leading "*" stays and shields the dot, so "*.bmp" comes back unchanged.
            if (!star)
            {
                name = name.TrimStart('*');
            }

            if (!dot)
            {
                name = name.TrimStart('.');
            }

            // Invariant casing keeps the result independent of the current culture.
            if (!upperCase)
            {
                return name.ToLowerInvariant();
            }

            return name.ToUpperInvariant();
        }
    }
}
