// Stand-in for Brimeto.Vce.Alignment.CrackModel.OrthoReferencedImage of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.Alignment.CrackModel
{
    /// <summary>An ortho-rectified image placed in the project.</summary>
    public class OrthoReferencedImage : RDReferencedImage, Brimeto.Vce.Interfaces.Export.I3rdPartyExportSupport
    {
        public OrthoReferencedImage(uint serialNumber) : base(serialNumber) { }

        public FileProperties FileProperties { get; } = new FileProperties();

        /// <summary>The image file's name inside the project folder.</summary>
        public string Filename { get; set; }

        public bool Visible { get; set; } = true;

        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }

        /// <summary>The image's corners on the grid.</summary>
        public Brimeto.Vce.Geometry.Point3D UpperLeftGrid { get; set; }
        public Brimeto.Vce.Geometry.Point3D UpperRightGrid { get; set; }
        public Brimeto.Vce.Geometry.Point3D LowerLeftGrid { get; set; }
        public Brimeto.Vce.Geometry.Point3D LowerRightGrid { get; set; }

        /// <summary>The folder, relative to the project, that holds the camera calibration files of the image.</summary>
        public string CalibrationFolder { get; private set; }

        public void InitializeCalibrationFiles(string calibrationFolder) => CalibrationFolder = calibrationFolder;

        /// <summary>The calibration folder as the property grid shows it (empty when the image has none).</summary>
        public string CalibrationFolderPath => CalibrationFolder;
    }
}
