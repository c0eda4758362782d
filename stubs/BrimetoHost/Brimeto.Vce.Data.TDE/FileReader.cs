// Stand-in for Brimeto.Vce.Data.TDE.FileReader of the host application's SDK (the reader of the host's text data exchange records): a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.Data.TDE
{
    /// <summary>Takes record lines section by section into a raw data block; each block keeps the records read into it.</summary>
    public class FileReader
    {
        private static readonly ConditionalWeakTable<RawDataBlock, TdeBlockRecords> blocks = new ConditionalWeakTable<RawDataBlock, TdeBlockRecords>();

        public FileReader(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Project = project;
        }

        public Brimeto.Vce.Interfaces.Client.IProject Project { get; }

        /// <summary>The import log the reader reports to.</summary>
        public ImportInformation ImportInformation { get; set; }

        /// <summary>Reads one record line of a section into the block; an empty line is no record.</summary>
        public void Read(string line, RawDataBlock block, string sectionName)
        {
            if (string.IsNullOrEmpty(line) || block == null)
                return;
            RecordsOf(block).Records.Add(new TdeRecord(sectionName, line));
        }

        /// <summary>Ends a section: its records are complete in the block.</summary>
        public void FinalizeSection(string sectionName, RawDataBlock block)
        {
            if (block != null)
                RecordsOf(block).FinalizedSections.Add(sectionName);
        }

        /// <summary>The records read into a block, and the sections finalized in it.</summary>
        public static TdeBlockRecords RecordsOf(RawDataBlock block) => blocks.GetValue(block, b => new TdeBlockRecords());
    }
}
