using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Model.Dimension;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Reads and writes dimension records as a count followed by the records themselves.
    /// </summary>
    public class PdnFileWorkerDimension
    {
        /// <summary>
        /// ReadDimensionModelList - Read dimension-model-list from pdn.
        /// </summary>
        /// <param name="readStream">Read-stream on pdn file.</param>
        /// <returns>List of dimension-model.</returns>
        public List<DimensionModel> ReadDimensionModelList(PdnBinaryReader readStream)
        {
            var result = new List<DimensionModel>();

            var count = readStream.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                var model = ReadDimensionModel(readStream);
                result.Add(model);
            }

            return result;
        }

        /// <summary>
        /// WriteDimensionModelList - Write dimension-model-list to pdn.
        /// </summary>
        /// <param name="writeStream">Write-stream on pdn file.</param>
        /// <param name="dimensionModels">Dimension-model-list.</param>
        public void WriteDimensionModelList(PdnBinaryWriter writeStream, List<DimensionModel> dimensionModels)
        {
            if (dimensionModels == null)
            {
                // A null list is written as an empty section so a later read finds a count of
                // zero.
                writeStream.Write(0);
                return;
            }

            writeStream.Write(dimensionModels.Count);
            foreach (var dimensionModel in dimensionModels)
            {
                WriteDimensionModel(writeStream, dimensionModel);
            }
        }

        /// <summary>
        /// ReadDimensionModel - Reading dimension model from pdn.
        /// </summary>
        /// <param name="readStream">Read-stream on profile.pdn file.</param>
        /// <returns>Instance of dimension model.</returns>
        private DimensionModel ReadDimensionModel(PdnBinaryReader readStream)
        {
            // The order of the initializer is the field order on disk, and it must match
            // WriteDimensionModel exactly.
            var model = new DimensionModel
            {
                DimensionsType = (Brimeto.Solvarix.Storage.Core.Types.DimensionsType)readStream.ReadInt32(),
                Value1 = readStream.ReadDouble(),
                Value2 = readStream.ReadDouble(),
                Sd1 = readStream.ReadDouble(),
                Sd2 = readStream.ReadDouble(),
                Nodes = readStream.ReadIntValueList(),
                Version = readStream.ReadInt16(),
                Flags = readStream.ReadInt32(),
                Special = readStream.ReadStringValueList(),
            };

            return model;
        }

        /// <summary>
        /// WriteDimensionModel - Write dimension model to pdn.
        /// </summary>
        /// <param name="writeStream">Write stream on pdn file.</param>
        /// <param name="dimensionModel">A dimensions model to be written.</param>
        private void WriteDimensionModel(PdnBinaryWriter writeStream, DimensionModel dimensionModel)
        {
            // The write order mirrors ReadDimensionModel, and the Version field is 16 bits wide,
            // not 32.
            writeStream.Write((int)dimensionModel.DimensionsType);
            writeStream.Write(dimensionModel.Value1);
            writeStream.Write(dimensionModel.Value2);
            writeStream.Write(dimensionModel.Sd1);
            writeStream.Write(dimensionModel.Sd2);
            writeStream.Write(dimensionModel.Nodes);
            writeStream.Write(dimensionModel.Version);
            writeStream.Write(dimensionModel.Flags);
            writeStream.Write(dimensionModel.Special);
        }
    }
}
