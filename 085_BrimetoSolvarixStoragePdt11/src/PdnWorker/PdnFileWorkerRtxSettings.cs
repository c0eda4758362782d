/*
 * The RTX settings value is a bare Int16 that is read and written as-is, with no conversion or
 * validation.
 */
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerRtxSettings
    {
        public short ReadRtxSettings(PdnBinaryReader readStream)
        {
            return readStream.ReadInt16();
        }

        public void WriteRtxSettings(PdnBinaryWriter writeStream,
            short rtxSettings)
        {
            writeStream.Write(rtxSettings);
        }
    }
}
