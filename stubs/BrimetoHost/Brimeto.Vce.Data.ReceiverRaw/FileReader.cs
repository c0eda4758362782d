// Stand-in for Brimeto.Vce.Data.ReceiverRaw.FileReader of the host application's SDK (the receiver raw-data decoder):
// a plain stand-in. It adds the file's GNSS raw data block to the project; it decodes no GNSS observations.
using System;
using Brimeto.Vce.Data.GNSSData;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.ReceiverRaw
{
    public class FileReader : IDisposable
    {
        private readonly string fileName;
        private readonly IProject project;
        private readonly Action<int> progress;

        public FileReader(string fileName, IProject project, Action<int> progress, RRDImportSettings settings)
        {
            if (!System.IO.File.Exists(fileName))
                throw new System.IO.FileNotFoundException(fileName);
            this.fileName = fileName;
            this.project = project;
            this.progress = progress;
            Settings = settings;
        }

        public RRDImportSettings Settings { get; }

        /// <summary>Adds the file's raw data block to the project's raw data container.</summary>
        public GNSSRawDataBlock Read()
        {
            var block = (GNSSRawDataBlock)RawDataContainer.ProvideRawDataContainer(project).Add(typeof(GNSSRawDataBlock));
            block.FileProperties.FullName = fileName;
            progress?.Invoke(100);
            return block;
        }

        public void Dispose() { }
    }
}
