// Stand-in for Brimeto.Vce.Data.RawData.RDImageStation of the host application's SDK: a station of a scanner or imaging instrument (scan and photo stations derive from it), with only the members the parts call.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.RawData
{
    public class RDImageStation : RDStation
    {
        public RDImageStation(uint serialNumber) : base(serialNumber) { }

        /// <summary>The images taken from this station.</summary>
        public List<RDStation> Images { get; } = new List<RDStation>();
    

        /// <summary>Whether the station holds images.</summary>
        public bool ImagesDefined => Images.Count > 0;

        /// <summary>The point cloud scans the station made.</summary>
        public List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> Scans { get; } = new List<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>();

        /// <summary>Whether the station is used or was rejected.</summary>
        public Brimeto.Vce.Interfaces.RawData.RawDataStatus Status { get; set; }

        /// <summary>The station's record type, as the instrument's file names it.</summary>
        public string TypeID { get; set; } = string.Empty;

        /// <summary>Where the instrument stood.</summary>
        public Brimeto.Vce.Geometry.Vector3D Position { get; set; } = new Brimeto.Vce.Geometry.Vector3D(double.NaN, double.NaN, double.NaN);

        /// <summary>Whether the earth's curvature and the refraction are corrected for.</summary>
        public bool ApplyCurvature { get; set; } = true;
        public bool ApplyRefraction { get; set; } = true;

        /// <summary>The files (pictures, ...) taken at the station.</summary>
        public List<RDRelatedFile> RelatedFiles { get; } = new List<RDRelatedFile>();

        /// <summary>Relates a file to the station (a picture becomes one of its images, taken from it).</summary>
        public void AddRelatedFile(RDRelatedFile file)
        {
            RelatedFiles.Add(file);
            if (file is RDReferencedImage image)
            {
                image.Station = this;
                Images.Add(image);
            }
        }

        /// <summary>How the station is turned (the rotations about X, Y, Z it was set to).</summary>
        public Brimeto.Vce.Geometry.BiVector3D Orientation => SetupOrientation;

        /// <summary>The raw data block that holds the station.</summary>
        public RawDataBlock RawDataBlock => GetSite() as RawDataBlock;

        /// <summary>The refraction coefficient, the import the station came with and the atmospheric correction of its distances (ppm).</summary>
        public double RefractionCoefficient { get; set; }
        public uint ImportID { get; set; }
        public double SlopeDistanceAthmospericPPMCorrection { get; set; }

        /// <summary>The notes recorded at the station (null while there are none).</summary>
        public RDNote Note { get; private set; }

        /// <summary>Adds notes to the station.</summary>
        public void AddNote(params string[] notes)
        {
            if (Note == null)
                Note = new RDNote(0);
            Note.Notes.AddRange(notes);
        }

        /// <summary>Where the instrument turned about (undefined where not known).</summary>
        public Brimeto.Vce.Geometry.Point3D PivotPosition { get; set; } = Brimeto.Vce.Geometry.Point3D.Undefined;

        /// <summary>Has the station's images placed again by their cameras (their graphics are made again).</summary>
        public void ComputeImageProjections()
        {
            foreach (var image in System.Linq.Enumerable.OfType<RDReferencedImage>(Images))
                image.UpdateImageGraphic();
        }
    }
}
