/*
 * Converts construction records between the pdn binary layout and typed construction models. Each
 * record is the same nine fields in a fixed order: angle, three node indexes, type code, mid-point
 * flag, offset, radius and sense count. The reader decodes all nine fields, then picks a model
 * class from the type code and copies only the fields that class uses. The writer matches on the
 * model class, fills the unused fields with defaults and writes all nine in the same order. Lists
 * start with an int32 count, and the three so_ types are dropped when reading and when writing.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;
using Brimeto.Solvarix.Storage.Core.Model.Construction;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Keeps only the diagnostics reference; every method works from the stream and the arguments
    /// it is given.
    /// </summary>
    public class PdnFileWorkerConstructions
    {
        private readonly IDiagnostics.IDiagnostics _diagnostics;

        /// <summary>
        /// Passed as the source tag when WriteConstructionModel reports a model class it does not
        /// recognise.
        /// </summary>
        private const string DiagnosticsTag = "PdnFileWorkerConstructions";

        /// <summary>
        /// PdnFileWorkerConstructions - Constructor
        /// </summary>
        /// <param name="diagnostics">IDiagnostics reference</param>
        public PdnFileWorkerConstructions(IDiagnostics.IDiagnostics diagnostics)
        {
            _diagnostics = diagnostics;
        }

        /// <summary>
        /// ReadConstructionsModelList - Read the construction model list from pdn.
        /// </summary>
        /// <param name="readStream">Read-stream on pdn file.</param>
        /// <returns>The construction model list.</returns>
        public List<BaseConstructionModel> ReadConstructionsModelList(PdnBinaryReader readStream)
        {
            var result = new List<BaseConstructionModel>();

            // An int32 count comes before the records; a count of zero or less gives an empty list
            // and nothing more is read.
            var count = readStream.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                // Every record is read in full, even one that is dropped afterwards, so the stream
                // stays positioned at the start of the next record. A null here means an unknown
                // type code whose nine fields have already been consumed.
                var model = ReadBaseConstructionModel(readStream);
                if (model != null)
                {
                    // ReadBaseConstructionModel still builds models for the so_ variants, and they
                    // are discarded here. For example, a count of 3 where one record is
                    // so_oblique_construct yields 2 models.
                    switch (model.ConstructionType)
                    {
                        case ConstructType.so_parallel_construct:
                        case ConstructType.so_oblique_construct:
                        case ConstructType.so_parallel_constructthroughpoint:
                            continue;  // skip these types - they are not allowed in solvarix11
                    }

                    result.Add(model);
                }
            }

            return result;
        }

        /// <summary>
        /// WriteConstructionModelList - Write list of Constructions BaseConstructionModel.
        /// </summary>
        /// <param name="writeStream">Write stream on pdn file.</param>
        /// <param name="constructionModelList">List of construction model to be written.</param>
        public void WriteConstructionModelList(PdnBinaryWriter writeStream, List<BaseConstructionModel> constructionModelList)
        {
            // A null list is written as a count of 0, which the reader sees as an empty section.
            if (constructionModelList == null)
            {
                constructionModelList = new List<BaseConstructionModel>();
            }

            // Filtering before the count is written keeps the count equal to the number of records
            // that follow. Writing the unfiltered Count would make the reader consume the wrong
            // number of nine-field records.
            var allowedModels = constructionModelList.FindAll(IsAllowedInPdn);
            writeStream.Write(allowedModels.Count);
            foreach (var model in allowedModels)
            {
                WriteConstructionModel(writeStream, model);
            }
        }

        /// <summary>
        /// IsAllowedInPdn - Check whether a construction model may be written to pdn.
        /// </summary>
        /// <param name="model">Construction model that is checked.</param>
        /// <returns>False for types that are skipped.</returns>
        private static bool IsAllowedInPdn(BaseConstructionModel model)
        {
            // Matches the skip list in ReadConstructionsModelList, so read and write drop the same
            // types.
            switch (model.ConstructionType)
            {
                case ConstructType.so_parallel_construct:
                case ConstructType.so_oblique_construct:
                case ConstructType.so_parallel_constructthroughpoint:
                    return false; // skip these types - they are not allowed in solvarix11
            }

            return true;
        }

        /// <summary>
        /// ReadBaseConstructionModel - Read a construction model from pdn.
        /// </summary>
        /// <param name="readStream">Read-stream on pdn file.</param>
        /// <returns>The construction model.</returns>
        public BaseConstructionModel ReadBaseConstructionModel(PdnBinaryReader readStream)
        {
            // These reads define the record layout: a double, three int32, an int32 type code, a
            // bool, two doubles and an int32. The order must match the writes at the end of
            // WriteConstructionModel exactly.
            var angle = readStream.ReadDouble();
            var nodeIndex1 = readStream.ReadInt32();
            var nodeIndex2 = readStream.ReadInt32();
            var nodeIndex3 = readStream.ReadInt32();
            // The cast accepts any int32, and a code with no case below falls through to the null
            // return.
            var construcType = (ConstructType)readStream.ReadInt32();
            var midPoint = (readStream.ReadBoolean());
            var offset = readStream.ReadDouble();
            var radius = readStream.ReadDouble();
            var senseCount = readStream.ReadInt32();

            // The plain variants force NodeIndex3 to -1, while the through-point variants keep the
            // stored value. Bearing models never get NodeIndex2, and circle3 keeps all three nodes
            // but no radius or sense count.
            switch (construcType)
            {
                case ConstructType.parallel_construct:
                case ConstructType.so_parallel_construct:
                    {
                        // Parallel models carry no mid-point or angle, so those values are
                        // discarded here and are written back later as false and 0.0.
                        var model = new ParallelConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = nodeIndex2;
                        model.NodeIndex3 = -1;   // ignore 3rd point in construction
                        model.Offset = offset;
                        model.SenseCount = senseCount;
                        model.ConstructionType = construcType;
                        return model;
                    }

                case ConstructType.normal_construct:
                    {
                        var model = new NormalConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = nodeIndex2;
                        model.NodeIndex3 = -1;   // ignore 3rd point in construction
                        model.Offset = offset;
                        model.SenseCount = senseCount;
                        model.MidPoint = midPoint;
                        model.ConstructionType = construcType;
                        return model;
                    }

                case ConstructType.oblique_construct:
                case ConstructType.so_oblique_construct:
                    {
                        var model = new ObliqueConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = nodeIndex2;
                        model.NodeIndex3 = -1;   // ignore 3rd point in construction
                        model.Offset = offset;
                        model.SenseCount = senseCount;
                        model.MidPoint = midPoint;
                        model.Angle = angle;
                        model.ConstructionType = construcType;
                        return model;
                    }

                case ConstructType.bearing_construct:
                    {
                        var model = new BearingConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex3 = -1;   // ignore 3rd point in construction
                        model.Angle = angle;
                        model.ConstructionType = construcType;
                        return model;
                    }

                // Uses the same class as parallel_construct, so only ConstructionType and
                // NodeIndex3 tell the two apart. The writer therefore takes the type code from
                // ConstructionType, not from the class.
                case ConstructType.parallel_constructthroughpoint:
                case ConstructType.so_parallel_constructthroughpoint:
                    {
                        var model = new ParallelConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = nodeIndex2;
                        model.NodeIndex3 = nodeIndex3;
                        model.Offset = offset;
                        model.SenseCount = senseCount;
                        model.ConstructionType = construcType;
                        return model;
                    }

                case ConstructType.normal_constructthroughpoint:
                    {
                        var model = new NormalConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = nodeIndex2;
                        model.NodeIndex3 = nodeIndex3;
                        model.Offset = offset;
                        model.SenseCount = senseCount;
                        model.MidPoint = midPoint;
                        model.ConstructionType = construcType;
                        return model;
                    }

                case ConstructType.oblique_constructthroughpoint:
                    {
                        var model = new ObliqueConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = nodeIndex2;
                        model.NodeIndex3 = nodeIndex3;
                        model.Offset = offset;
                        model.SenseCount = senseCount;
                        model.MidPoint = midPoint;
                        model.Angle = angle;
                        model.ConstructionType = construcType;
                        return model;
                    }

                case ConstructType.bearing_constructthroughpoint:
                    {
                        var model = new BearingConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex3 = nodeIndex3;
                        model.Angle = angle;
                        model.ConstructionType = construcType;
                        return model;
                    }

                // Same class as circle1_constructthroughpoint below, but this variant forces
                // NodeIndex2 to -1 while the through-point one keeps it.
                case ConstructType.circle1_construct:
                    {
                        var model = new Circle1ConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = -1;    // ignore 2nd point in construction
                        model.Radius = radius;
                        model.ConstructionType = construcType;
                        return model;
                    }

                case ConstructType.circle2_construct:
                    {
                        var model = new Circle2ConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = nodeIndex2;
                        model.Radius = radius;
                        model.SenseCount = senseCount;
                        model.ConstructionType = construcType;
                        return model;
                    }

                case ConstructType.circle3_construct:
                    {
                        var model = new Circle3ConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = nodeIndex2;
                        model.NodeIndex3 = nodeIndex3;
                        model.ConstructionType = construcType;
                        return model;
                    }

                case ConstructType.circle1_constructthroughpoint:
                    {
                        var model = new Circle1ConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.NodeIndex2 = nodeIndex2;
                        model.Radius = radius;
                        model.ConstructionType = construcType;
                        return model;
                    }

                // Only the first node is kept; all other decoded fields are dropped.
                case ConstructType.point_construct:
                    {
                        var model = new PointConstructionModel();
                        model.NodeIndex1 = nodeIndex1;
                        model.ConstructionType = construcType;
                        return model;
                    }
            }

            // Reached for any type code without a case; ReadConstructionsModelList skips the null.
            return null;
        }

        /// <summary>
        /// WriteConstructionModel - Write a construction model to pdn.
        /// </summary>
        /// <param name="writeStream">Write stream on pdn</param>
        /// <param name="baseConstructionModel">Construction model to be written.</param>
        public void WriteConstructionModel(PdnBinaryWriter writeStream, BaseConstructionModel baseConstructionModel)
        {
            // These defaults are written for fields a model class does not carry. For example, a
            // PointConstructionModel with NodeIndex1 5 is written as 0.0, 5, -1, -1, its type
            // code, false, 0.0, 0.0, 0.
            var angle = 0.0;
            var nodeIndex1 = -1;
            var nodeIndex2 = -1;
            var nodeIndex3 = -1;
            // For an unrecognised class this default code is written with -1 node indexes, so the
            // record still has nine fields and the stream stays aligned. Reading that record back
            // gives a parallel model.
            var construcType = ConstructType.parallel_construct;
            var midPoint = false;
            var offset = 0.0;
            var radius = 0.0;
            var senseCount = 0;

            // Type patterns are tested from top to bottom, so a derived class must be listed
            // before any base class that also appears here, or its own case is never reached.
            switch (baseConstructionModel)
            {
                // This one case covers both the plain and the through-point parallel codes,
                // because the code is copied from the model.
                case ParallelConstructionModel parallelConstructionModel:
                    nodeIndex1 = parallelConstructionModel.NodeIndex1;
                    nodeIndex2 = parallelConstructionModel.NodeIndex2;
                    nodeIndex3 = parallelConstructionModel.NodeIndex3;
                    construcType = parallelConstructionModel.ConstructionType;
                    offset = parallelConstructionModel.Offset;
                    senseCount = parallelConstructionModel.SenseCount;
                    break;
                case ObliqueConstructionModel obliqueConstructionModel:
                    angle = obliqueConstructionModel.Angle;
                    nodeIndex1 = obliqueConstructionModel.NodeIndex1;
                    nodeIndex2 = obliqueConstructionModel.NodeIndex2;
                    nodeIndex3 = obliqueConstructionModel.NodeIndex3;
                    construcType = obliqueConstructionModel.ConstructionType;
                    midPoint = obliqueConstructionModel.MidPoint;
                    offset = obliqueConstructionModel.Offset;
                    senseCount = obliqueConstructionModel.SenseCount;
                    break;
                case NormalConstructionModel normalConstructionModel:
                    nodeIndex1 = normalConstructionModel.NodeIndex1;
                    nodeIndex2 = normalConstructionModel.NodeIndex2;
                    nodeIndex3 = normalConstructionModel.NodeIndex3;
                    construcType = normalConstructionModel.ConstructionType;
                    midPoint = normalConstructionModel.MidPoint;
                    offset = normalConstructionModel.Offset;
                    senseCount = normalConstructionModel.SenseCount;
                    break;
                // NodeIndex2 stays -1, which matches the reader, since it never sets NodeIndex2 on
                // bearing models.
                case BearingConstructionModel bearingConstructionModel:
                    angle = bearingConstructionModel.Angle;
                    nodeIndex1 = bearingConstructionModel.NodeIndex1;
                    nodeIndex3 = bearingConstructionModel.NodeIndex3;
                    construcType = bearingConstructionModel.ConstructionType;
                    break;
                case Circle2ConstructionModel circle2ConstructionModel:
                    nodeIndex1 = circle2ConstructionModel.NodeIndex1;
                    nodeIndex2 = circle2ConstructionModel.NodeIndex2;
                    construcType = circle2ConstructionModel.ConstructionType;
                    radius = circle2ConstructionModel.Radius;
                    senseCount = circle2ConstructionModel.SenseCount;
                    break;
                // Writes both nodes and the radius but no sense count. For circle1_construct,
                // NodeIndex2 is normally the -1 set by the reader.
                case Circle1ConstructionModel circleConstructionModel:
                    nodeIndex1 = circleConstructionModel.NodeIndex1;
                    nodeIndex2 = circleConstructionModel.NodeIndex2;
                    construcType = circleConstructionModel.ConstructionType;
                    radius = circleConstructionModel.Radius;
                    break;
                case Circle3ConstructionModel circle3ConstructionModel:
                    nodeIndex1 = circle3ConstructionModel.NodeIndex1;
                    nodeIndex2 = circle3ConstructionModel.NodeIndex2;
                    nodeIndex3 = circle3ConstructionModel.NodeIndex3;
                    construcType = circle3ConstructionModel.ConstructionType;
                    break;
                case PointConstructionModel pointConstructionModel:
                    nodeIndex1 = pointConstructionModel.NodeIndex1;
                    construcType = pointConstructionModel.ConstructionType;
                    break;
                default:
                    // Logged at Information level only; the record is still written with default
                    // values below.
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"WriteConstructionModel: baseConstructionModel is unknown {baseConstructionModel}", DiagnosticsLevel.Information);
                    break;
            }

            // The write order must match the read order in ReadBaseConstructionModel field for
            // field, or every later record in the stream shifts.
            writeStream.Write(angle);
            writeStream.Write(nodeIndex1);
            writeStream.Write(nodeIndex2);
            writeStream.Write(nodeIndex3);
            writeStream.Write((int)construcType);
            writeStream.Write(midPoint);
            writeStream.Write(offset);
            writeStream.Write(radius);
            writeStream.Write(senseCount);
        }
    }
}
