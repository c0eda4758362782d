/*
 * Reads and writes a list of typed binary blocks, each framed by a 64-bit length and a 32-bit type
 * code, followed by its payload. On reading, a 32-bit block count drives ReadBlockModel, which
 * dispatches on the type to one of four payload readers and skips any block it does not recognise.
 * On writing, the count 4 is emitted, then one block of each kind in a fixed order, with empty
 * defaults standing in for kinds the caller did not supply. Each writer reserves the 12 header
 * bytes with zeros, writes its payload, then calls WriteFinishBlock to patch in the real length,
 * so the output stream must allow seeking. Transformation payloads are handed to
 * PdnFileWorkerCalibration.
 */
using System;
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.Storage.Core.Model.Block;
using System.Linq;
using Brimeto.Solvarix.Storage.Core.Model.Calibration;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Holds no state; every method works only on the reader or writer passed in, so one instance
    /// can be reused for many files.
    /// </summary>
    public class PdnFileWorkerBlock
    {
        /// <summary>
        ///  Read block models
        /// </summary>
        /// <param name="readStream"></param>
        /// <returns></returns>
        public List<BaseBlockModel> ReadBlockModelList(PdnBinaryReader readStream)
        {
            var blockModelList = new List<BaseBlockModel>();
            // The count is a 32-bit integer at the current position; zero or a negative value
            // yields an empty list without reading further.
            var lenght = readStream.ReadInt32();
            for (var i = 0; i < lenght; i++)
            {
                var readBlockModel = ReadBlockModel(readStream);
                // Null means the block type was not recognised and its bytes were skipped, so the
                // result may hold fewer models than the stored count.
                if (readBlockModel != null)
                {
                    blockModelList.Add(readBlockModel);
                }
            }
            return blockModelList;
        }

        /// <summary>
        /// write block models
        /// </summary>
        /// <param name="writeStream"></param>
        /// <param name="blockModelLists"></param>
        public void WriteBlockModelList(PdnBinaryWriter writeStream, List<BaseBlockModel> blockModelLists)
        {
            // A null list still produces a complete set of four empty blocks rather than nothing.
            if (blockModelLists == null)
            {
                blockModelLists = new List<BaseBlockModel>();
            }
            // The count is fixed at 4 because exactly the four calls below each write one block,
            // in this order; adding or removing a call requires changing this value to match.
            writeStream.Write(4);
            // Only the first model of each kind is written; further models of the same kind are
            // dropped. A missing kind arrives as null and is replaced by a default inside its
            // writer.
            WriteSectionViewListBlockModel(writeStream, blockModelLists.FirstOrDefault(b => b is SectionViewListBlockModel) as SectionViewListBlockModel);
            WriteNewDtmSetBlockModel(writeStream, blockModelLists.FirstOrDefault(b => b is NewDtmSetBlockModel) as NewDtmSetBlockModel);
            WriteTransformationBlockModel(writeStream, blockModelLists.FirstOrDefault(b => b is TransformationBlockModel) as TransformationBlockModel);
            WriteGisFieldSelectionMk1BlockModel(writeStream, blockModelLists.FirstOrDefault(b => b is GisFieldSelectionMk1BlockModel) as GisFieldSelectionMk1BlockModel);
        }

        private BaseBlockModel ReadBlockModel(PdnBinaryReader readStream)
        {
            // The length counts the whole block, including this 8-byte field and the 4-byte type.
            // Known types ignore it and read their payload field by field, so a payload reader
            // that consumes a different number of bytes than was written misaligns every following
            // block.
            var lenght = readStream.ReadInt64();
            var blockType = (BlockType)readStream.ReadInt32();
            BaseBlockModel blockModel = null;
            // Any type not listed here leaves blockModel null and falls through to the skip below.
            switch (blockType)
            {
                case BlockType.SectionViews:
                    blockModel = ReadSectionViewListBlockModel(readStream);
                    break;
                case BlockType.NewDtms:
                    blockModel = ReadNewDtmSetBlockModel(readStream);
                    break;
                case BlockType.Transformation:
                    blockModel = ReadTransformationBlockModel(readStream);
                    break;
                case BlockType.GisFieldSelectionMk1:
                    blockModel = ReadGisFieldSelectionMk1BlockModel(readStream);
                    break;
            }
            if (blockModel != null)
            {
                return blockModel;
            }
            // Only blocks with no recognised type reach this point. Their bytes are skipped using
            // the stored length less the 12 header bytes already read, and null tells the caller
            // to leave them out.
            readStream.DropBytes(lenght - 12);
            return null;
        }

        /// <summary>
        ///  Read section view block
        /// </summary>
        /// <param name="readStream"></param>
        /// <returns></returns>
        private SectionViewListBlockModel ReadSectionViewListBlockModel(PdnBinaryReader readStream)
        {
            // The list is created up front so that a block with a zero count still yields an
            // empty, non-null list.
            var sectionViewListBlock = new SectionViewListBlockModel
            {
                SectionViewBlocks = new List<SectionViewBlockModel>()
            };
            var sectionViewBlockCount = readStream.ReadInt32();
            for (var i = 0; i < sectionViewBlockCount; i++)
            {
                var sectionViewBlockModel = ReadSectionViewBlockModel(readStream);
                sectionViewListBlock.SectionViewBlocks.Add(sectionViewBlockModel);
            }
            return sectionViewListBlock;
        }

        /// <summary>
        /// write section view list model
        /// </summary>
        /// <param name="writeStream"></param>
        /// <param name="sectionViewListBlockModel"></param>
        private void WriteSectionViewListBlockModel(PdnBinaryWriter writeStream, SectionViewListBlockModel sectionViewListBlockModel)
        {
            // Null inputs become empty defaults so the block is always emitted; a null
            // SectionViewBlocks list is replaced on the caller's own object.
            if (sectionViewListBlockModel == null)
            {
                sectionViewListBlockModel = new SectionViewListBlockModel();
            }
            if (sectionViewListBlockModel.SectionViewBlocks == null)
            {
                sectionViewListBlockModel.SectionViewBlocks = new List<SectionViewBlockModel>();
            }
            // The placeholder length 0L and type code 0 form the 12-byte header; the length is
            // overwritten later by WriteFinishBlock.
            var startPosition = writeStream.Position;
            writeStream.Write(0L);
            writeStream.Write(0);
            var sectionViewBlockCount = sectionViewListBlockModel.SectionViewBlocks.Count;
            writeStream.Write(sectionViewBlockCount);
            foreach (var sectionViewBlockModel in sectionViewListBlockModel.SectionViewBlocks)
            {
                WriteSectionViewBlockModel(writeStream, sectionViewBlockModel);
            }
            var endPosition = writeStream.Position;
            WriteFinishBlock(writeStream, startPosition, endPosition);
        }

        /// <summary>
        /// Overwrites the placeholder at startPosition with the block's full size, then returns to
        /// endPosition so the next block is appended after this one. For example, a block started
        /// at offset 100 whose payload ends at 144 gets length 44: 12 header bytes plus 32 payload
        /// bytes, which ReadBlockModel would skip as 44 - 12 = 32.
        /// </summary>
        private void WriteFinishBlock(PdnBinaryWriter writeStream, long startPosition, long endPosition)
        {
            var lenght = endPosition - startPosition;
            writeStream.Position = startPosition;
            writeStream.Write(lenght);
            writeStream.Position = endPosition;
        }

        /// <summary>
        /// read section view model
        /// </summary>
        /// <param name="readStream"></param>
        /// <returns></returns>
        private SectionViewBlockModel ReadSectionViewBlockModel(PdnBinaryReader readStream)
        {
            // Fields are read in the exact order WriteSectionViewBlockModel writes them, so the
            // two methods must be changed together.
            var sectionViewBlockModel = new SectionViewBlockModel
            {
                Name = readStream.ReadString(),
                Coordinate1 = readStream.ReadCoordinateXyz(),
                Coordinate2 = readStream.ReadCoordinateXyz(),
                Bl = readStream.ReadDouble(),
                Vm = readStream.ReadDouble(),
                St = readStream.ReadDouble(),
                ANodes = readStream.ReadIntValueList()
            };
            return sectionViewBlockModel;
        }

        private void WriteSectionViewBlockModel(PdnBinaryWriter writeStream, SectionViewBlockModel sectionViewBlock)
        {
            writeStream.Write(sectionViewBlock.Name);
            writeStream.WriteCoordinateXyz(sectionViewBlock.Coordinate1);
            writeStream.WriteCoordinateXyz(sectionViewBlock.Coordinate2);
            writeStream.Write(sectionViewBlock.Bl);
            writeStream.Write(sectionViewBlock.Vm);
            writeStream.Write(sectionViewBlock.St);
            // ANodes goes through the writer's list overload; ReadIntValueList on the read side
            // must consume the same framing.
            writeStream.Write(sectionViewBlock.ANodes, false);
        }

        private NewDtmSetBlockModel ReadNewDtmSetBlockModel(PdnBinaryReader readStream)
        {
            var newDtmBlocket = new NewDtmSetBlockModel();
            // Here the 32-bit value is the number of DTMs in the set, which
            // WriteNewDtmSetBlockModel writes as the list count.
            var lenght = readStream.ReadInt32();
            // With no DTMs the writer also omits the set limits, so nothing more is read and
            // zeroed limits are built instead.
            if (lenght <= 0)
            {
                newDtmBlocket.NewDtmsList = new List<NewDtmBlockModel>();
                newDtmBlocket.Limits = new RectangleBoxModel()
                {
                    MaximumCoordinateModel = new CoordinateModel(),
                    MinimumCoordinateModel = new CoordinateModel()
                };
                return newDtmBlocket;
            }
            newDtmBlocket.Limits = readStream.ReadRectangleBox();
            newDtmBlocket.NewDtmsList = ReadNewDtmsBlockModelList(readStream, lenght);
            return newDtmBlocket;
        }

        private void WriteNewDtmSetBlockModel(PdnBinaryWriter writeStream, NewDtmSetBlockModel newDtmSetBlockModel)
        {
            if (newDtmSetBlockModel == null)
            {
                newDtmSetBlockModel = new NewDtmSetBlockModel();
            }
            if (newDtmSetBlockModel.NewDtmsList == null)
            {
                newDtmSetBlockModel.NewDtmsList = new List<NewDtmBlockModel>();
            }
            // These default limits only affect the in-memory model, because limits are written
            // only when the list is non-empty.
            if (newDtmSetBlockModel.Limits == null)
            {
                newDtmSetBlockModel.Limits = new RectangleBoxModel()
                {
                    MaximumCoordinateModel = new CoordinateModel(),
                    MinimumCoordinateModel = new CoordinateModel()
                };
            }
            var startPosition = writeStream.Position;
            writeStream.Write(0L);
            // Type code 1 marks the DTM set block.
            writeStream.Write(1);
            writeStream.Write(newDtmSetBlockModel.NewDtmsList.Count);
            // Leaving out the limits for an empty set mirrors the early return in
            // ReadNewDtmSetBlockModel; writing them would leave bytes that the reader never
            // consumes.
            if (newDtmSetBlockModel.NewDtmsList.Any())
            {
                writeStream.Write(newDtmSetBlockModel.Limits);
                WriteNewDtmSetBlockModelList(writeStream, newDtmSetBlockModel.NewDtmsList);
            }
            var endPosition = writeStream.Position;
            WriteFinishBlock(writeStream, startPosition, endPosition);
        }

        private List<NewDtmBlockModel> ReadNewDtmsBlockModelList(PdnBinaryReader readStream, int count)
        {
            var newDtmBlocks = new List<NewDtmBlockModel>();
            for (var i = 0; i < count; i++)
            {
                var newDtmBlock = ReadNewDtmsBlockModel(readStream);
                newDtmBlocks.Add(newDtmBlock);
            }
            return newDtmBlocks;
        }

        private void WriteNewDtmSetBlockModelList(PdnBinaryWriter writeStream, List<NewDtmBlockModel> newDtmsList)
        {
            foreach (var newDtmsListItem in newDtmsList)
            {
                WriteNewDtmsBlockModel(writeStream, newDtmsListItem);
            }
        }

        /// <summary>
        /// Reads one DTM record in the same field order that WriteNewDtmsBlockModel uses.
        /// </summary>
        private NewDtmBlockModel ReadNewDtmsBlockModel(PdnBinaryReader readStream)
        {
            var newDtmBlock = new NewDtmBlockModel();
            newDtmBlock.Limits = readStream.ReadRectangleBox();
            newDtmBlock.LevelMinimum = readStream.ReadDouble();
            newDtmBlock.LevelMaximum = readStream.ReadDouble();
            newDtmBlock.LevelStep = readStream.ReadDouble();
            newDtmBlock.Levels = readStream.ReadDoubleValueList();
            newDtmBlock.IndexLevelInc = readStream.ReadDouble();
            newDtmBlock.IndexLevels = readStream.ReadDoubleValueList();
            newDtmBlock.TPoints = readStream.ReadInt32();
            newDtmBlock.MaximalVertexStored = readStream.ReadInt32();
            // The vertex count comes from MaximalVertexStored, not TPoints, so the writer must
            // emit exactly that many vertices.
            newDtmBlock.Vertex = readStream.ReadCoordinateXyzList(newDtmBlock.MaximalVertexStored);
            newDtmBlock.TTris = readStream.ReadInt32();
            newDtmBlock.MaximalTriangeleStored = readStream.ReadInt32();
            newDtmBlock.Triangle = new List<VertexPointerModel>();
            // Each triangle is three 32-bit vertex indices, 12 bytes in all;
            // MaximalTriangeleStored sets how many are read.
            for (var i = 0; i < newDtmBlock.MaximalTriangeleStored; i++)
            {
                var vertexPointerModel = new VertexPointerModel();
                vertexPointerModel.Vv1 = readStream.ReadInt32();
                vertexPointerModel.Vv2 = readStream.ReadInt32();
                vertexPointerModel.Vv3 = readStream.ReadInt32();
                newDtmBlock.Triangle.Add(vertexPointerModel);
            }
            return newDtmBlock;
        }

        private void WriteNewDtmsBlockModel(PdnBinaryWriter writeStream, NewDtmBlockModel dtmBlock)
        {
            writeStream.Write(dtmBlock.Limits);
            writeStream.Write(dtmBlock.LevelMinimum);
            writeStream.Write(dtmBlock.LevelMaximum);
            writeStream.Write(dtmBlock.LevelStep);
            writeStream.Write(dtmBlock.Levels, false, true);
            writeStream.Write(dtmBlock.IndexLevelInc);
            writeStream.Write(dtmBlock.IndexLevels, false, true);
            writeStream.Write(dtmBlock.TPoints);
            writeStream.Write(dtmBlock.MaximalVertexStored);
            // The vertex list is written in full with no count of its own, so its length must
            // equal the MaximalVertexStored value written just above or the reader goes out of
            // step; the same holds for Triangle against MaximalTriangeleStored.
            foreach (var vertex in dtmBlock.Vertex)
            {
                writeStream.WriteCoordinateXyz(vertex);
            }
            writeStream.Write(dtmBlock.TTris);
            writeStream.Write(dtmBlock.MaximalTriangeleStored);
            foreach (var vertexPointerModel in dtmBlock.Triangle)
            {
                writeStream.Write(vertexPointerModel.Vv1);
                writeStream.Write(vertexPointerModel.Vv2);
                writeStream.Write(vertexPointerModel.Vv3);
            }
        }

        private TransformationBlockModel ReadTransformationBlockModel(PdnBinaryReader readStream)
        {
            var transformationBlockModel = new TransformationBlockModel();
            // The enabled flag comes before the calibration record, matching the order in
            // WriteTransformationBlockModel.
            transformationBlockModel.TransformationEnabled = readStream.ReadBoolean();
            var pdnFileWorkerCalibration = new PdnFileWorkerCalibration();
            transformationBlockModel.Transformation = pdnFileWorkerCalibration.ReadGnssCalibrationRecordModel(readStream);
            return transformationBlockModel;
        }

        private void WriteTransformationBlockModel(PdnBinaryWriter writeStream, TransformationBlockModel transformationBlockModel)
        {
            if (transformationBlockModel == null)
            {
                transformationBlockModel = new TransformationBlockModel();
            }
            // An empty calibration record, with an empty observation list and a default
            // calculation record, is substituted so the calibration writer has something to
            // serialise.
            if (transformationBlockModel.Transformation == null)
            {
                transformationBlockModel.Transformation = new GnssCalibrationRecordModel()
                {
                    CalibrationObsRecords = new List<CalibrationObsRecordModel>(),
                    GnssCalculationRecord = new GnssCalculationRecordModel()
                };
            }
            var startPosition = writeStream.Position;
            writeStream.Write(0L);
            // Type code 2 marks the transformation block.
            writeStream.Write(2);
            writeStream.Write(transformationBlockModel.TransformationEnabled);
            var pdnFileWorkerCalibration = new PdnFileWorkerCalibration();
            pdnFileWorkerCalibration.WriteGnssCalibrationRecordModel(writeStream, transformationBlockModel.Transformation);
            var endPosition = writeStream.Position;
            WriteFinishBlock(writeStream, startPosition, endPosition);
        }

        private GisFieldSelectionMk1BlockModel ReadGisFieldSelectionMk1BlockModel(PdnBinaryReader readStream)
        {
            var gisFieldSelectionMk1Block = new GisFieldSelectionMk1BlockModel();
            // The column name is read before the selected values, the same order
            // WriteGisFieldSelectionMk1BlockModel uses.
            gisFieldSelectionMk1Block.ColumnName = readStream.ReadString();
            gisFieldSelectionMk1Block.Selected = readStream.ReadStringValueList();
            return gisFieldSelectionMk1Block;
        }

        private void WriteGisFieldSelectionMk1BlockModel(PdnBinaryWriter writeStream, GisFieldSelectionMk1BlockModel gisFieldSelectionMk1BlockModel)
        {
            // Only the model itself is defaulted; its ColumnName and Selected are passed to the
            // writer as they are.
            if (gisFieldSelectionMk1BlockModel == null)
            {
                gisFieldSelectionMk1BlockModel = new GisFieldSelectionMk1BlockModel();
            }
            var startPosition = writeStream.Position;
            writeStream.Write(0L);
            // Type code 3 marks the GIS field selection block.
            writeStream.Write(3);
            writeStream.Write(gisFieldSelectionMk1BlockModel.ColumnName);
            writeStream.Write(gisFieldSelectionMk1BlockModel.Selected, false);
            var endPosition = writeStream.Position;
            WriteFinishBlock(writeStream, startPosition, endPosition);
        }
    }
}
