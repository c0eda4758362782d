using System.Collections.Generic;
using BRAVIBEX.Database.Helpers;
using BRAVIBEX.Database.MxDB.Tables;
using MXDBInterface;

namespace BRAVIBEX.Database.MxDBModelImplementation.Ladybug
{
    /// <summary>
    /// Represents ladybug pgr file
    /// </summary>
    public class LadybugPrgFileFileOutput : ICaptureFile
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="filePaths">PRG file path to tell where 
        /// the file is.  Key is the PRG path, value are runs that PRG file is related.</param>
        public LadybugPrgFileFileOutput(Dictionary<string, IRun[]> filePaths)
        {
            // Each key is a full PRG path built from the database folder; values are the runs
            // matching that file's run id.
            FilePath = filePaths;
        }

        /// <summary>
        /// <see cref="ICaptureFile.FileType"/> (see base)
        /// <see cref="CaptureFileType.LadybugData6"/>
        /// </summary>
        public CaptureFileType FileType => CaptureFileType.LadybugData6;

        /// <summary>
        /// A reference to a PRG path
        /// </summary>
        public Dictionary<string, IRun[]> FilePath { get; private set; }

        /// <summary>
        /// Version number
        /// </summary>
        public int Version => 1;
        /// <summary>
        /// Never assigned, so Runs stays null; runs are reached through FilePath.
        /// </summary>
        public IEnumerable<IRun> Runs { get; private set; }
    }
}
