/*
 * Reads and writes the symbol section of a PDN stream: an Int32 count of symbols, each a fixed run
 * of header fields followed by a counted list of drawing elements. Each element in that list is
 * prefixed by an Int32 type tag that selects a type-specific reader, and every element body begins
 * with a shared part (bound box, id, valid flag, coordinate list) before its own extra fields.
 * Reader and writer methods come in pairs that must visit fields in exactly the same order,
 * because the stream carries no field names or lengths to resynchronise on. Only the top-level
 * read catches errors, and it reports them through the diagnostics object instead of throwing.
 */
using System;
using System.Collections.Generic;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Symbol;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Class to deal with the symbol section in the PDN file
    /// </summary>
    public class PdnFileWorkerSymbols
    {
        /// <summary>
        /// Diagnostics sink; within this class it is used only to report a failed read of the
        /// symbol list.
        /// </summary>
        private readonly IDiagnostics.IDiagnostics _diagnostics;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="diagnostics">Diagnostics</param>
        public PdnFileWorkerSymbols(IDiagnostics.IDiagnostics diagnostics)
        {
            _diagnostics = diagnostics;
        }

        #region  operation

        /// <summary>
        /// Read symbol model from pdn file
        /// </summary>
        /// <param name="readStream">Read stream</param>
        /// <returns>Symbol model list</returns>
        public List<BaseSymbolModel> ReadSymbolModelList(PdnBinaryReader readStream)
        {
            var symbolModelList = new List<BaseSymbolModel>();
            // Declared outside the try so the catch can report the expected count; it stays 0 if
            // reading the count itself fails.
            var expectNumber = 0;
            // Any exception from here on, including one thrown deep inside an element reader, ends
            // the loop and is reported instead of reaching the caller.
            try
            {
                expectNumber = readStream.ReadInt32();
                // A count of 0 or less yields an empty list without reading any symbol records.
                for (var loop = 0; loop < expectNumber; loop++)
                {
                    var symbol = ReadBaseSymbolModel(readStream);
                    symbolModelList.Add(symbol);
                }
            }
            catch (Exception e)
            {
                // Symbols completed before the failure are kept; for example, with a count of 5
                // and a failure inside the third symbol, the message reports 2 of 5 and a two-item
                // list is returned.
                _diagnostics.CommonDiagnostics(e, $"Reading stopped after {symbolModelList.Count} symbols but {expectNumber} should be there");
            }

            return symbolModelList;
        }

        /// <summary>
        /// Write symbol into pdn file
        /// </summary>
        /// <param name="writeStream">Write stream</param>
        /// <param name="symbolModelList">Symbol model list</param>
        public void WriteSymbolModelList(PdnBinaryWriter writeStream, List<BaseSymbolModel> symbolModelList)
        {
            // A null list is written as a count of 0, which reads back as an empty list rather
            // than null.
            if (symbolModelList == null)
            {
                symbolModelList = new List<BaseSymbolModel>();
            }

            // The count goes first so the reader knows how many symbol records follow.
            writeStream.Write(symbolModelList.Count);
            foreach (var item in symbolModelList)
            {
                WriteBaseSymbolModel(writeStream, item);
            }
        }

        #endregion

        #region Private method

        #region Base symbol

        /// <summary>
        /// Object initialiser members are evaluated in textual order, so this list is the on-disk
        /// field order and must match WriteBaseSymbolModel line for line.
        /// </summary>
        private BaseSymbolModel ReadBaseSymbolModel(PdnBinaryReader readStream)
        {
            return new BaseSymbolModel
            {
                BaseX = readStream.ReadDouble(),
                BaseY = readStream.ReadDouble(),
                Anchor1 = readStream.ReadCoordinateXyz(),
                Anchor2 = readStream.ReadCoordinateXyz(),
                Bound = readStream.ReadRectangleBox(),
                GisIndex = readStream.ReadInt32(),
                InvalidId = readStream.ReadBoolean(),
                Name = readStream.ReadString(),
                UseNamedLayer = readStream.ReadBoolean(),
                NamedLayer = readStream.ReadString(),
                SRec = readStream.ReadMacroRectangle(),
                SymbolElements = ReadSymbolElementList(readStream),
            };
        }

        private void WriteBaseSymbolModel(PdnBinaryWriter writeStream, BaseSymbolModel baseSymbol)
        {
            // A null symbol is written as a default model, so the count already written still
            // matches the number of records that follow.
            if (baseSymbol == null)
            {
                baseSymbol = new BaseSymbolModel();
            }

            writeStream.Write(baseSymbol.BaseX);
            writeStream.Write(baseSymbol.BaseY);
            writeStream.WriteCoordinateXyz(baseSymbol.Anchor1);
            writeStream.WriteCoordinateXyz(baseSymbol.Anchor2);
            writeStream.Write(baseSymbol.Bound);
            writeStream.Write(baseSymbol.GisIndex);
            writeStream.Write(baseSymbol.InvalidId);
            writeStream.Write(baseSymbol.Name);
            writeStream.Write(baseSymbol.UseNamedLayer);
            writeStream.Write(baseSymbol.NamedLayer);
            writeStream.Write(baseSymbol.SRec);
            // The element list ends each symbol record; a null element list is written as a count
            // of 0.
            WriteSymbolElementList(writeStream, baseSymbol.SymbolElements);
        }

        #endregion

        #region Symbol element

        /// <summary>
        /// Reads an Int32 element count, then for each element an Int32 type tag followed by that
        /// type's body.
        /// </summary>
        private List<SymbolElementModel> ReadSymbolElementList(PdnBinaryReader readStream)
        {
            var numberOfElement = readStream.ReadInt32();
            var list = new List<SymbolElementModel>();
            for (var loop = 0; loop < numberOfElement; loop++)
            {
                // This tag is separate from the Id stored in the element's shared part; the writer
                // emits element.Id for both.
                var symbolType = (SymbolType)readStream.ReadInt32();
                SymbolElementModel symbol = null;
                switch (symbolType)
                {
                    case SymbolType.SymbolArc:
                        symbol = ReadSymbolArcElement(readStream);
                        break;
                    case SymbolType.SymbolBezierCurve:
                        symbol = ReadSymbolBezierCurveElement(readStream);
                        break;
                    case SymbolType.SymbolCircle:
                        symbol = ReadSymbolCircleElement(readStream);
                        break;
                    case SymbolType.SymbolLine:
                        symbol = ReadSymbolLineElement(readStream);
                        break;
                    case SymbolType.SymbolPoint:
                        symbol = ReadSymbolPointElement(readStream);
                        break;
                    case SymbolType.SymbolPolyline:
                        symbol = ReadSymbolPolyLineElement(readStream);
                        break;
                    case SymbolType.SymbolText:
                        symbol = ReadSymbolTextElement(readStream);
                        break;
                    // An unrecognised tag reads nothing further and adds nothing, so the returned
                    // list can hold fewer elements than the count stated.
                    default:
                        break;
                }

                // Only elements produced by one of the known readers reach the list.
                if (symbol != null)
                {
                    list.Add(symbol);
                }
            }

            return list;
        }

        private void WriteSymbolElementList(PdnBinaryWriter writeStream, List<SymbolElementModel> symbolElementList)
        {
            // A null list is written as a count of 0.
            if (symbolElementList == null)
            {
                symbolElementList = new List<SymbolElementModel>();
            }

            // Every element is counted here, even one whose runtime type matches none of the
            // branches below; such an element gets its tag but no body.
            writeStream.Write(symbolElementList.Count);
            foreach (var element in symbolElementList)
            {
                // The tag comes from the element's Id, not its runtime type, so Id must name the
                // same type the branches below select, or the reader will choose a different body
                // reader. Elements must be non-null, since Id is read directly.
                writeStream.Write((int)element.Id);
                if (element is SymbolArcElementModel arcElement)
                {
                    WriteSymbolArcElement(writeStream, arcElement);
                }
                else if (element is SymbolBezierCurveElementModel bezierCurveElement)
                {
                    WriteSymbolBezierCurveElement(writeStream, bezierCurveElement);
                }
                else if (element is SymbolCircleElementModel circleElement)
                {
                    WriteSymbolCircleElement(writeStream, circleElement);
                }
                else if (element is SymbolLineElementModel lineElement)
                {
                    WriteSymbolLineElement(writeStream, lineElement);
                }
                else if (element is SymbolPointElementModel pointElement)
                {
                    WriteSymbolPointElement(writeStream, pointElement);
                }
                else if (element is SymbolPolyLineElementModel polyLineElement)
                {
                    WriteSymbolPolyLineElement(writeStream, polyLineElement);
                }
                else if (element is SymbolTextElementModel textElement)
                {
                    WriteSymbolTextElement(writeStream, textElement);
                }
            }
        }

        /// <summary>
        /// Polylines carry no fields beyond the shared element part.
        /// </summary>
        private SymbolPolyLineElementModel ReadSymbolPolyLineElement(PdnBinaryReader readStream)
        {
            var symbolPolyLineElement = new SymbolPolyLineElementModel();
            ReadSymbolElement(readStream, symbolPolyLineElement);
            return symbolPolyLineElement;
        }

        private void WriteSymbolPolyLineElement(PdnBinaryWriter writeStream, SymbolPolyLineElementModel symbolPolyLineElement)
        {
            WriteSymbolElement(writeStream, symbolPolyLineElement);
        }

        private SymbolElementModel ReadSymbolPointElement(PdnBinaryReader readStream)
        {
            var symbolPointElement = new SymbolPointElementModel();
            ReadSymbolElement(readStream, symbolPointElement);
            // The pattern is stored as an Int32 after the shared part and cast back to the enum as
            // is.
            symbolPointElement.PatternElement = (PatternElement)readStream.ReadInt32();
            return symbolPointElement;
        }

        private void WriteSymbolPointElement(PdnBinaryWriter writeStream, SymbolPointElementModel symbolPointElement)
        {
            WriteSymbolElement(writeStream, symbolPointElement);
            writeStream.Write((int)symbolPointElement.PatternElement);
        }

        /// <summary>
        /// Lines, like polylines, carry only the shared element part.
        /// </summary>
        private SymbolLineElementModel ReadSymbolLineElement(PdnBinaryReader readStream)
        {
            var symbolLineElement = new SymbolLineElementModel();
            ReadSymbolElement(readStream, symbolLineElement);
            return symbolLineElement;
        }

        private void WriteSymbolLineElement(PdnBinaryWriter writeStream, SymbolLineElementModel symbolLineElement)
        {
            WriteSymbolElement(writeStream, symbolLineElement);
        }

        private SymbolCircleElementModel ReadSymbolCircleElement(PdnBinaryReader readStream)
        {
            var symbolCircleElement = new SymbolCircleElementModel();
            ReadSymbolElement(readStream, symbolCircleElement);
            // The radius is a single double following the shared part, and the writer emits it in
            // the same position.
            symbolCircleElement.Radius = readStream.ReadDouble();
            return symbolCircleElement;
        }

        private void WriteSymbolCircleElement(PdnBinaryWriter writeStream, SymbolCircleElementModel symbolCircleElement)
        {
            WriteSymbolElement(writeStream, symbolCircleElement);
            writeStream.Write(symbolCircleElement.Radius);
        }

        /// <summary>
        /// A Bezier curve is the shared part followed by a counted list of Bezier sub-elements.
        /// </summary>
        private SymbolBezierCurveElementModel ReadSymbolBezierCurveElement(PdnBinaryReader readStream)
        {
            var symbolBezierCurveElement = new SymbolBezierCurveElementModel();
            ReadSymbolElement(readStream, symbolBezierCurveElement);
            symbolBezierCurveElement.SymbolBezierElementList = ReadBezierElementList(readStream);
            return symbolBezierCurveElement;
        }

        private void WriteSymbolBezierCurveElement(PdnBinaryWriter writeStream, SymbolBezierCurveElementModel symbolBezierCurveElement)
        {
            WriteSymbolElement(writeStream, symbolBezierCurveElement);
            WriteBezierElementList(writeStream, symbolBezierCurveElement.SymbolBezierElementList);
        }

        /// <summary>
        /// Sub-elements carry no type tag, unlike the outer element list; each one is only the
        /// shared element part.
        /// </summary>
        private List<SymbolBezierElementModel> ReadBezierElementList(PdnBinaryReader readStream)
        {
            var numberOfElements = readStream.ReadInt32();
            var list = new List<SymbolBezierElementModel>();
            for (var loop = 0; loop < numberOfElements; loop++)
            {
                // ReadSymbolElement fills and returns the instance passed in, so the as-cast
                // always yields that new SymbolBezierElementModel.
                var symbol = ReadSymbolElement(readStream, new SymbolBezierElementModel()) as SymbolBezierElementModel;
                list.Add(symbol);
            }

            return list;
        }

        private void WriteBezierElementList(PdnBinaryWriter writeStream, List<SymbolBezierElementModel> symbolBezierElementList)
        {
            // Unlike the outer lists there is no null substitution here, so the curve's
            // sub-element list must be set before writing.
            writeStream.Write(symbolBezierElementList.Count);
            foreach (var element in symbolBezierElementList)
            {
                WriteSymbolElement(writeStream, element);
            }
        }

        private SymbolArcElementModel ReadSymbolArcElement(PdnBinaryReader readStream)
        {
            var symbolArcElement = new SymbolArcElementModel();
            ReadSymbolElement(readStream, symbolArcElement);
            // The arc record follows the shared part and uses its own fixed layout.
            symbolArcElement.Arc = ReadArcRectangle(readStream);
            return symbolArcElement;
        }

        private void WriteSymbolArcElement(PdnBinaryWriter writeStream, SymbolArcElementModel symbolArcElement)
        {
            WriteSymbolElement(writeStream, symbolArcElement);
            WriteArcRectagle(writeStream, symbolArcElement.Arc);
        }

        /// <summary>
        /// On disk the order is two coordinates, the degenerate flag, then end angle, radius and
        /// start angle; end angle comes before start angle and the writer repeats that order.
        /// </summary>
        private ArcRecordModel ReadArcRectangle(PdnBinaryReader readStream)
        {
            return new ArcRecordModel
            {
                Coordinate0 = readStream.ReadCoordinateXyz(),
                Coordinate1 = readStream.ReadCoordinateXyz(),
                Degenerate = readStream.ReadBoolean(),
                EndAngle = readStream.ReadDouble(),
                Radius = readStream.ReadDouble(),
                StartAngle = readStream.ReadDouble()
            };
        }

        /// <summary>
        /// The arc record must be non-null, since its members are read directly.
        /// </summary>
        private void WriteArcRectagle(PdnBinaryWriter writeStream, ArcRecordModel arcRecord)
        {
            writeStream.WriteCoordinateXyz(arcRecord.Coordinate0);
            writeStream.WriteCoordinateXyz(arcRecord.Coordinate1);
            writeStream.Write(arcRecord.Degenerate);
            writeStream.Write(arcRecord.EndAngle);
            writeStream.Write(arcRecord.Radius);
            writeStream.Write(arcRecord.StartAngle);
        }

        /// <summary>
        /// Reads the part every element type begins with into the given instance and returns that
        /// same instance. Every caller in this class passes an instance, so the fallback to a plain
        /// SymbolElementModel is not reached from here.
        /// </summary>
        private SymbolElementModel ReadSymbolElement(PdnBinaryReader readStream, SymbolElementModel symbolElement = null)
        {
            if (symbolElement == null)
            {
                symbolElement = new SymbolElementModel();
            }

            symbolElement.Bound = readStream.ReadRectangleBox();
            // Id is read a second time here, after the tag already consumed by
            // ReadSymbolElementList.
            symbolElement.Id = (SymbolType)readStream.ReadInt32();
            symbolElement.ValidBound = readStream.ReadBoolean();
            // Coordinates are an Int32 count followed by that many XYZ points.
            symbolElement.Coordinates = ReadCoordinatesXyz(readStream);
            return symbolElement;
        }

        /// <summary>
        /// Must emit the same four parts in the same order as ReadSymbolElement; the coordinate
        /// list must be non-null because its count is written directly.
        /// </summary>
        private void WriteSymbolElement(PdnBinaryWriter writeStream, SymbolElementModel symbolElement)
        {
            writeStream.Write(symbolElement.Bound);
            writeStream.Write((int)symbolElement.Id);
            writeStream.Write(symbolElement.ValidBound);
            WriteCoordinatesXyz(writeStream, symbolElement.Coordinates);
        }

        /// <summary>
        /// Text elements add a centre, a colour, a macro rectangle and a transform after the shared
        /// part, then a second ValidBound flag.
        /// </summary>
        private SymbolTextElementModel ReadSymbolTextElement(PdnBinaryReader readStream)
        {
            var symbolTextElement = new SymbolTextElementModel();
            ReadSymbolElement(readStream, symbolTextElement);
            symbolTextElement.CenterCoordinate = readStream.ReadCoordinateXyz();
            symbolTextElement.Color = readStream.ReadColor();
            symbolTextElement.RectangleModel = readStream.ReadMacroRectangle();
            symbolTextElement.TransRectangle = ReadTransRectangle(readStream);
            // This overwrites the ValidBound already read by ReadSymbolElement, so the last value
            // wins; the writer emits the same property both times, so files it produces keep the
            // two equal.
            symbolTextElement.ValidBound = readStream.ReadBoolean();
            return symbolTextElement;
        }

        private void WriteSymbolTextElement(PdnBinaryWriter writeStream, SymbolTextElementModel symbolTextElement)
        {
            WriteSymbolElement(writeStream, symbolTextElement);
            writeStream.WriteCoordinateXyz(symbolTextElement.CenterCoordinate);
            writeStream.Write(symbolTextElement.Color);
            writeStream.Write(symbolTextElement.RectangleModel);
            WriteTransRectangle(writeStream, symbolTextElement.TransRectangle);
            writeStream.Write(symbolTextElement.ValidBound);
        }

        /// <summary>
        /// Nine doubles in a fixed order; the sine and cosine of the rotation are stored as read
        /// and not recomputed from Rotation, so changing Rotation alone leaves them stale.
        /// </summary>
        private TransformRecord ReadTransRectangle(PdnBinaryReader readStream)
        {
            return new TransformRecord
            {
                Height = readStream.ReadDouble(),
                Width = readStream.ReadDouble(),
                Rotation = readStream.ReadDouble(),
                BaseX = readStream.ReadDouble(),
                BaseY = readStream.ReadDouble(),
                XOffset = readStream.ReadDouble(),
                YOffset = readStream.ReadDouble(),
                SinRotation = readStream.ReadDouble(),
                CosRotation = readStream.ReadDouble()
            };
        }

        /// <summary>
        /// Must write the nine doubles in the reader's order; the record must be non-null.
        /// </summary>
        private void WriteTransRectangle(PdnBinaryWriter writeStream, TransformRecord transRectangle)
        {
            writeStream.Write(transRectangle.Height);
            writeStream.Write(transRectangle.Width);
            writeStream.Write(transRectangle.Rotation);
            writeStream.Write(transRectangle.BaseX);
            writeStream.Write(transRectangle.BaseY);
            writeStream.Write(transRectangle.XOffset);
            writeStream.Write(transRectangle.YOffset);
            writeStream.Write(transRectangle.SinRotation);
            writeStream.Write(transRectangle.CosRotation);
        }

        /// <summary>
        /// An Int32 count, then that many XYZ coordinates; a count of 0 or less yields an empty
        /// list.
        /// </summary>
        private List<CoordinateModel> ReadCoordinatesXyz(PdnBinaryReader readStream)
        {
            var numberOfItems = readStream.ReadInt32();
            var list = new List<CoordinateModel>();
            for (var loop = 0; loop < numberOfItems; loop++)
            {
                var coordinates = readStream.ReadCoordinateXyz();
                list.Add(coordinates);
            }

            return list;
        }

        private void WriteCoordinatesXyz(PdnBinaryWriter writeStream, List<CoordinateModel> coordinateModelList)
        {
            writeStream.Write(coordinateModelList.Count);
            foreach (var coordinate in coordinateModelList)
            {
                writeStream.WriteCoordinateXyz(coordinate);
            }
        }

        #endregion

        #endregion
    }
}
