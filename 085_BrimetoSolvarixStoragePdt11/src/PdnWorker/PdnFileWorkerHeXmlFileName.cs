/*
 * Reads and writes the HeXml file name as a single string field in the PDN binary stream.
 */
namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerHeXmlFileName
    {
        public string ReadHeXmlFileName(PdnBinaryReader readStream)
        {
           return readStream.ReadString();
        }

        public void WriteHeXmlFileName(PdnBinaryWriter writeStream , string heXmlFileName)
        {
            writeStream.Write(heXmlFileName);
        }
    }
}
