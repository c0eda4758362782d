/*
 * Reads and writes the WMS settings record of a PDN stream as a fixed sequence of strings, a
 * brightness single, a visibility flag and a bounding box. The reader normalises two values that
 * the writer stores as given, trimming the colour configuration and defaulting an empty format, so
 * a written record can read back slightly different.
 */
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Wms;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Class to deal with the wms section in the PDN file
    /// </summary>
    public class PdnFileWorkerWms
    {
        #region operation

        /// <summary>
        /// Read WmsModel from pdn
        /// </summary>
        /// <param name="readStream">Read stream</param>
        /// <returns>Wms model</returns>
        public WmsModel ReadWmsModel(PdnBinaryReader readStream)
        {
            var wmsModel = new WmsModel();
            // Members are read in the exact order WriteWmsModel writes them, since the record has
            // no field markers.
            wmsModel.Source = readStream.ReadString();
            wmsModel.Layer = readStream.ReadString();
            wmsModel.Crs = readStream.ReadString();
            wmsModel.Brightness = readStream.ReadSingle();
            wmsModel.Visible = readStream.ReadBoolean();
            wmsModel.Format = readStream.ReadString();
            wmsModel.Exception = readStream.ReadString();
            wmsModel.Style = readStream.ReadString();
            wmsModel.Version = readStream.ReadString();
            wmsModel.Box = readStream.ReadRectangleBox();
            // Trimmed on read only, so surrounding whitespace written by WriteWmsModel is dropped
            // the next time the record is read.
            wmsModel.ColorConfiguration = readStream.ReadString().Trim();

            // A null or empty format becomes "image/png", so the model never reports an empty
            // format after reading.
            if (string.IsNullOrEmpty(wmsModel.Format))
            {
                wmsModel.Format = "image/png";
            }

            return wmsModel;
        }

        /// <summary>
        /// Write WmsModel into pdn
        /// </summary>
        /// <param name="writeStream">Write stream</param>
        /// <param name="wmsModel">Wms model</param>
        public void WriteWmsModel(PdnBinaryWriter writeStream, WmsModel wmsModel)
        {
            if (wmsModel == null)
            {
                // A null model is written as a default record, with the box created explicitly so
                // the rectangle writer gets an instance; the other properties stay at their
                // defaults.
                wmsModel = new WmsModel
                {
                    Box = new RectangleBoxModel()
                };
            }

            writeStream.Write(wmsModel.Source);
            writeStream.Write(wmsModel.Layer);
            writeStream.Write(wmsModel.Crs);
            writeStream.Write(wmsModel.Brightness);
            writeStream.Write(wmsModel.Visible);
            writeStream.Write(wmsModel.Format);
            writeStream.Write(wmsModel.Exception);
            writeStream.Write(wmsModel.Style);
            writeStream.Write(wmsModel.Version);
            writeStream.Write(wmsModel.Box);
            writeStream.Write(wmsModel.ColorConfiguration);
        }

        #endregion
    }
}
