/*
 * Wraps the clip path-to-runs dictionary as a capture file of fixed ObliqueCamera type and version
 * 1.
 */
using System.Collections.Generic;
using MXDBInterface;

namespace BRAVIBEX.Database.MxDBModelImplementation.ObliqueCamera
{
    public class ObliqueCameraOutput : ICaptureFile
    {
        public ObliqueCameraOutput(Dictionary<string, IRun[]> filePaths)
        {
            // Keeps the caller's dictionary reference rather than a copy.
            this.FilePath = filePaths;
        }
        public CaptureFileType FileType => CaptureFileType.ObliqueCamera;

        public Dictionary<string, IRun[]> FilePath { get; private set; }

        public int Version => 1;
        public IEnumerable<IRun> Runs { get; private set; }
    }
}
