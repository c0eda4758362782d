/*
 * Reads and writes the map background directories and the mosaic leaf name as three strings
 * followed by one Int32.
 */
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerMapBackground
    {
        public MapBackgroundModel ReadMapBackground(PdnBinaryReader readStream)
        {
            var mapBackground = new MapBackgroundModel();
            mapBackground.BackgroundMapDir = readStream.ReadString();
            mapBackground.BackgroundDMapDir = readStream.ReadString();
            mapBackground.MosaicLeafName = readStream.ReadString();
            // The trailing Int32 is read and discarded only to move past it. WriteMapBackground
            // always writes 0 in that position.
            readStream.ReadInt32();
            return mapBackground;
        }

        public void WriteMapBackground(PdnBinaryWriter writeStream , MapBackgroundModel mapBackground)
        {
            if (mapBackground == null)
            {
                // A null model is replaced with a new one, so all four fields are still written
                // and the stream layout holds.
                mapBackground = new MapBackgroundModel();
            }
            writeStream.Write(mapBackground.BackgroundMapDir);
            writeStream.Write(mapBackground.BackgroundDMapDir);
            writeStream.Write(mapBackground.MosaicLeafName);
            writeStream.Write(0);
        }
    }
}
