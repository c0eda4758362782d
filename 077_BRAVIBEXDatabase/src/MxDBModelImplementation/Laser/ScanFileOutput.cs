using System.Collections.Generic;
using MXDBInterface;

namespace BRAVIBEX.Database.MxDBModelImplementation.Laser
{
    /// <summary>
    /// Representing scans file database records.  For example, SCA, SCNX, RXP and PTX.
    /// There probably won't instantiate another class, for new raser file formats, they should derive from this class.
    /// </summary>
    public class ScanFileOutput : ICaptureFile
    {

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="filePaths">>files that link to this run</param>
        /// <param name="fileType">see <see cref="ICaptureFile.FileType"/> </param>

        public ScanFileOutput(Dictionary<string, IRun[]> filePaths, CaptureFileType fileType)
        {
            // Key is the file path and value the runs that file belongs to; the dictionary is
            // stored as given, not copied.
            FilePath = filePaths;
            // Unlike the fixed-type outputs, the file type is chosen by the caller, so one class
            // serves several scan formats.
            FileType = fileType;
        }

        /// <summary>
        /// <see cref="ICaptureFile.FileType"/> (see base)
        /// The file type passed to the constructor
        /// </summary>
        public CaptureFileType FileType { get; }

        /// <summary>
        /// A reference to a device output file
        /// </summary>
        public Dictionary<string, IRun[]> FilePath { get; }

        /// <summary>
        /// Version number
        /// </summary>
        public int Version => 1;
    }
}
