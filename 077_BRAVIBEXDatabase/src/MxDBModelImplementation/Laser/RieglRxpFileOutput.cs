using System.Collections.Generic;
using BRAVIBEX.Database.Helpers;
using BRAVIBEX.Database.MxDB.Tables;
using MXDBInterface;

namespace BRAVIBEX.Database.MxDBModelImplementation.Laser
{
    /// <summary>
    /// Represent a RXP file (cal.rxp, mon.rxp and mm.rxp files are also RXP)
    /// </summary>
    public class RieglRxpFileOutput : ICaptureFile
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="filePaths">files that link to this run</param>

        public RieglRxpFileOutput(Dictionary<string, IRun[]> filePaths)
        {
            // The dictionary is kept by reference, so later changes by the caller show through
            // FilePath.
            FilePath = filePaths;
        }

        /// <summary>
        /// <see cref="ICaptureFile.FileType"/> (see base)
        /// <see cref="CaptureFileType.RieglRxp"/>
        /// </summary>
        public CaptureFileType FileType => CaptureFileType.RieglRxp;

        /// <summary>
        /// A reference to a device output file
        /// </summary>
        public Dictionary<string, IRun[]> FilePath { get; private set; }

        /// <summary>
        /// Version number
        /// </summary>
        public int Version => 1;
        /// <summary>
        /// Never assigned in this class, so Runs stays null; the run lists live in the FilePath
        /// values instead.
        /// </summary>
        public System.Collections.Generic.IEnumerable<IRun> Runs { get; private set; }
    }
}
