/*
 * Reads and writes an RTCM online-transformation setting as a file-name string followed by a
 * boolean. Read and write use the same order, and a null model is written with default values.
 */
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerRtcmOnlineTransformation
    {
        public RtcmOnlineTransformationModel ReadRtcmOnlineTransformation(PdnBinaryReader readStream)
        {
            // Object initializers assign in source order, so FileName is read before the boolean,
            // matching the write order below.
            return new RtcmOnlineTransformationModel()
            {
                FileName = readStream.ReadString(),
                UseRtcmOnlineTransformation = readStream.ReadBoolean()
            };
        }

        public void WriteRtcmOnlineTransformation(PdnBinaryWriter writeStream,
            RtcmOnlineTransformationModel rtcmOnlineTransformation)
        {
            // Null is written as a default model so the two fields are still present for the
            // reader.
            if (rtcmOnlineTransformation == null)
            {
                rtcmOnlineTransformation = new RtcmOnlineTransformationModel();
            }
            writeStream.Write(rtcmOnlineTransformation.FileName);
            writeStream.Write(rtcmOnlineTransformation.UseRtcmOnlineTransformation);
        }
    }
}
