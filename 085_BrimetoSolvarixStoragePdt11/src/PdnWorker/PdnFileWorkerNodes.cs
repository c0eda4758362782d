/*
 * Reads and writes point records (node models) in the Pdn binary format, with one fixed record
 * layout for each point type. ReadNodeModelList walks 24 point-type slots. For each slot it reads
 * an Int32 count and hands a non-empty slot to a per-type list reader. WriteNodeModelList walks
 * the same slots, picks nodes out of a mixed list by runtime type, and writes a count followed by
 * the records. Every record begins with the shared Index, Guid and TimeStamp header, then the
 * type's own fields, so each reader must consume fields in exactly the order its writer emits
 * them. Subtypes reuse their parent's body reader by passing in an instance whose header is
 * already read, and construct nodes hand their payload to PdnFileWorkerConstructions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.Storage.Core;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Node;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Holds no state except the diagnostics object, so one instance can read or write any number
    /// of node sections. Every method works only on the reader or writer passed to it.
    /// </summary>
    public class PdnFileWorkerNodes
    {
        /// <summary>
        /// Used only to build the PdnFileWorkerConstructions instances that read and write
        /// construct nodes. No method in this class reports through it directly.
        /// </summary>
        private readonly IDiagnostics.IDiagnostics _diagnostics;

        /// <summary>
        /// Stores the diagnostics object exactly as given, with no null check. It reaches each
        /// construction worker unchanged.
        /// </summary>
        public PdnFileWorkerNodes(IDiagnostics.IDiagnostics diagnostics)
        {
            _diagnostics = diagnostics;
        }

        /// <summary>
        /// Reads the node section: 24 consecutive slots, each an Int32 record count followed by
        /// that many records of the slot's type. The returned list is grouped in slot order. For
        /// example, counts 0, 2, 0, 1 in the first four slots give two records of point type 1
        /// followed by one record of point type 3. A section whose counts are all zero yields an
        /// empty list.
        /// </summary>
        public List<BaseNodeModel> ReadNodeModelList(PdnBinaryReader readStream)
        {
            List<BaseNodeModel> nodeList = new List<BaseNodeModel>();
            // The upper bound is inclusive, so exactly 24 counts are consumed. WriteNodeModelList
            // emits the same 24, so reader and writer agree on how long the section is.
            for (int pointType = 0; pointType <= 23; pointType++)
            {
                // A count is read for every slot before anything else, whether or not a case below
                // handles that slot type.
                int count = readStream.ReadInt32();
                // A count of zero or a negative count reads no records and adds nothing for that
                // slot.
                if (count > 0)
                {
                    // The slot number is cast to PointType. The matching list reader then consumes
                    // exactly count records of that type from the stream.
                    switch ((PointType)pointType)
                    {
                        case PointType.BearingPoint:
                            nodeList.AddRange(ReadBearingNodeModelList(readStream, count));
                            break;

                        // Chain-and-offset nodes are also BilaterationNodeModel instances, but
                        // they are read from their own slot with a longer record layout.
                        case PointType.BilaterationPoint:
                            nodeList.AddRange(ReadBilaterationNodeModelList(readStream, count));
                            break;

                        case PointType.ChainAndOffsetPoint:
                            nodeList.AddRange(ReadChainAndOffsetNodeModelList(readStream, count));
                            break;

                        case PointType.NormalPoint:
                            nodeList.AddRange(ReadNormalNodeModelList(readStream, count));
                            break;

                        case PointType.constructpoint:
                            nodeList.AddRange(ReadConstructNodeModelList(readStream, count));
                            break;

                        case PointType.ExtendPoint:
                            nodeList.AddRange(ReadExtendNodeModelList(readStream, count));
                            break;

                        case PointType.HiddenPoint:
                            nodeList.AddRange(ReadHiddenNodeModelList(readStream, count));
                            break;

                        case PointType.FreePoint:
                            nodeList.AddRange(ReadFreeNodeModelList(readStream, count));
                            break;

                        // The GPSPoint slot holds plain GNSS records. Verify GNSS records have the
                        // same layout but are stored under the separate VerifyGPSPoint slot.
                        case PointType.GPSPoint:
                            nodeList.AddRange(ReadGnssNodeModelList(readStream, count));
                            break;

                        // The IntersectionPoint slot is decoded as resection records, which vary
                        // in length because they carry their own observation list.
                        case PointType.IntersectionPoint:
                            nodeList.AddRange(ReadResectionNodeModelList(readStream, count));
                            break;

                        // The TotStnPoint slot holds plain total-station records. Verify
                        // total-station records share the layout but use the VerifyPoint slot.
                        case PointType.TotStnPoint:
                            nodeList.AddRange(ReadTotalStationNodeModelList(readStream, count));
                            break;

                        case PointType.VerifyGPSPoint:
                            nodeList.AddRange(ReadVerifyGnssNodeModelList(readStream, count));
                            break;

                        case PointType.VerifyPoint:
                            nodeList.AddRange(ReadVerifyTotalStationNodeModelList(readStream, count));
                            break;
                    }
                }
            }

            return nodeList;
        }

        /// <summary>
        /// Writes the node section in the layout ReadNodeModelList expects: for each of the 24
        /// slots, an Int32 count and then that slot's records. Nodes are selected by runtime type,
        /// so the caller's ordering is not kept. For example, a list holding one
        /// VerifyGnssNodeModel and one GnssNodeModel writes count 1 under GPSPoint and count 1
        /// under VerifyGPSPoint. Any node whose type no case selects is not written.
        /// </summary>
        public void WriteNodeModelList(PdnBinaryWriter writeStream, List<BaseNodeModel> nodeList)
        {
            // Must walk the same inclusive 0 to 23 range as the reader. Each iteration writes
            // exactly one count, so even an empty node list produces 24 counts.
            for (int point = 0; point <= 23; point++)
            {
                switch ((PointType)point)
                {
                    case PointType.BearingPoint:
                        WriteBearingNodeModelList(writeStream, nodeList.Where(n => n is BearingNodeModel).Cast<BearingNodeModel>().ToList());
                        break;
                    case PointType.BilaterationPoint:
                        // ChainAndOffsetNodeModel derives from BilaterationNodeModel (the reader
                        // casts a bilateration read result to it), so `is` would also match
                        // chain-and-offset nodes. Excluding them means each such node is written
                        // once, in its own slot, with its longer layout.
                        List<BilaterationNodeModel> bilaterationNodeModels =
                            nodeList.Where(n => n is BilaterationNodeModel).Where(n => !(n is ChainAndOffsetNodeModel))
                                .Cast<BilaterationNodeModel>().ToList();
                        WriteBilaterationNodeModelList(writeStream, bilaterationNodeModels);
                        break;
                    case PointType.ChainAndOffsetPoint:
                        // This slot picks up exactly the nodes that the BilaterationPoint case
                        // left out.
                        WriteChainAndOffsetNodeModelList(writeStream, nodeList.Where(n => n is ChainAndOffsetNodeModel).Cast<ChainAndOffsetNodeModel>().ToList());
                        break;
                    case PointType.NormalPoint:
                        WriteNormalNodeModelList(writeStream, nodeList.Where(n => n is NormalNodeModel).Cast<NormalNodeModel>().ToList());
                        break;
                    case PointType.constructpoint:
                        WriteConstructNodeModelList(writeStream, nodeList.Where(n => n is ConstructNodeModel).Cast<ConstructNodeModel>().ToList());
                        break;
                    case PointType.ExtendPoint:
                        WriteExtendNodeModelList(writeStream, nodeList.Where(n => n is ExtendNodeModel).Cast<ExtendNodeModel>().ToList());
                        break;
                    case PointType.HiddenPoint:
                        WriteHiddenNodeModelList(writeStream, nodeList.Where(n => n is HiddenNodeModel).Cast<HiddenNodeModel>().ToList());
                        break;
                    case PointType.FreePoint:
                        WriteFreeNodeModelList(writeStream, nodeList.Where(n => n is FreeNodeModel).Cast<FreeNodeModel>().ToList());
                        break;
                    case PointType.GPSPoint:
                        // VerifyGnssNodeModel is a GnssNodeModel, because ReadGnssNodeModel
                        // accepts and returns one. Without this exclusion, verify nodes would be
                        // written both here and under VerifyGPSPoint.
                        List<GnssNodeModel> gnssNodeModels = nodeList.Where(n => n is GnssNodeModel).Where(n => !(n is VerifyGnssNodeModel)).Cast<GnssNodeModel>().ToList();
                        WriteGnssNodeModelList(writeStream, gnssNodeModels);
                        break;
                    case PointType.IntersectionPoint:
                        WriteResectionNodeModelList(writeStream, nodeList.Where(n => n is ResectionNodeModel).Cast<ResectionNodeModel>().ToList());
                        break;
                    case PointType.TotStnPoint:
                        // The same exclusion is needed for total-station nodes, since
                        // VerifyTotalStationNodeModel is passed to and returned from
                        // ReadTotalStationNodeModel.
                        List<TotalStationNodeModel> totalStationNodeModels = nodeList.Where(n => n is TotalStationNodeModel).Where(n => !(n is VerifyTotalStationNodeModel)).Cast<TotalStationNodeModel>().ToList();
                        WriteTotalStationNodeModelList(writeStream, totalStationNodeModels);
                        break;
                    case PointType.VerifyGPSPoint:
                        WriteVerifyGnssNodeModelList(writeStream, nodeList.Where(n => n is VerifyGnssNodeModel).Cast<VerifyGnssNodeModel>().ToList());
                        break;
                    case PointType.VerifyPoint:
                        WriteVerifyTotalStationNodeModelList(writeStream, nodeList.Where(n => n is VerifyTotalStationNodeModel).Cast<VerifyTotalStationNodeModel>().ToList());
                        break;
                    default:
                        // A slot with no case still needs its count, because the reader reads a
                        // count for every slot. Writing 0 tells the reader no records follow.
                        writeStream.Write(0);
                        break;
                }
            }
        }

        #region BearingNodeModel

        /// <summary>
        /// Reads count records back to back. No record carries a length, so any mismatch in one
        /// record's field list shifts every later read in the stream.
        /// </summary>
        private List<BearingNodeModel> ReadBearingNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<BearingNodeModel> nodeList = new List<BearingNodeModel>();
            for (int i = 0; i < count; i++)
            {
                BearingNodeModel nodeBearing = ReadBearingNodeModel(readStream);
                nodeList.Add(nodeBearing);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list is written as count 0 with no records, which the reader treats as an empty
        /// slot. The count must come first because the reader needs it before the records.
        /// </summary>
        private void WriteBearingNodeModelList(PdnBinaryWriter writeStream, List<BearingNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<BearingNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteBearingNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// A bearing record is the shared header, then one Int32 and four doubles.
        /// WriteBearingNodeModel emits the same sequence, and any field added here must be added
        /// there in the same position.
        /// </summary>
        private BearingNodeModel ReadBearingNodeModel(PdnBinaryReader readStream)
        {
            var bearingNode = ReadBaseNodeModel<BearingNodeModel>(readStream);

            bearingNode.Base = readStream.ReadInt32();
            bearingNode.Distance = readStream.ReadDouble();
            bearingNode.Vang = readStream.ReadDouble();
            bearingNode.Azimuth = readStream.ReadDouble();
            bearingNode.InstrumentHeight = readStream.ReadDouble();

            return bearingNode;
        }

        /// <summary>
        /// Header first, then the body fields in the order ReadBearingNodeModel reads them.
        /// </summary>
        private void WriteBearingNodeModel(PdnBinaryWriter writeStream, BearingNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            writeStream.Write(node.Base);
            writeStream.Write(node.Distance);
            writeStream.Write(node.Vang);
            writeStream.Write(node.Azimuth);
            writeStream.Write(node.InstrumentHeight);
        }

        #endregion BearingNodeModel

        #region BilaterationNodeModel

        /// <summary>
        /// Reads count plain bilateration records. Chain-and-offset records are read from their own
        /// slot, not here.
        /// </summary>
        private List<BilaterationNodeModel> ReadBilaterationNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<BilaterationNodeModel> nodeList = new List<BilaterationNodeModel>();
            for (int i = 0; i < count; i++)
            {
                BilaterationNodeModel nodeBilateration = ReadBilaterationNodeModel(readStream);
                nodeList.Add(nodeBilateration);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list becomes count 0. In practice WriteNodeModelList passes a filtered list with
        /// chain-and-offset nodes already removed.
        /// </summary>
        private void WriteBilaterationNodeModelList(PdnBinaryWriter writeStream, List<BilaterationNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<BilaterationNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteBilaterationNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// Reads the bilateration body, and reads the shared header first only when no node is
        /// supplied. ReadChainAndOffsetNodeModel passes an instance whose header it has already
        /// read, so this method fills in the inherited fields on that same object and returns it.
        /// Passing a node whose header was not read would leave the stream misaligned by the
        /// header's size.
        /// </summary>
        private BilaterationNodeModel ReadBilaterationNodeModel(PdnBinaryReader readStream, BilaterationNodeModel bilaterationNode = null)
        {
            if (bilaterationNode == null)
            {
                bilaterationNode = ReadBaseNodeModel<BilaterationNodeModel>(readStream);
            }

            // Body order: Base1, Base2 (Int32), Distance1, Distance2 (double), LeftHandSide
            // (bool). This prefix is shared with chain-and-offset records.
            bilaterationNode.Base1 = readStream.ReadInt32();
            bilaterationNode.Base2 = readStream.ReadInt32();
            bilaterationNode.Distance1 = readStream.ReadDouble();
            bilaterationNode.Distance2 = readStream.ReadDouble();
            bilaterationNode.LeftHandSide = readStream.ReadBoolean();

            return bilaterationNode;
        }

        /// <summary>
        /// Chain-and-offset nodes also call this writer before appending Measure, so any change
        /// here changes both record layouts.
        /// </summary>
        private void WriteBilaterationNodeModel(PdnBinaryWriter writeStream, BilaterationNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            writeStream.Write(node.Base1);
            writeStream.Write(node.Base2);
            writeStream.Write(node.Distance1);
            writeStream.Write(node.Distance2);
            writeStream.Write(node.LeftHandSide);
        }

        #endregion BilaterationNodeModel

        #region ChainAndOffsetNodeModel

        /// <summary>
        /// Reads count chain-and-offset records. Their length depends on the reader's PdnVersion
        /// because of the optional Measure field.
        /// </summary>
        private List<ChainAndOffsetNodeModel> ReadChainAndOffsetNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<ChainAndOffsetNodeModel> nodeList = new List<ChainAndOffsetNodeModel>();
            for (int i = 0; i < count; i++)
            {
                ChainAndOffsetNodeModel nodeChainAndOffset = ReadChainAndOffsetNodeModel(readStream);
                nodeList.Add(nodeChainAndOffset);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list becomes count 0. Each record is written by WriteChainAndOffsetNodeModel,
        /// which always includes Measure.
        /// </summary>
        private void WriteChainAndOffsetNodeModelList(PdnBinaryWriter writeStream, List<ChainAndOffsetNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<ChainAndOffsetNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteChainAndOffsetNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// C# evaluates arguments left to right, so ReadBaseNodeModel consumes the header before
        /// ReadBilaterationNodeModel reads the bilateration fields into the same instance. The cast
        /// back succeeds because that instance is what is returned.
        /// </summary>
        private ChainAndOffsetNodeModel ReadChainAndOffsetNodeModel(PdnBinaryReader readStream)
        {
            var node = (ChainAndOffsetNodeModel)ReadBilaterationNodeModel(readStream, ReadBaseNodeModel<ChainAndOffsetNodeModel>(readStream));

            // Measure exists only in files whose PdnVersion is 3035 or higher. For a file at 3034
            // the record ends after the bilateration fields, and Measure keeps the value the new
            // instance was constructed with.
            if ((int)readStream.PdnVersion >= 3035)
            {
                node.Measure = readStream.ReadDouble();
            }

            return node;
        }

        /// <summary>
        /// Measure is always appended after the bilateration fields, so records written here have
        /// the layout the reader expects when PdnVersion is 3035 or higher.
        /// </summary>
        private void WriteChainAndOffsetNodeModel(PdnBinaryWriter writeStream, ChainAndOffsetNodeModel node)
        {
            WriteBilaterationNodeModel(writeStream, node);

            writeStream.Write(node.Measure);
        }

        #endregion ChainAndOffsetNodeModel

        #region NormalNodeModel

        /// <summary>
        /// Reads count normal-point records, each of fixed size.
        /// </summary>
        private List<NormalNodeModel> ReadNormalNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<NormalNodeModel> nodeList = new List<NormalNodeModel>();
            for (int i = 0; i < count; i++)
            {
                NormalNodeModel nodeNormal = ReadNormalNodeModel(readStream);
                nodeList.Add(nodeNormal);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list is written as an empty slot with count 0.
        /// </summary>
        private void WriteNormalNodeModelList(PdnBinaryWriter writeStream, List<NormalNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<NormalNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteNormalNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// After the header the record holds exactly three Int32 values, Base1, Base2 and
        /// Reference, with no doubles.
        /// </summary>
        private NormalNodeModel ReadNormalNodeModel(PdnBinaryReader readStream)
        {
            var normalNode = ReadBaseNodeModel<NormalNodeModel>(readStream);

            normalNode.Base1 = readStream.ReadInt32();
            normalNode.Base2 = readStream.ReadInt32();
            normalNode.Reference = readStream.ReadInt32();

            return normalNode;
        }

        /// <summary>
        /// The three Int32 values must be written in the same order ReadNormalNodeModel reads them.
        /// </summary>
        private void WriteNormalNodeModel(PdnBinaryWriter writeStream, NormalNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            writeStream.Write(node.Base1);
            writeStream.Write(node.Base2);
            writeStream.Write(node.Reference);
        }

        #endregion NormalNodeModel

        #region ConstructNodeModel

        /// <summary>
        /// Reads count construct records. Their size depends on the construction payloads read by
        /// PdnFileWorkerConstructions.
        /// </summary>
        private List<ConstructNodeModel> ReadConstructNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<ConstructNodeModel> nodeList = new List<ConstructNodeModel>();
            for (int i = 0; i < count; i++)
            {
                ConstructNodeModel nodeConstruct = ReadConstructNodeModel(readStream);
                nodeList.Add(nodeConstruct);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list becomes count 0, and each node is written with both of its construction
        /// models.
        /// </summary>
        private void WriteConstructNodeModelList(PdnBinaryWriter writeStream, List<ConstructNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<ConstructNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteConstructNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// Both construction payloads are read from the same stream by PdnFileWorkerConstructions.
        /// ConstructionModel1 must be read before ConstructionModel2 to match the write order. A
        /// new worker is created for each node, sharing only this class's diagnostics object.
        /// </summary>
        private ConstructNodeModel ReadConstructNodeModel(PdnBinaryReader readStream)
        {
            var constructNode = ReadBaseNodeModel<ConstructNodeModel>(readStream);

            PdnFileWorkerConstructions pdnFileWorkerConstructions = new PdnFileWorkerConstructions(_diagnostics);
            constructNode.ConstructionModel1 = pdnFileWorkerConstructions.ReadBaseConstructionModel(readStream);
            constructNode.ConstructionModel2 = pdnFileWorkerConstructions.ReadBaseConstructionModel(readStream);

            return constructNode;
        }

        /// <summary>
        /// Writes the header, then ConstructionModel1 and ConstructionModel2 through a fresh
        /// construction worker, in the order ReadConstructNodeModel reads them back.
        /// </summary>
        private void WriteConstructNodeModel(PdnBinaryWriter writeStream, ConstructNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            PdnFileWorkerConstructions pdnFileWorkerConstructions = new PdnFileWorkerConstructions(_diagnostics);
            pdnFileWorkerConstructions.WriteConstructionModel(writeStream, node.ConstructionModel1);
            pdnFileWorkerConstructions.WriteConstructionModel(writeStream, node.ConstructionModel2);
        }

        #endregion ConstructNodeModel

        #region ExtendNodeModel

        /// <summary>
        /// Reads count extend records, each of fixed size.
        /// </summary>
        private List<ExtendNodeModel> ReadExtendNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<ExtendNodeModel> nodeList = new List<ExtendNodeModel>();
            for (int i = 0; i < count; i++)
            {
                ExtendNodeModel nodeExtend = ReadExtendNodeModel(readStream);
                nodeList.Add(nodeExtend);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list is written as count 0 with no records.
        /// </summary>
        private void WriteExtendNodeModelList(PdnBinaryWriter writeStream, List<ExtendNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<ExtendNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteExtendNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// Extend body after the header: two Int32 references, one double, then one bool, with
        /// Slope last.
        /// </summary>
        private ExtendNodeModel ReadExtendNodeModel(PdnBinaryReader readStream)
        {
            var extendNode = ReadBaseNodeModel<ExtendNodeModel>(readStream);

            extendNode.Base1 = readStream.ReadInt32();
            extendNode.Base2 = readStream.ReadInt32();
            extendNode.Extend = readStream.ReadDouble();
            extendNode.Slope = readStream.ReadBoolean();

            return extendNode;
        }

        /// <summary>
        /// Mirrors ReadExtendNodeModel field for field. The bool must stay last.
        /// </summary>
        private void WriteExtendNodeModel(PdnBinaryWriter writeStream, ExtendNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            writeStream.Write(node.Base1);
            writeStream.Write(node.Base2);
            writeStream.Write(node.Extend);
            writeStream.Write(node.Slope);
        }

        #endregion ExtendNodeModel

        #region HiddenNodeModel

        /// <summary>
        /// Reads count hidden-point records, each of fixed size.
        /// </summary>
        private List<HiddenNodeModel> ReadHiddenNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<HiddenNodeModel> nodeList = new List<HiddenNodeModel>();
            for (int i = 0; i < count; i++)
            {
                HiddenNodeModel nodeHidden = ReadHiddenNodeModel(readStream);
                nodeList.Add(nodeHidden);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list becomes count 0.
        /// </summary>
        private void WriteHiddenNodeModelList(PdnBinaryWriter writeStream, List<HiddenNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<HiddenNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteHiddenNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// Hidden body: four Int32 references, then four doubles (Extend and three distances), then
        /// InstNodeIndex as an Int32. Base and distance fields alternate in type, so their order
        /// matters for alignment.
        /// </summary>
        private HiddenNodeModel ReadHiddenNodeModel(PdnBinaryReader readStream)
        {
            var hiddenNode = ReadBaseNodeModel<HiddenNodeModel>(readStream);

            hiddenNode.Base1 = readStream.ReadInt32();
            hiddenNode.Base2 = readStream.ReadInt32();
            hiddenNode.Base3 = readStream.ReadInt32();
            hiddenNode.Base4 = readStream.ReadInt32();
            hiddenNode.Extend = readStream.ReadDouble();
            hiddenNode.Distance12 = readStream.ReadDouble();
            hiddenNode.Distance23 = readStream.ReadDouble();
            hiddenNode.Distance34 = readStream.ReadDouble();
            hiddenNode.InstNodeIndex = readStream.ReadInt32();

            return hiddenNode;
        }

        /// <summary>
        /// Mirrors ReadHiddenNodeModel exactly. InstNodeIndex stays the final field.
        /// </summary>
        private void WriteHiddenNodeModel(PdnBinaryWriter writeStream, HiddenNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            writeStream.Write(node.Base1);
            writeStream.Write(node.Base2);
            writeStream.Write(node.Base3);
            writeStream.Write(node.Base4);
            writeStream.Write(node.Extend);
            writeStream.Write(node.Distance12);
            writeStream.Write(node.Distance23);
            writeStream.Write(node.Distance34);
            writeStream.Write(node.InstNodeIndex);
        }

        #endregion HiddenNodeModel

        #region FreeNodeModel

        /// <summary>
        /// Reads count free-point records. Each is fixed size apart from whatever ReadCoordinateXyz
        /// consumes for its two coordinates.
        /// </summary>
        private List<FreeNodeModel> ReadFreeNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<FreeNodeModel> nodeList = new List<FreeNodeModel>();
            for (int i = 0; i < count; i++)
            {
                FreeNodeModel nodeFree = ReadFreeNodeModel(readStream);
                nodeList.Add(nodeFree);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list is written as count 0.
        /// </summary>
        private void WriteFreeNodeModelList(PdnBinaryWriter writeStream, List<FreeNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<FreeNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteFreeNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// Free body: Flags, two Int32 indices, two XYZ coordinates, VerRad, then ResectionIndex as
        /// the trailing Int32.
        /// </summary>
        private FreeNodeModel ReadFreeNodeModel(PdnBinaryReader readStream)
        {
            var freeNode = ReadBaseNodeModel<FreeNodeModel>(readStream);

            // Flags is read as an unsigned 32-bit value, unlike the signed index fields that
            // follow it.
            freeNode.Flags = readStream.ReadUInt32();
            freeNode.ExtraIndex = readStream.ReadInt32();
            freeNode.PnrIndex = readStream.ReadInt32();
            freeNode.Coordinate = readStream.ReadCoordinateXyz();
            freeNode.PinCoordinate = readStream.ReadCoordinateXyz();
            freeNode.VerRad = readStream.ReadDouble();

            freeNode.ResectionIndex = readStream.ReadInt32();

            return freeNode;
        }

        /// <summary>
        /// Same order as ReadFreeNodeModel. The coordinates go through WriteCoordinateXyz, the
        /// counterpart of the reader's ReadCoordinateXyz.
        /// </summary>
        private void WriteFreeNodeModel(PdnBinaryWriter writeStream, FreeNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            writeStream.Write(node.Flags);
            writeStream.Write(node.ExtraIndex);
            writeStream.Write(node.PnrIndex);
            writeStream.WriteCoordinateXyz(node.Coordinate);
            writeStream.WriteCoordinateXyz(node.PinCoordinate);
            writeStream.Write(node.VerRad);

            writeStream.Write(node.ResectionIndex);
        }

        #endregion FreeNodeModel

        #region GnssNodeModel

        /// <summary>
        /// Reads count plain GNSS records. Each record's length varies with its sensor flags and
        /// collection mode.
        /// </summary>
        private List<GnssNodeModel> ReadGnssNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<GnssNodeModel> nodeList = new List<GnssNodeModel>();
            for (int i = 0; i < count; i++)
            {
                GnssNodeModel nodeGnss = ReadGnssNodeModel(readStream);
                nodeList.Add(nodeGnss);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list becomes count 0. WriteNodeModelList passes only non-verify GNSS nodes here.
        /// </summary>
        private void WriteGnssNodeModelList(PdnBinaryWriter writeStream, List<GnssNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<GnssNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteGnssNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// Reads the GNSS body into a fresh GnssRecord, reading the shared header first only when
        /// no node is supplied. ReadVerifyGnssNodeModel supplies a node whose header is already
        /// read. Three parts depend on values read earlier in the same record: the sensor block,
        /// the tilt block and how the correction mode is interpreted.
        /// </summary>
        private GnssNodeModel ReadGnssNodeModel(PdnBinaryReader readStream, GnssNodeModel gnssNode = null)
        {
            if (gnssNode == null)
            {
                gnssNode = ReadBaseNodeModel<GnssNodeModel>(readStream);
            }

            // A new GnssRecord is created on every read, so any record already attached to a
            // supplied node is replaced.
            gnssNode.GnssRecord = new GnssRecord();
            // ProjectionProcessor takes a single byte, while the other enum fields in this record
            // are stored as Int32.
            gnssNode.GnssRecord.ProjectionProcessor = (ProjectionProcessor)readStream.ReadByte();
            // AgeOk is not stored in the file, so every node read here gets true.
            gnssNode.GnssRecord.AgeOk = true;
            gnssNode.GnssRecord.AntennaHeight = readStream.ReadDouble();
            gnssNode.GnssRecord.AntennaVerticalOffset = readStream.ReadDouble();
            gnssNode.GnssRecord.BaseCoordinate = readStream.ReadCoordinateXyz();
            gnssNode.GnssRecord.BaseHeight = readStream.ReadDouble();
            gnssNode.GnssRecord.BaseId = readStream.ReadInt32();
            gnssNode.GnssRecord.BaseNodeIndex = readStream.ReadInt32();
            gnssNode.GnssRecord.CollectionMode = (CollectionMode)readStream.ReadInt32();
            gnssNode.GnssRecord.Datum = readStream.ReadString();
            gnssNode.GnssRecord.FixType = readStream.ReadInt32();
            gnssNode.GnssRecord.GeoIdSep = readStream.ReadDouble();
            gnssNode.GnssRecord.Hrms = readStream.ReadDouble();
            gnssNode.GnssRecord.NewCoordinate = readStream.ReadCoordinateXyz();
            gnssNode.GnssRecord.NewObs = readStream.ReadEarthCoordinateLla();
            gnssNode.GnssRecord.ObCount = readStream.ReadInt32();
            gnssNode.GnssRecord.Preset = readStream.ReadString();
            gnssNode.GnssRecord.ProjectionType = (ProjectionType)readStream.ReadInt32();
            gnssNode.GnssRecord.Quality = (GpsQuality)readStream.ReadInt32();
            gnssNode.GnssRecord.ResId = readStream.ReadCoordinateXyz();
            gnssNode.GnssRecord.Rms2D = readStream.ReadDouble();
            gnssNode.GnssRecord.Rms3D = readStream.ReadDouble();
            gnssNode.GnssRecord.RmsType = readStream.ReadInt32();
            gnssNode.GnssRecord.SvsGlosUsed = readStream.ReadInt32();
            gnssNode.GnssRecord.SvsUsed = readStream.ReadInt32();
            // The track record sits inline as four doubles, with no length or presence flag,
            // between SvsUsed and UtcTime.
            gnssNode.GnssRecord.TrackRecord = ReadTrackRecord(readStream);
            gnssNode.GnssRecord.UtcTime = readStream.ReadDouble();
            gnssNode.GnssRecord.ValidCoordinate = readStream.ReadBoolean();
            gnssNode.GnssRecord.Rms1D = readStream.ReadDouble();
            gnssNode.GnssRecord.Wgs84 = readStream.ReadEarthCoordinateLla();
            gnssNode.GnssRecord.SdLatitude = readStream.ReadDouble();
            gnssNode.GnssRecord.SdLongitude = readStream.ReadDouble();
            gnssNode.GnssRecord.SdAltitude = readStream.ReadDouble();
            gnssNode.GnssRecord.SdTot = readStream.ReadDouble();
            gnssNode.GnssRecord.Pdop = readStream.ReadDouble();

            // SensorUse controls what follows. If it is false, no sensor fields follow. If it is
            // true, SensorAddOffset, SensorOffset and SensorUseReference follow, and
            // SensorReferenceLevel follows only when SensorUseReference is true. For example,
            // SensorUse true with SensorUseReference false reads one bool, one double and one
            // bool, then moves on to the tilt check.
            gnssNode.GnssRecord.SensorUse = readStream.ReadBoolean();
            if (gnssNode.GnssRecord.SensorUse)
            {
                gnssNode.GnssRecord.SensorAddOffset = readStream.ReadBoolean();
                gnssNode.GnssRecord.SensorOffset = readStream.ReadDouble();
                gnssNode.GnssRecord.SensorUseReference = readStream.ReadBoolean();

                if (gnssNode.GnssRecord.SensorUseReference)
                {
                    gnssNode.GnssRecord.SensorReferenceLevel = readStream.ReadDouble();
                }
            }

            // The tilt block is present only when CollectionMode, read earlier in this record, is
            // ByTiltCompensated. For any other mode, Tilt is left as the new GnssRecord holds it.
            if (gnssNode.GnssRecord.CollectionMode == CollectionMode.ByTiltCompensated)
            {
                gnssNode.GnssRecord.Tilt = ReadTiltRecord(readStream);
            }

            // The correction mode is read as a raw Int32 so that an integer matching no
            // GpsCorrectionMode member becomes unset rather than an undefined enum value. The four
            // bytes are consumed either way.
            int correctionMode = readStream.ReadInt32();
            if (Enum.IsDefined(typeof(GpsCorrectionMode), correctionMode))
            {
                gnssNode.GnssRecord.CorrectionMode = (GpsCorrectionMode)correctionMode;
            }
            else
            {
                gnssNode.GnssRecord.CorrectionMode = GpsCorrectionMode.unset;
            }

            gnssNode.GnssRecord.AntLrOffset = readStream.ReadDouble();

            // The neighbouring node indices and ObsExtraIndex close the record. WriteGnssNodeModel
            // writes them last in the same order.
            gnssNode.GnssRecord.PreviousNodeIndex = readStream.ReadInt32();
            gnssNode.GnssRecord.NextNodeIndex = readStream.ReadInt32();

            gnssNode.GnssRecord.ObsExtraIndex = readStream.ReadInt32();
            return gnssNode;
        }

        /// <summary>
        /// Writes the GNSS body in exactly the order ReadGnssNodeModel reads it, including the same
        /// conditional sensor and tilt blocks, so the reader can rebuild the record. AgeOk is not
        /// written. Verify GNSS nodes go through this method unchanged.
        /// </summary>
        private void WriteGnssNodeModel(PdnBinaryWriter writeStream, GnssNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            // The cast to byte writes one byte, matching the ReadByte that reads
            // ProjectionProcessor back.
            writeStream.Write((byte)node.GnssRecord.ProjectionProcessor);
            writeStream.Write(node.GnssRecord.AntennaHeight);
            writeStream.Write(node.GnssRecord.AntennaVerticalOffset);
            writeStream.WriteCoordinateXyz(node.GnssRecord.BaseCoordinate);
            writeStream.Write(node.GnssRecord.BaseHeight);
            writeStream.Write(node.GnssRecord.BaseId);
            writeStream.Write(node.GnssRecord.BaseNodeIndex);
            writeStream.Write((int)node.GnssRecord.CollectionMode);
            writeStream.Write(node.GnssRecord.Datum);
            writeStream.Write(node.GnssRecord.FixType);
            writeStream.Write(node.GnssRecord.GeoIdSep);
            writeStream.Write(node.GnssRecord.Hrms);
            writeStream.WriteCoordinateXyz(node.GnssRecord.NewCoordinate);
            writeStream.Write(node.GnssRecord.NewObs);
            writeStream.Write(node.GnssRecord.ObCount);
            writeStream.Write(node.GnssRecord.Preset);
            writeStream.Write((int)node.GnssRecord.ProjectionType);
            writeStream.Write((int)node.GnssRecord.Quality);
            writeStream.WriteCoordinateXyz(node.GnssRecord.ResId);
            writeStream.Write(node.GnssRecord.Rms2D);
            writeStream.Write(node.GnssRecord.Rms3D);
            writeStream.Write(node.GnssRecord.RmsType);
            writeStream.Write(node.GnssRecord.SvsGlosUsed);
            writeStream.Write(node.GnssRecord.SvsUsed);
            // WriteTrackRecord substitutes a default record when TrackRecord is null, so the four
            // doubles the reader always expects are always present.
            WriteTrackRecord(writeStream, node.GnssRecord.TrackRecord);
            writeStream.Write(node.GnssRecord.UtcTime);
            writeStream.Write(node.GnssRecord.ValidCoordinate);
            writeStream.Write(node.GnssRecord.Rms1D);
            writeStream.Write(node.GnssRecord.Wgs84);
            writeStream.Write(node.GnssRecord.SdLatitude);
            writeStream.Write(node.GnssRecord.SdLongitude);
            writeStream.Write(node.GnssRecord.SdAltitude);
            writeStream.Write(node.GnssRecord.SdTot);
            writeStream.Write(node.GnssRecord.Pdop);

            writeStream.Write(node.GnssRecord.SensorUse);
            // These conditions must test the same flags the reader tests. The reader decides what
            // follows from the values written just before.
            if (node.GnssRecord.SensorUse)
            {
                writeStream.Write(node.GnssRecord.SensorAddOffset);
                writeStream.Write(node.GnssRecord.SensorOffset);
                writeStream.Write(node.GnssRecord.SensorUseReference);

                if (node.GnssRecord.SensorUseReference)
                {
                    writeStream.Write(node.GnssRecord.SensorReferenceLevel);
                }
            }

            // Tilt is written only for ByTiltCompensated. WriteTiltRecord substitutes a default
            // record when Tilt is null, so the block keeps its size.
            if (node.GnssRecord.CollectionMode == CollectionMode.ByTiltCompensated)
            {
                WriteTiltRecord(writeStream, node.GnssRecord.Tilt);
            }

            // Stored as an Int32. On the way back in, the reader checks it against
            // GpsCorrectionMode before using it.
            writeStream.Write((int)node.GnssRecord.CorrectionMode);
            writeStream.Write(node.GnssRecord.AntLrOffset);

            writeStream.Write(node.GnssRecord.PreviousNodeIndex);
            writeStream.Write(node.GnssRecord.NextNodeIndex);

            writeStream.Write(node.GnssRecord.ObsExtraIndex);
        }

        #region TrackRecord

        /// <summary>
        /// Four doubles with nothing around them. The GNSS reader calls this on every record.
        /// </summary>
        private TrackRecord ReadTrackRecord(PdnBinaryReader readStream)
        {
            TrackRecord trackRecord = new TrackRecord();
            trackRecord.MagVar = readStream.ReadDouble();
            trackRecord.TrackBearing = readStream.ReadDouble();
            trackRecord.TrackSpeed = readStream.ReadDouble();
            trackRecord.UtcTime = readStream.ReadDouble();

            return trackRecord;
        }

        /// <summary>
        /// A null TrackRecord is written as a default-constructed one, so the reader, which always
        /// expects four doubles here, stays aligned.
        /// </summary>
        private void WriteTrackRecord(PdnBinaryWriter writeStream, TrackRecord trackRecord)
        {
            if (trackRecord == null)
            {
                trackRecord = new TrackRecord();
            }

            writeStream.Write(trackRecord.MagVar);
            writeStream.Write(trackRecord.TrackBearing);
            writeStream.Write(trackRecord.TrackSpeed);
            writeStream.Write(trackRecord.UtcTime);
        }

        #endregion TrackRecord

        #region TiltRecord

        /// <summary>
        /// Tilt layout: an EarthCoordinateLla value, eight single-precision floats, then two single
        /// bytes. This is only called when the collection mode is ByTiltCompensated.
        /// </summary>
        private TiltRecord ReadTiltRecord(PdnBinaryReader readStream)
        {
            TiltRecord tiltReord = new TiltRecord();
            tiltReord.Wgs84Phase = readStream.ReadEarthCoordinateLla();
            tiltReord.HorizontalPrecisionPhase = readStream.ReadSingle();
            tiltReord.VerticalPrecisionPhase = readStream.ReadSingle();
            tiltReord.Roll = readStream.ReadSingle();
            tiltReord.Pitch = readStream.ReadSingle();
            tiltReord.Yaw = readStream.ReadSingle();
            tiltReord.SRoll = readStream.ReadSingle();
            tiltReord.SPitch = readStream.ReadSingle();
            tiltReord.SYaw = readStream.ReadSingle();
            tiltReord.MagneticDisturbanceDir = readStream.ReadByte();
            tiltReord.MagneticDisturbanceStr = readStream.ReadByte();

            return tiltReord;
        }

        /// <summary>
        /// A null record becomes a default TiltRecord for the same alignment reason as in
        /// WriteTrackRecord. Field order matches ReadTiltRecord, including the two byte-sized
        /// disturbance values at the end.
        /// </summary>
        private void WriteTiltRecord(PdnBinaryWriter writeStream, TiltRecord tiltRecord)
        {
            if (tiltRecord == null)
            {
                tiltRecord = new TiltRecord();
            }

            writeStream.Write(tiltRecord.Wgs84Phase);
            writeStream.Write(tiltRecord.HorizontalPrecisionPhase);
            writeStream.Write(tiltRecord.VerticalPrecisionPhase);
            writeStream.Write(tiltRecord.Roll);
            writeStream.Write(tiltRecord.Pitch);
            writeStream.Write(tiltRecord.Yaw);
            writeStream.Write(tiltRecord.SRoll);
            writeStream.Write(tiltRecord.SPitch);
            writeStream.Write(tiltRecord.SYaw);
            writeStream.Write(tiltRecord.MagneticDisturbanceDir);
            writeStream.Write(tiltRecord.MagneticDisturbanceStr);
        }

        #endregion TiltRecord

        #endregion GnssNodeModel

        #region ResectionNodeModel

        /// <summary>
        /// Reads count resection records. Each can differ in length because it embeds its own
        /// observation list.
        /// </summary>
        private List<ResectionNodeModel> ReadResectionNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<ResectionNodeModel> nodeList = new List<ResectionNodeModel>();
            for (int i = 0; i < count; i++)
            {
                ResectionNodeModel nodeResection = ReadResectionNodeModel(readStream);
                nodeList.Add(nodeResection);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list becomes count 0. Each node's observations are written by
        /// WriteResectionNodeModel.
        /// </summary>
        private void WriteResectionNodeModelList(PdnBinaryWriter writeStream, List<ResectionNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<ResectionNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteResectionNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// A resection record has variable length: the header record, an Int32 observation count,
        /// then that many observation records. ResectionObsModels is always set to a new list, so a
        /// count of 0 leaves an empty list rather than null.
        /// </summary>
        private ResectionNodeModel ReadResectionNodeModel(PdnBinaryReader readStream)
        {
            var resectionNode = ReadBaseNodeModel<ResectionNodeModel>(readStream);

            resectionNode.ResectionHeaderRecord = ReadResectionHeaderRecord(readStream);

            // Read resection obs records
            resectionNode.ResectionObsModels = new List<ResectionObsModel>();

            // A count of zero or a negative count reads no observations.
            int recordCount = readStream.ReadInt32();
            for (int j = 0; j < recordCount; j++)
            {
                ResectionObsModel resectionObsModel = ReadResectionObsModel(readStream);
                resectionNode.ResectionObsModels.Add(resectionObsModel);
            }

            return resectionNode;
        }

        /// <summary>
        /// Header, then the observation count, then the observations, mirroring the reader. The
        /// count written must equal the number of records that follow, because the reader relies on
        /// it.
        /// </summary>
        private void WriteResectionNodeModel(PdnBinaryWriter writeStream, ResectionNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            WriteResectionHeaderRecord(writeStream, node.ResectionHeaderRecord);

            writeStream.Write(node.ResectionObsModels.Count);
            foreach (ResectionObsModel resectionObs in node.ResectionObsModels)
            {
                WriteResectionObsModel(writeStream, resectionObs);
            }
        }

        /// <summary>
        /// Each observation is a fixed sequence of XYZ coordinates, booleans, doubles and Int32
        /// values. WriteResectionObsModel must keep this order exactly, including Nach between
        /// MainIndex and ObsExtraIndex.
        /// </summary>
        private ResectionObsModel ReadResectionObsModel(PdnBinaryReader readStream)
        {
            ResectionObsModel resection = new ResectionObsModel();
            resection.C = readStream.ReadCoordinateXyz();
            resection.D = readStream.ReadCoordinateXyz();
            resection.DIgnore = readStream.ReadBoolean();
            resection.Dist = readStream.ReadDouble();
            resection.DxyStatus = readStream.ReadBoolean();
            resection.DzStatus = readStream.ReadBoolean();
            resection.FbOffset = readStream.ReadDouble();
            resection.HzAng = readStream.ReadDouble();
            resection.HzFrozen = readStream.ReadBoolean();
            resection.LevelFrozen = readStream.ReadBoolean();
            resection.LrOffset = readStream.ReadDouble();
            resection.MainIndex = readStream.ReadInt32();
            resection.Nach = readStream.ReadCoordinateXyz();
            resection.ObsExtraIndex = readStream.ReadInt32();
            resection.Staffht = readStream.ReadDouble();
            resection.TargetNumber = readStream.ReadInt32();
            resection.VAng = readStream.ReadDouble();
            resection.Valid = readStream.ReadBoolean();

            return resection;
        }

        /// <summary>
        /// Same field sequence as ReadResectionObsModel. Coordinates use WriteCoordinateXyz to
        /// match ReadCoordinateXyz.
        /// </summary>
        private void WriteResectionObsModel(PdnBinaryWriter writeStream, ResectionObsModel resectionObsModel)
        {
            writeStream.WriteCoordinateXyz(resectionObsModel.C);
            writeStream.WriteCoordinateXyz(resectionObsModel.D);
            writeStream.Write(resectionObsModel.DIgnore);
            writeStream.Write(resectionObsModel.Dist);
            writeStream.Write(resectionObsModel.DxyStatus);
            writeStream.Write(resectionObsModel.DzStatus);
            writeStream.Write(resectionObsModel.FbOffset);
            writeStream.Write(resectionObsModel.HzAng);
            writeStream.Write(resectionObsModel.HzFrozen);
            writeStream.Write(resectionObsModel.LevelFrozen);
            writeStream.Write(resectionObsModel.LrOffset);
            writeStream.Write(resectionObsModel.MainIndex);
            writeStream.WriteCoordinateXyz(resectionObsModel.Nach);
            writeStream.Write(resectionObsModel.ObsExtraIndex);
            writeStream.Write(resectionObsModel.Staffht);
            writeStream.Write(resectionObsModel.TargetNumber);
            writeStream.Write(resectionObsModel.VAng);
            writeStream.Write(resectionObsModel.Valid);
        }

        /// <summary>
        /// The header starts with the AlgName string, so its byte length depends on how
        /// PdnBinaryReader stores strings. Everything after it is read in a fixed order and ends
        /// with the Int32 Version.
        /// </summary>
        private ResectionHeaderRecord ReadResectionHeaderRecord(PdnBinaryReader readStream)
        {
            var resectionHeaderRecord = new ResectionHeaderRecord();
            resectionHeaderRecord.AlgName = readStream.ReadString();
            resectionHeaderRecord.Coordinate = readStream.ReadCoordinateXyz();
            resectionHeaderRecord.CoordinateSd = readStream.ReadCoordinateXyz();
            resectionHeaderRecord.CalcType = (StationCalcs)readStream.ReadInt32();
            resectionHeaderRecord.CoordinateValid = readStream.ReadBoolean();
            resectionHeaderRecord.FreeScale = readStream.ReadBoolean();
            resectionHeaderRecord.IsPlacement = readStream.ReadBoolean();
            resectionHeaderRecord.Orientation = readStream.ReadDouble();
            resectionHeaderRecord.OrientationSd = readStream.ReadDouble();
            resectionHeaderRecord.ScaleFactor = readStream.ReadDouble();
            resectionHeaderRecord.ScaleFactorSd = readStream.ReadDouble();
            resectionHeaderRecord.TheOht = readStream.ReadDouble();
            resectionHeaderRecord.Version = readStream.ReadInt32();

            return resectionHeaderRecord;
        }

        /// <summary>
        /// Mirrors ReadResectionHeaderRecord. CalcType is written as an Int32 to match the reader's
        /// cast from ReadInt32.
        /// </summary>
        private void WriteResectionHeaderRecord(PdnBinaryWriter writeStream, ResectionHeaderRecord record)
        {
            writeStream.Write(record.AlgName);
            writeStream.WriteCoordinateXyz(record.Coordinate);
            writeStream.WriteCoordinateXyz(record.CoordinateSd);
            writeStream.Write((int)record.CalcType);
            writeStream.Write(record.CoordinateValid);
            writeStream.Write(record.FreeScale);
            writeStream.Write(record.IsPlacement);
            writeStream.Write(record.Orientation);
            writeStream.Write(record.OrientationSd);
            writeStream.Write(record.ScaleFactor);
            writeStream.Write(record.ScaleFactorSd);
            writeStream.Write(record.TheOht);
            writeStream.Write(record.Version);
        }

        #endregion ResectionNodeModel

        #region TotalStationNodeModel

        /// <summary>
        /// Reads count plain total-station records, each of fixed size.
        /// </summary>
        private List<TotalStationNodeModel> ReadTotalStationNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<TotalStationNodeModel> nodeList = new List<TotalStationNodeModel>();
            for (int i = 0; i < count; i++)
            {
                TotalStationNodeModel nodeLocal = ReadTotalStationNodeModel(readStream);
                nodeList.Add(nodeLocal);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list becomes count 0. WriteNodeModelList passes only the non-verify total-station
        /// nodes here.
        /// </summary>
        private void WriteTotalStationNodeModelList(PdnBinaryWriter writeStream, List<TotalStationNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<TotalStationNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteTotalStationNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// The optional node lets ReadTotalStationVerifyNodeModel supply an instance whose header
        /// it has already read. Otherwise the header is read here. The body is six doubles and two
        /// Int32 indices, ending with InstNodeIndex.
        /// </summary>
        private TotalStationNodeModel ReadTotalStationNodeModel(PdnBinaryReader readStream, TotalStationNodeModel totalStationNode = null)
        {
            if (totalStationNode == null)
            {
                totalStationNode = ReadBaseNodeModel<TotalStationNodeModel>(readStream);
            }

            totalStationNode.D = readStream.ReadDouble();
            totalStationNode.Fb = readStream.ReadDouble();
            totalStationNode.H = readStream.ReadDouble();
            totalStationNode.Lr = readStream.ReadDouble();
            totalStationNode.ObexInd = readStream.ReadInt32();
            totalStationNode.StaffHt = readStream.ReadDouble();
            totalStationNode.V = readStream.ReadDouble();
            totalStationNode.InstNodeIndex = readStream.ReadInt32();

            return totalStationNode;
        }

        /// <summary>
        /// Verify total-station nodes are written through this method too and carry no extra
        /// fields. Only the slot they sit in sets them apart from plain records.
        /// </summary>
        private void WriteTotalStationNodeModel(PdnBinaryWriter writeStream, TotalStationNodeModel node)
        {
            WriteBaseNodeModel(writeStream, node);

            writeStream.Write(node.D);
            writeStream.Write(node.Fb);
            writeStream.Write(node.H);
            writeStream.Write(node.Lr);
            writeStream.Write(node.ObexInd);
            writeStream.Write(node.StaffHt);
            writeStream.Write(node.V);
            writeStream.Write(node.InstNodeIndex);
        }

        #endregion TotalStationNodeModel

        #region VerifyGnssNodeModel

        /// <summary>
        /// Reads count verify GNSS records, whose layout is identical to plain GNSS records.
        /// </summary>
        private List<VerifyGnssNodeModel> ReadVerifyGnssNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<VerifyGnssNodeModel> nodeList = new List<VerifyGnssNodeModel>();
            for (int i = 0; i < count; i++)
            {
                VerifyGnssNodeModel verifyGnssNode = ReadVerifyGnssNodeModel(readStream);
                nodeList.Add(verifyGnssNode);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list becomes count 0.
        /// </summary>
        private void WriteVerifyGnssNodeModelList(PdnBinaryWriter writeStream, List<VerifyGnssNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<VerifyGnssNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteVerifyGnssNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// The header is read into a VerifyGnssNodeModel so the concrete type is kept.
        /// ReadGnssNodeModel then fills in the GNSS body on that same instance and returns it,
        /// which is why the cast succeeds.
        /// </summary>
        private VerifyGnssNodeModel ReadVerifyGnssNodeModel(PdnBinaryReader readStream)
        {
            VerifyGnssNodeModel verifyGnssNode = ReadBaseNodeModel<VerifyGnssNodeModel>(readStream);
            verifyGnssNode = (VerifyGnssNodeModel)ReadGnssNodeModel(readStream, verifyGnssNode);

            return verifyGnssNode;
        }

        /// <summary>
        /// A verify GNSS record adds nothing to the plain GNSS layout. It differs from a plain GNSS
        /// record only by being written under the VerifyGPSPoint slot.
        /// </summary>
        private void WriteVerifyGnssNodeModel(PdnBinaryWriter writeStream, VerifyGnssNodeModel node)
        {
            WriteGnssNodeModel(writeStream, node);
        }

        #endregion VerifyGnssNodeModel

        #region VerifyTotalStationNodeModel

        /// <summary>
        /// Reads count verify total-station records, with the same layout as plain total-station
        /// records.
        /// </summary>
        private List<VerifyTotalStationNodeModel> ReadVerifyTotalStationNodeModelList(PdnBinaryReader readStream, int count)
        {
            List<VerifyTotalStationNodeModel> nodeList = new List<VerifyTotalStationNodeModel>();
            for (int i = 0; i < count; i++)
            {
                VerifyTotalStationNodeModel nodeLocalVerify = ReadTotalStationVerifyNodeModel(readStream);
                nodeList.Add(nodeLocalVerify);
            }

            return nodeList;
        }

        /// <summary>
        /// A null list becomes count 0.
        /// </summary>
        private void WriteVerifyTotalStationNodeModelList(PdnBinaryWriter writeStream, List<VerifyTotalStationNodeModel> nodeList)
        {
            if (nodeList == null)
            {
                nodeList = new List<VerifyTotalStationNodeModel>();
            }

            writeStream.Write(nodeList.Count);
            foreach (var node in nodeList)
            {
                WriteVerifyTotalStationNodeModel(writeStream, node);
            }
        }

        /// <summary>
        /// Same pattern as the GNSS verify reader: the header is read into the concrete verify type
        /// first, then the total-station body is filled in on that instance, so the cast back
        /// succeeds.
        /// </summary>
        private VerifyTotalStationNodeModel ReadTotalStationVerifyNodeModel(PdnBinaryReader readStream)
        {
            VerifyTotalStationNodeModel verifyTotalStationNode = ReadBaseNodeModel<VerifyTotalStationNodeModel>(readStream);
            verifyTotalStationNode = (VerifyTotalStationNodeModel)ReadTotalStationNodeModel(readStream, verifyTotalStationNode);

            return verifyTotalStationNode;
        }

        /// <summary>
        /// Delegates entirely to the total-station writer, which writes the header and body.
        /// </summary>
        private void WriteVerifyTotalStationNodeModel(PdnBinaryWriter writeStream, VerifyTotalStationNodeModel node)
        {
            WriteTotalStationNodeModel(writeStream, node);
        }

        #endregion VerifyTotalStationNodeModel

        #region Shared BaseElements

        /// <summary>
        /// Creates the concrete node type, which is why T needs the new() constraint, and reads the
        /// header every record begins with: Int32 Index, Guid, Int64 TimeStamp. Callers then read
        /// type-specific fields onto the returned instance.
        /// </summary>
        private T ReadBaseNodeModel<T>(PdnBinaryReader readStream) where T : BaseNodeModel, new()
        {
            T node = new T();

            node.Index = readStream.ReadInt32();
            node.Guid = readStream.ReadGuid();
            node.TimeStamp = readStream.ReadInt64();

            return node;
        }

        /// <summary>
        /// Writes the three header fields in the order ReadBaseNodeModel reads them. Every per-type
        /// writer calls this, directly or through a parent type's writer, before writing its own
        /// fields.
        /// </summary>
        private void WriteBaseNodeModel(PdnBinaryWriter writeStream, BaseNodeModel node)
        {
            writeStream.Write(node.Index);
            writeStream.Write(node.Guid);
            writeStream.Write(node.TimeStamp);
        }

        #endregion Shared BaseElements
    }
}
