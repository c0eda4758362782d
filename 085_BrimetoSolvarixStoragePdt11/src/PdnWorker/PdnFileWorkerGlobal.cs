using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerGlobal
    {
        /// <summary>
        /// ReadGlobalList - Read list of strings from pdn.
        /// </summary>
        /// <param name="readStream">Read-stream on pdn file.</param>
        /// <returns>List of global settings.</returns>
        public List<string> ReadGlobalList(PdnBinaryReader readStream)
        {
            // The global settings section is a single string list, with no count of its own beyond
            // what ReadStringValueList reads.
            return readStream.ReadStringValueList();
        }

        /// <summary>
        /// WriteGlobalList - Write list of global settings to pdn.
        /// </summary>
        /// <param name="writeStream">Write stream on pdn file.</param>
        /// <param name="globalList">List of global settings.</param>
        public void WriteGlobalList(PdnBinaryWriter writeStream, List<string> globalList)
        {
            // The list is passed as it is, so what happens with a null list depends on
            // PdnBinaryWriter.
            writeStream.Write(globalList);
        }
    }
}
