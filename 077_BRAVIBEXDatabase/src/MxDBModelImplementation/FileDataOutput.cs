/*
 * Immutable ICaptureFile pairing a capture file type with a dictionary from string keys to run
 * arrays; the constructor stores the given dictionary itself, not a copy.
 */
using System.Collections.Generic;
using MXDBInterface;

namespace BRAVIBEX.Database.MxDBModelImplementation
{
    public class FileDataOutput : ICaptureFile
    {
        public Dictionary<string, IRun[]> FilePath { get; }

        public CaptureFileType FileType { get; }

        public FileDataOutput(CaptureFileType fileType, Dictionary<string, IRun[]> filePaths)
        {
            FileType = fileType;
            FilePath = filePaths;
        }
    }
}
