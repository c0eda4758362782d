/*
 * Reads and writes lists of graphic models on the PDN binary stream: a count, then one record per
 * model. Each record starts with a type id that picks the reader or writer. Then comes a base
 * block handled by shared helpers, holding the bounding box, the id again, the layer and style
 * indices, status flags, node indices and a GUID. A tail specific to the type follows. Paired read
 * and write methods must handle fields in the same order, because the stream has no field markers.
 * Only the base reader changes its layout with the stream's version.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Graphic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of reads and writes. The only version
    /// information comes from PdnBinaryReader.PdnVersion, which only the base block reader
    /// consults.
    /// </summary>
    public class PdnFileWorkerGraphics
    {
        #region Read
        /// <summary>
        /// Rebuilds the list in stream order. For each entry it reads a type tag and hands the
        /// stream to the matching type reader, which consumes that model's whole body.
        /// </summary>
        public List<BaseGraphicModel> ReadGraphicModelList(PdnBinaryReader readStream)
        {
            List<BaseGraphicModel> graphicModeList = new List<BaseGraphicModel>();

            // Element count prefix. Zero or a negative value skips the loop and yields an empty
            // list, never null.
            int count = readStream.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                // This tag only selects the reader. ReadBaseGraphicModel reads a second copy of
                // the id from inside the base block and stores that one on the model.
                GraphicType id = (GraphicType)readStream.ReadInt32();
              
                // Fifteen GraphicType values have cases here, matching the fifteen in
                // WriteGraphicModelList. Each case must consume exactly its type's body, since the
                // next iteration reads the next tag straight after it.
                switch (id)
                {
                    case GraphicType.GraphRect2:
                        Rect2GraphicModel rect2GraphicModel = ReadRect2GraphicModel(readStream);
                        graphicModeList.Add(rect2GraphicModel);
                        break;
                    case GraphicType.GraphRect3:
                        Rect3GraphicModel rect3GraphicModel = ReadRect3GraphicModel(readStream);
                        graphicModeList.Add(rect3GraphicModel);
                        break;
                    case GraphicType.GraphPolyMix:
                        PolyMixGraphicModel polyMixGraphicModel = ReadPolyMixGraphicModel(readStream);
                        graphicModeList.Add(polyMixGraphicModel);
                        break;
                    case GraphicType.GraphArc:
                        Arc3GraphicModel arc3GraphicModel = ReadArc3GraphicModel(readStream);
                        graphicModeList.Add(arc3GraphicModel);
                        break;
                    case GraphicType.GraphCircle:
                        CircleGraphicModel circleGraphicModel = ReadCircleGraphicModel(readStream);
                        graphicModeList.Add(circleGraphicModel);
                        break;
                    case GraphicType.GraphCircle2:
                        Circle2GraphicModel circle2GraphicModel = ReadCircle2GraphicModel(readStream);
                        graphicModeList.Add(circle2GraphicModel);
                        break;
                    case GraphicType.GraphCircle3:
                        Circle3GraphicModel circle3GraphicModel = ReadCircle3GraphicModel(readStream);
                        graphicModeList.Add(circle3GraphicModel);
                        break;
                    case GraphicType.GraphFlowLine:
                        FlowLineGraphicModel flowLineGraphicModel = ReadFlowLineGraphicModel(readStream);
                        graphicModeList.Add(flowLineGraphicModel);
                        break;
                    case GraphicType.GraphLine:
                        LineGraphicModel lineGraphicModel = ReadLineGraphicModel(readStream);
                        graphicModeList.Add(lineGraphicModel);
                        break;
                    case GraphicType.GraphPermStn:
                        PermStrGraphicModel permStrGraphicModel = ReadPermStrGraphicModel(readStream);
                        graphicModeList.Add(permStrGraphicModel);
                        break;
                    case GraphicType.GraphPoint:
                        PointGraphicModel pointGraphicModel = ReadPointGraphicModel(readStream);
                        graphicModeList.Add(pointGraphicModel);
                        break;
                    case GraphicType.GraphPolyPolyline:
                        PolyLineGraphicModel polyLineGraphicModel = ReadPolyLineGraphicModel(readStream);
                        graphicModeList.Add(polyLineGraphicModel);
                        break;
                    case GraphicType.GraphSymbol:
                        SymbolGraphicModel symbolGraphicModel = ReadSymbolGraphicModel(readStream);
                        graphicModeList.Add(symbolGraphicModel);
                        break;
                    case GraphicType.GraphText:
                        TextGraphicModel textGraphicModel = ReadTextGraphicModel(readStream);
                        graphicModeList.Add(textGraphicModel);
                        break;
                    case GraphicType.GraphDimLine:
                        DimLenGraphicModel dimLenGraphicModel = ReadDimLenGraphicModel(readStream);
                        graphicModeList.Add(dimLenGraphicModel);
                        break;
                }
            }

            return graphicModeList;
        }
        #endregion

        #region Write
        /// <summary>
        /// Writes the mirror image of ReadGraphicModelList: a count, then a tag and a body for each
        /// model, so the result can be read back by that method.
        /// </summary>
        public void WriteGraphicModelList(PdnBinaryWriter writeStream, List<BaseGraphicModel> graphicModelList)
        {
            // A null list is written as an empty one, so the stream gets a count of 0 and no
            // records rather than throwing.
            if (graphicModelList == null)
            {
                graphicModelList = new List<BaseGraphicModel>();
            }

            // The count goes first because the reader sizes its loop from it before seeing any
            // record.
            writeStream.Write(graphicModelList.Count);
            foreach (var graphicModel in graphicModelList)
            {
                // This tag duplicates the Id that WriteBaseGraphicModel writes again inside the
                // body. Both copies are needed because the reader consumes both: one for dispatch
                // and one stored on the model.
                writeStream.Write((int)graphicModel.Id);
                // The "as" casts rely on Id matching the model's runtime class, because the type
                // writer is chosen from Id alone.
                switch (graphicModel.Id)
                {
                    case GraphicType.GraphRect2:
                        WriteRect2GraphicModel(writeStream, graphicModel as Rect2GraphicModel);
                        break;
                    case GraphicType.GraphRect3:
                        WriteRect3GraphicModel(writeStream, graphicModel as Rect3GraphicModel);
                        break;
                    case GraphicType.GraphPolyMix:
                        WritePolyMixGraphicModel(writeStream, graphicModel as PolyMixGraphicModel);
                        break;
                    case GraphicType.GraphArc:
                        WriteArc3GraphicModel(writeStream, graphicModel as Arc3GraphicModel);
                        break;
                    case GraphicType.GraphCircle:
                        WriteCircleGraphicModel(writeStream, graphicModel as CircleGraphicModel);
                        break;
                    case GraphicType.GraphCircle2:
                        WriteCircle2GraphicModel(writeStream, graphicModel as Circle2GraphicModel);
                        break;
                    case GraphicType.GraphCircle3:
                        WriteCircle3GraphicModel(writeStream, graphicModel as Circle3GraphicModel);
                        break;
                    case GraphicType.GraphFlowLine:
                        WriteFlowLineGraphicModel(writeStream, graphicModel as FlowLineGraphicModel);
                        break;
                    case GraphicType.GraphLine:
                        WriteLineGraphicModel(writeStream, graphicModel as LineGraphicModel);
                        break;
                    case GraphicType.GraphPermStn:
                        WritePermStrGraphicModel(writeStream, graphicModel as PermStrGraphicModel);
                        break;
                    case GraphicType.GraphPoint:
                        WritePointGraphicModel(writeStream, graphicModel as PointGraphicModel);
                        break;
                    case GraphicType.GraphPolyPolyline:
                        WritePolyLineGraphicModel(writeStream, graphicModel as PolyLineGraphicModel);
                        break;
                    case GraphicType.GraphSymbol:
                        WriteSymbolGraphicModel(writeStream, graphicModel as SymbolGraphicModel);
                        break;
                    case GraphicType.GraphText:
                        WriteTextGraphicModel(writeStream, graphicModel as TextGraphicModel);
                        break;
                    case GraphicType.GraphDimLine:
                        WriteDimLenGraphicModel(writeStream, graphicModel as DimLenGraphicModel);
                        break;
                }
            }
        }
        #endregion

        #region Rect2 + Rect3
        /// <summary>
        /// Creates a model of the requested subclass and fills the fields shared by all graphic
        /// types. Every type reader in this class calls it first, before reading its own tail.
        /// </summary>
        private T ReadBaseGraphicModel<T>(PdnBinaryReader readStream)
            where T : BaseGraphicModel, new()
        {
            T baseGraphicModel = new T();
            // The bounding box comes first in the base block, ahead of the id.
            // WriteBaseGraphicModel keeps the same order.
            baseGraphicModel.BoxRectangle = readStream.ReadRectangleBox();
            baseGraphicModel.Id = (GraphicType)readStream.ReadInt32();
            // The layout of the index fields depends on the stream's version. Above 4000 there are
            // three ints: layer, style and area style.
            if ((int)readStream.PdnVersion > 4000)
            {
                baseGraphicModel.LayerIndex = readStream.ReadInt32();
                baseGraphicModel.StyleIndex = readStream.ReadInt32();
                baseGraphicModel.AreaStyleIndex = readStream.ReadInt32();
            }
            else
            {
                // At or below 4000 one int is always read first. Its meaning depends on the branch
                // below.
                int layerStyleIndex = readStream.ReadInt32();
                // For exactly V4000, two more ints follow and give the layer and style. The first
                // int read above is then dropped. That makes three ints consumed, but area style
                // is never set.
                if (readStream.PdnVersion == PdnVersion.V4000)
                {
                    baseGraphicModel.LayerIndex = readStream.ReadInt32();
                    baseGraphicModel.StyleIndex = readStream.ReadInt32();
                }
                else
                {
                    // For older versions the single int is the layer index. StyleIndex and
                    // AreaStyleIndex keep the values the new model was created with.
                    baseGraphicModel.LayerIndex = layerStyleIndex;
                }
            }
            // Status flags follow the indices in every version branch.
            baseGraphicModel.GraphicsStatusModes = (GraphicsStatusModes)readStream.ReadInt32();

            // The node list is prefixed by its count and always ends up non-null. A count of 0
            // gives an empty list.
            baseGraphicModel.NodeIndices = new List<int>();
            int nmbNodeCount = readStream.ReadInt32();
            for (int i = 0; i < nmbNodeCount; i++)
            {
                baseGraphicModel.NodeIndices.Add(readStream.ReadInt32());
            }
            // The GUID closes the base block. The type-specific tail starts right after it.
            baseGraphicModel.Guid = readStream.ReadGuid();

            return baseGraphicModel;
        }

        /// <summary>
        /// Emits the base block that ReadBaseGraphicModel parses. It always writes layer, style and
        /// area style as three ints, the same layout that reader takes when the version is above
        /// 4000.
        /// </summary>
        private void WriteBaseGraphicModel(PdnBinaryWriter writeStream, BaseGraphicModel baseGraphicModel)
        {
            writeStream.Write(baseGraphicModel.BoxRectangle);
            writeStream.Write((int)baseGraphicModel.Id);
            writeStream.Write(baseGraphicModel.LayerIndex);
            writeStream.Write(baseGraphicModel.StyleIndex);
            writeStream.Write(baseGraphicModel.AreaStyleIndex);
            writeStream.Write((int)baseGraphicModel.GraphicsStatusModes);

            // The node indices must come out as a count followed by the ints, because
            // ReadBaseGraphicModel reads a count before the values.
            writeStream.Write(baseGraphicModel.NodeIndices, false);
            writeStream.Write(baseGraphicModel.Guid);
        }

        /// <summary>
        /// A Rect2 is the base block followed by one double for the rectangle height.
        /// </summary>
        private Rect2GraphicModel ReadRect2GraphicModel(PdnBinaryReader readStream)
        {
            Rect2GraphicModel rect2GraphicModel = ReadBaseGraphicModel<Rect2GraphicModel>(readStream);
            rect2GraphicModel.RectangleHeight = readStream.ReadDouble();

            return rect2GraphicModel;
        }

        private void WriteRect2GraphicModel(PdnBinaryWriter writeStream, Rect2GraphicModel rect2GraphicModel)
        {
            WriteBaseGraphicModel(writeStream, rect2GraphicModel);
            writeStream.Write(rect2GraphicModel.RectangleHeight);
        }

        /// <summary>
        /// A Rect3 has no tail, so its record is just the base block. The same holds for Circle2,
        /// Circle3 and Line.
        /// </summary>
        private Rect3GraphicModel ReadRect3GraphicModel(PdnBinaryReader readStream)
        {
            return ReadBaseGraphicModel<Rect3GraphicModel>(readStream);
        }

        private void WriteRect3GraphicModel(PdnBinaryWriter writeStream, Rect3GraphicModel rect3GraphicModel)
        {
            WriteBaseGraphicModel(writeStream, rect3GraphicModel);
        }
        #endregion

        #region PolyMix
        /// <summary>
        /// A PolyMix is the base block followed by a counted list of mixed poly elements.
        /// </summary>
        private PolyMixGraphicModel ReadPolyMixGraphicModel(PdnBinaryReader readStream)
        {
            PolyMixGraphicModel polyMixGraphicModel = ReadBaseGraphicModel<PolyMixGraphicModel>(readStream);
            polyMixGraphicModel.PolyMixElementList = ReadPolyMixElementModelList(readStream);

            return polyMixGraphicModel;
        }

        private void WritePolyMixGraphicModel(PdnBinaryWriter writeStream, PolyMixGraphicModel polyMixGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, polyMixGraphicModel);
            WritePolyMixElementModelList(writeStream, polyMixGraphicModel.PolyMixElementList);
        }

        /// <summary>
        /// Reads a count and then that many elements. The result is never null, and a count of 0
        /// gives an empty list.
        /// </summary>
        private List<PolyMixElementModel> ReadPolyMixElementModelList(PdnBinaryReader readStream)
        {
            int polyMixCount = readStream.ReadInt32();
            List<PolyMixElementModel> polyMixElementModelList = new List<PolyMixElementModel>();
            for (int i = 0; i < polyMixCount; i++)
            {
                PolyMixElementModel polyMixElementModel = ReadPolyMixElementModel(readStream);
                polyMixElementModelList.Add(polyMixElementModel);
            }

            return polyMixElementModelList;
        }

        /// <summary>
        /// Writes the count and then each element in list order, mirroring
        /// ReadPolyMixElementModelList.
        /// </summary>
        private void WritePolyMixElementModelList(PdnBinaryWriter writeStream, List<PolyMixElementModel> polyMixElementList)
        {
            // A null element list is written as a count of 0, which the reader turns back into an
            // empty list.
            if (polyMixElementList == null)
            {
                polyMixElementList = new List<PolyMixElementModel>();
            }

            writeStream.Write(polyMixElementList.Count);
            foreach (var polyMixElementModel in polyMixElementList)
            {
                WritePolyMixElementModel(writeStream, polyMixElementModel);
            }
        }

        /// <summary>
        /// Each element is a polymix type, a node count, that many node indices and a GUID.
        /// </summary>
        private PolyMixElementModel ReadPolyMixElementModel(PdnBinaryReader readStream)
        {
            PolyMixElementModel polyMixElementModel = new PolyMixElementModel();
            polyMixElementModel.PmePolyMixType = (PolymixType)readStream.ReadInt32();
            // The count read here is also stored on the element, and it drives the loop below.
            polyMixElementModel.PmeNodeCount = readStream.ReadInt32();

            polyMixElementModel.NodeIndexList = new List<int>();
            for (int i = 0; i < polyMixElementModel.PmeNodeCount; i++)
            {
                polyMixElementModel.NodeIndexList.Add(readStream.ReadInt32());
            }
            polyMixElementModel.Guid = readStream.ReadGuid();

            return polyMixElementModel;
        }

        /// <summary>
        /// Does not write PmeNodeCount on its own. The list write must therefore emit the count
        /// that ReadPolyMixElementModel stores in PmeNodeCount, or the two sides stop agreeing on
        /// layout.
        /// </summary>
        private void WritePolyMixElementModel(PdnBinaryWriter writeStream, PolyMixElementModel polyMixElementModel)
        {
            writeStream.Write((int)polyMixElementModel.PmePolyMixType);
            writeStream.Write(polyMixElementModel.NodeIndexList, false);
            writeStream.Write(polyMixElementModel.Guid);
        }
        #endregion

        #region Arc3
        /// <summary>
        /// An Arc3 tail is a bool flag followed by a double bulge value. Both are read even when
        /// the flag is false, so the field is always present.
        /// </summary>
        private Arc3GraphicModel ReadArc3GraphicModel(PdnBinaryReader readStream)
        {
            Arc3GraphicModel arc3GraphicModel = ReadBaseGraphicModel<Arc3GraphicModel>(readStream);
            arc3GraphicModel.DefinedByBulge = readStream.ReadBoolean();
            arc3GraphicModel.Bulge = readStream.ReadDouble();

            return arc3GraphicModel;
        }

        private void WriteArc3GraphicModel(PdnBinaryWriter writeStream, Arc3GraphicModel arc3GraphicModel)
        {
            WriteBaseGraphicModel(writeStream, arc3GraphicModel);
            writeStream.Write(arc3GraphicModel.DefinedByBulge);
            writeStream.Write(arc3GraphicModel.Bulge);
        }
        #endregion

        #region Circle
        /// <summary>
        /// A Circle adds one double for the radius after the base block.
        /// </summary>
        private CircleGraphicModel ReadCircleGraphicModel(PdnBinaryReader readStream)
        {
            CircleGraphicModel circleGraphicModel = ReadBaseGraphicModel<CircleGraphicModel>(readStream);
            circleGraphicModel.Radius = readStream.ReadDouble();
            return circleGraphicModel;
        }

        private void WriteCircleGraphicModel(PdnBinaryWriter writeStream, CircleGraphicModel circleGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, circleGraphicModel);
            writeStream.Write(circleGraphicModel.Radius);
        }

        private Circle2GraphicModel ReadCircle2GraphicModel(PdnBinaryReader readStream)
        {
            return ReadBaseGraphicModel<Circle2GraphicModel>(readStream);
        }

        private void WriteCircle2GraphicModel(PdnBinaryWriter writeStream, Circle2GraphicModel circle2GraphicModel)
        {
            WriteBaseGraphicModel(writeStream, circle2GraphicModel);
        }

        private Circle3GraphicModel ReadCircle3GraphicModel(PdnBinaryReader readStream)
        {
            return ReadBaseGraphicModel<Circle3GraphicModel>(readStream);
        }

        private void WriteCircle3GraphicModel(PdnBinaryWriter writeStream, Circle3GraphicModel circle3GraphicModel)
        {
            WriteBaseGraphicModel(writeStream, circle3GraphicModel);
        }
        #endregion

        #region FlowLine
        /// <summary>
        /// A FlowLine tail has three parts in order: a poly spec, one poly element record, then a
        /// counted list of further element records.
        /// </summary>
        private FlowLineGraphicModel ReadFlowLineGraphicModel(PdnBinaryReader readStream)
        {
            FlowLineGraphicModel flowLineGraphicModel = ReadBaseGraphicModel<FlowLineGraphicModel>(readStream);
            flowLineGraphicModel.Specification = ReadPolyRecModel(readStream);
            flowLineGraphicModel.PolyElementRec = ReadPolyElementRecModel(readStream);

            // Count of extra element records. Zero or a negative value leaves an empty, non-null
            // list.
            int count = readStream.ReadInt32();
            flowLineGraphicModel.PolyElementRecList = new List<PolyElementRecModel>();
            for (int i = 0; i < count; ++i)
            {
                PolyElementRecModel polyElementRecModel = ReadPolyElementRecModel(readStream);
                flowLineGraphicModel.PolyElementRecList.Add(polyElementRecModel);
            }
            return flowLineGraphicModel;
        }

        /// <summary>
        /// Writes the same three parts in the same order as ReadFlowLineGraphicModel. The count
        /// goes before the list so the reader can size its loop.
        /// </summary>
        private void WriteFlowLineGraphicModel(PdnBinaryWriter writeStream, FlowLineGraphicModel flowLineGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, flowLineGraphicModel);
            WritePolyRecModel(writeStream, flowLineGraphicModel.Specification);
            WritePolyElementRecModel(writeStream, flowLineGraphicModel.PolyElementRec);

            writeStream.Write(flowLineGraphicModel.PolyElementRecList.Count);
            foreach (PolyElementRecModel polyElementRecModel in flowLineGraphicModel.PolyElementRecList)
            {
                WritePolyElementRecModel(writeStream, polyElementRecModel);
            }
        }
        #endregion

        #region Line
        private LineGraphicModel ReadLineGraphicModel(PdnBinaryReader readStream)
        {
            return ReadBaseGraphicModel<LineGraphicModel>(readStream);
        }

        private void WriteLineGraphicModel(PdnBinaryWriter writeStream, LineGraphicModel lineGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, lineGraphicModel);
        }
        #endregion

        #region PermStr
        /// <summary>
        /// PermStr adds one text specification after the base block, read and written by the
        /// stream's own helpers.
        /// </summary>
        private PermStrGraphicModel ReadPermStrGraphicModel(PdnBinaryReader readStream)
        {
            PermStrGraphicModel permStrGraphicModel = ReadBaseGraphicModel<PermStrGraphicModel>(readStream);
            permStrGraphicModel.TextSpecification = readStream.ReadTextSpecification();

            return permStrGraphicModel;
        }

        private void WritePermStrGraphicModel(PdnBinaryWriter writeStream, PermStrGraphicModel permStrGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, permStrGraphicModel);
            writeStream.Write(permStrGraphicModel.TextSpecification);
        }
        #endregion

        #region Point
        /// <summary>
        /// A Point adds one int index after the base block.
        /// </summary>
        private PointGraphicModel ReadPointGraphicModel(PdnBinaryReader readStream)
        {
            PointGraphicModel pointGraphicModel = ReadBaseGraphicModel<PointGraphicModel>(readStream);
            pointGraphicModel.PointIndex = readStream.ReadInt32();

            return pointGraphicModel;
        }

        private void WritePointGraphicModel(PdnBinaryWriter writeStream, PointGraphicModel pointGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, pointGraphicModel);
            writeStream.Write(pointGraphicModel.PointIndex);
        }
        #endregion

        #region PolyLine
        /// <summary>
        /// A PolyLine adds one bool after the base block.
        /// </summary>
        private PolyLineGraphicModel ReadPolyLineGraphicModel(PdnBinaryReader readStream)
        {
            PolyLineGraphicModel polyLineGraphicModel = ReadBaseGraphicModel<PolyLineGraphicModel>(readStream);
            polyLineGraphicModel.FillMe = readStream.ReadBoolean();
            return polyLineGraphicModel;
        }

        private void WritePolyLineGraphicModel(PdnBinaryWriter writeStream, PolyLineGraphicModel polyLineGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, polyLineGraphicModel);
            writeStream.Write(polyLineGraphicModel.FillMe);
        }
        #endregion

        #region Text
        /// <summary>
        /// A Text model adds a bool and then a text specification. WriteTextGraphicModel writes
        /// them in that order too.
        /// </summary>
        private TextGraphicModel ReadTextGraphicModel(PdnBinaryReader readStream)
        {
            TextGraphicModel textGraphicModel = ReadBaseGraphicModel<TextGraphicModel>(readStream);
            textGraphicModel.OverrideLayer = readStream.ReadBoolean();
            textGraphicModel.TextSpecification = readStream.ReadTextSpecification();

            return textGraphicModel;
        }

        private void WriteTextGraphicModel(PdnBinaryWriter writeStream, TextGraphicModel textGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, textGraphicModel);
            writeStream.Write(textGraphicModel.OverrideLayer);
            writeStream.Write(textGraphicModel.TextSpecification);
        }
        #endregion

        #region DimLen
        /// <summary>
        /// A DimLen tail is four doubles in a fixed order, and WriteDimLenGraphicModel emits the
        /// same four properties in the same sequence.
        /// </summary>
        private DimLenGraphicModel ReadDimLenGraphicModel(PdnBinaryReader readStream)
        {
            DimLenGraphicModel dimLenGraphicModel = ReadBaseGraphicModel<DimLenGraphicModel>(readStream);

            dimLenGraphicModel.MeasuredLength = readStream.ReadDouble();
            dimLenGraphicModel.SdConst = readStream.ReadDouble();
            dimLenGraphicModel.MeasuredLength = readStream.ReadDouble();
            dimLenGraphicModel.Offset = readStream.ReadDouble();

            return dimLenGraphicModel;
        }

        private void WriteDimLenGraphicModel(PdnBinaryWriter writeStream, DimLenGraphicModel dimLenGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, dimLenGraphicModel);

            writeStream.Write(dimLenGraphicModel.MeasuredLength);
            writeStream.Write(dimLenGraphicModel.SdConst);
            writeStream.Write(dimLenGraphicModel.MeasuredLength);
            writeStream.Write(dimLenGraphicModel.Offset);
        }
        #endregion

        #region Symbol
        /// <summary>
        /// A Symbol tail is an int point mode, a macro rectangle, then a counted list of XYZ anchor
        /// coordinates.
        /// </summary>
        private SymbolGraphicModel ReadSymbolGraphicModel(PdnBinaryReader readStream)
        {
            SymbolGraphicModel symbolGraphicModel = ReadBaseGraphicModel<SymbolGraphicModel>(readStream);

            symbolGraphicModel.PointMode = readStream.ReadInt32();
            symbolGraphicModel.MacroRectangle = readStream.ReadMacroRectangle();

            // The anchor count decides how many coordinates follow. Zero gives an empty, non-null
            // list.
            int count = readStream.ReadInt32();
            symbolGraphicModel.Anchors = new List<CoordinateModel>();
            for (int i = 0; i < count; ++i)
            {
                CoordinateModel coordinate = readStream.ReadCoordinateXyz();
                symbolGraphicModel.Anchors.Add(coordinate);
            }

            return symbolGraphicModel;
        }

        /// <summary>
        /// Mirrors ReadSymbolGraphicModel field by field. The anchor count is written before the
        /// coordinates so the reader can size its loop.
        /// </summary>
        private void WriteSymbolGraphicModel(PdnBinaryWriter writeStream, SymbolGraphicModel symbolGraphicModel)
        {
            WriteBaseGraphicModel(writeStream, symbolGraphicModel);

            writeStream.Write(symbolGraphicModel.PointMode);
            writeStream.Write(symbolGraphicModel.MacroRectangle);

            // Each anchor goes through WriteCoordinateXyz, the write counterpart of
            // ReadCoordinateXyz on the reader.
            writeStream.Write(symbolGraphicModel.Anchors.Count);
            foreach (CoordinateModel coordinate  in symbolGraphicModel.Anchors)
            {
                writeStream.WriteCoordinateXyz(coordinate);
            }
        }
        #endregion

        #region PolyRec
        /// <summary>
        /// A poly spec is a fixed 6-field record: an int mode, four doubles for offsets and an int
        /// alignment. It has no count or version check.
        /// </summary>
        private PolyRecModel ReadPolyRecModel(PdnBinaryReader readStream)
        {
            // Object initializers run in textual order, so the stream is read in the order the
            // properties are listed here. Reordering them changes the layout.
            return new PolyRecModel
            {
                Mode = (PolyMode)readStream.ReadInt32(),
                LeftOffset = readStream.ReadDouble(),
                RightOffset = readStream.ReadDouble(),
                LeftVerticalOffset = readStream.ReadDouble(),
                RightVerticalOffset = readStream.ReadDouble(),
                Align = (PolyAlign)readStream.ReadInt32()
            };
        }

        /// <summary>
        /// Writes the six fields in the order ReadPolyRecModel reads them, with both enums stored
        /// as ints.
        /// </summary>
        private void WritePolyRecModel(PdnBinaryWriter writeStream, PolyRecModel polyRecModel)
        {
            writeStream.Write((int)polyRecModel.Mode);
            writeStream.Write(polyRecModel.LeftOffset);
            writeStream.Write(polyRecModel.RightOffset);
            writeStream.Write(polyRecModel.LeftVerticalOffset);
            writeStream.Write(polyRecModel.RightVerticalOffset);
            writeStream.Write((int)polyRecModel.Align);
        }

        /// <summary>
        /// An element record is a bool, three doubles, an int style and two more doubles. The
        /// initializer order is the read order.
        /// </summary>
        private PolyElementRecModel ReadPolyElementRecModel(PdnBinaryReader readStream)
        {
            return new PolyElementRecModel
            {
                AutoRadius = readStream.ReadBoolean(),
                ElementSize = readStream.ReadDouble(),
                Radius = readStream.ReadDouble(),
                Scale = readStream.ReadDouble(),
                PolyElementStyle = (PolyelementStyle)readStream.ReadInt32(),
                TheTa1 = readStream.ReadDouble(),
                TheTa2 = readStream.ReadDouble()
            };
        }

        /// <summary>
        /// Writes the seven fields in exactly the order ReadPolyElementRecModel consumes them. Each
        /// FlowLine carries at least one of these records.
        /// </summary>
        private void WritePolyElementRecModel(PdnBinaryWriter writeStream, PolyElementRecModel polyElementRecModel)
        {
            writeStream.Write(polyElementRecModel.AutoRadius);
            writeStream.Write(polyElementRecModel.ElementSize);
            writeStream.Write(polyElementRecModel.Radius);
            writeStream.Write(polyElementRecModel.Scale);
            writeStream.Write((int)polyElementRecModel.PolyElementStyle);
            writeStream.Write(polyElementRecModel.TheTa1);
            writeStream.Write(polyElementRecModel.TheTa2);
        }
        #endregion
    }
}
