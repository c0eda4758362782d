/*
 * Serializes lists of point, text, polyline and area style models to and from the PDN binary
 * stream, and builds a default style list from layer definitions. Each list entry goes out as
 * external id, name, an int type stamp and then a type-specific body. The public list methods
 * handle id and name, while the private per-type writers emit the stamp first, so the reader sees
 * id, name and stamp before dispatching to the matching per-type reader. Each per-type reader and
 * writer pair must keep its fields in identical order, because nothing in the stream marks where a
 * field ends. The generator turns the first layer into shared point and text styles, and every
 * layer into one polyline and one area style.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Brimeto.Solvarix.Storage.Core.Model.Layer;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Its only state is the diagnostics sink set in the constructor; the read, write and generate
    /// methods keep nothing between calls.
    /// </summary>
    public class PdnFileWorkerStyle
    {
        #region [--- Constant ---]
        private readonly IDiagnostics.IDiagnostics _diagnostics;
        /// <summary>
        /// Used as the tag on the diagnostics message raised when WriteStyleModelList meets a style
        /// model type it has no writer for.
        /// </summary>
        private const string DiagnosticsTag = "PdnFileWorkerStyle";
        #endregion

        /// <summary>
        ///   Konstruktor
        /// </summary>
        public PdnFileWorkerStyle(IDiagnostics.IDiagnostics diagnostics)
        {
            _diagnostics = diagnostics;
        }

        /// <summary>
        ///   Read a List of StyleModel from stream
        /// </summary>
        public List<StyleModel> ReadStyleModelList(PdnBinaryReader readStream)
        {
            // The count comes first, as WriteStyleModelList writes it, and it alone drives the
            // loop, so a zero or negative count yields an empty list.
            var styleModelCount = readStream.ReadInt32();
            var styleModelList = new List<StyleModel>();

            for (int i = 0; i < styleModelCount; i++)
            {
                // Id and name precede the type stamp because WriteStyleModelList writes them
                // before calling the per-type writer, which writes the stamp as its first value.
                var externalId = readStream.ReadString();
                var name = readStream.ReadString();
                // The stamp is cast without a range check; any value outside the four handled
                // cases falls to the default branch.
                var styleType = (StyleType) readStream.ReadInt32();
                StyleModel styleModel;
                switch (styleType)
                {
                    case StyleType.Point:
                        styleModel = ReadStylePointModel(readStream);
                        break;
                    case StyleType.Text:
                        styleModel = ReadStyleTextModel(readStream);
                        break;
                    case StyleType.PolyLine:
                        styleModel = ReadStylePolyLineModel(readStream);
                        break;
                    case StyleType.Area:
                        styleModel = ReadStyleAreaModel(readStream);
                        break;
                    default:
                        // An unrecognized stamp ends the whole read with null, dropping models
                        // already read, since nothing tells how far an unknown body extends.
                        return null;
                }

                // The per-type readers fill only type-specific properties, so the common id and
                // name read earlier are applied here.
                styleModel.ExternalId = externalId;
                styleModel.Name = name;

                styleModelList.Add(styleModel);
            }
            return styleModelList;
        }

        /// <summary>
        ///   Write a List of StyleModel to stream
        /// </summary>
        public void WriteStyleModelList(PdnBinaryWriter writeStream, List<StyleModel> styleModelList)
        {
            // A null list is written as a count of zero, which ReadStyleModelList reads back as an
            // empty list, not as null.
            if (styleModelList == null)
                styleModelList = new List<StyleModel>();

            writeStream.Write(styleModelList.Count);
            foreach (StyleModel styleModel in styleModelList)
            {
                writeStream.Write(styleModel.ExternalId);
                writeStream.Write(styleModel.Name);

                // Type patterns pick the body writer, and each writer also emits the type stamp,
                // so stamp and body always stay together.
                switch (styleModel)
                {
                    case StylePointModel stylePointModel:
                        WriteStylePointModel(writeStream, stylePointModel);
                        break;
                    case StyleTextModel styleTextModel:
                        WriteStyleTextModel(writeStream, styleTextModel);
                        break;
                    case StylePolyLineModel stylePolyLineModel:
                        WriteStylePolyLineModel(writeStream, stylePolyLineModel);
                        break;
                    case StyleAreaModel styleAreaModel:
                        WriteStyleAreaModel(writeStream, styleAreaModel);
                        break;
                    default:
                        // A model of any other type is only logged at Information level, and the
                        // loop goes on with the next model.
                        _diagnostics.CommonDiagnostics(
                            DiagnosticsTag,
                            $"WriteStyleModelList: styleModel is unknown {styleModel}",
                            DiagnosticsLevel.Information);
                        break;
                }
            }
        }

        /// <summary>
        ///   Read a StylePointModel from stream
        /// </summary>
        private StylePointModel ReadStylePointModel(PdnBinaryReader readStream)
        {
            // Object initializers assign in source order, so these reads run in exactly the order
            // shown and must match the writes in WriteStylePointModel after the stamp.
            return new StylePointModel
            {
                PointColor = readStream.ReadColor(),
                PointStyle = readStream.ReadString(),
                SymbolColor = readStream.ReadColor(),
                SymbolName = readStream.ReadString(),
                SymbolWidth = readStream.ReadDouble(),
                SymbolHeight = readStream.ReadDouble(),
                SymbolRotation = readStream.ReadDouble()
            };
        }

        /// <summary>
        ///   Write a StylePointModel to stream
        /// </summary>
        private void WriteStylePointModel(PdnBinaryWriter writeStream, StylePointModel stylePoint)
        {
            // The stamp is written here rather than by the caller so that it lands between the
            // name and the body, where ReadStyleModelList expects it.
            writeStream.Write((int)StyleType.Point); // Stamp: StylePointModel
            writeStream.Write(stylePoint.PointColor);
            writeStream.Write(stylePoint.PointStyle);
            writeStream.Write(stylePoint.SymbolColor);
            writeStream.Write(stylePoint.SymbolName);
            writeStream.Write(stylePoint.SymbolWidth);
            writeStream.Write(stylePoint.SymbolHeight);
            writeStream.Write(stylePoint.SymbolRotation);
        }

        /// <summary>
        ///   Read a StyleTextModel from stream
        /// </summary>
        private StyleTextModel ReadStyleTextModel(PdnBinaryReader readStream)
        {
            // TextSpecification has its own reader method, which must pair with the Write overload
            // used for it in WriteStyleTextModel.
            return new StyleTextModel
            {
                TextColor = readStream.ReadColor(),
                TextSpecification = readStream.ReadTextSpecification()
            };
        }

        /// <summary>
        ///   Write a StyleTextModel to stream
        /// </summary>
        private void WriteStyleTextModel(PdnBinaryWriter writeStream, StyleTextModel styleText)
        {
            writeStream.Write((int) StyleType.Text); // Stamp: StyleTextModel 
            writeStream.Write(styleText.TextColor);
            writeStream.Write(styleText.TextSpecification);
        }

        /// <summary>
        ///   Read a StylePolyLineModel from stream
        /// </summary>
        private StylePolyLineModel ReadStylePolyLineModel(PdnBinaryReader readStream)
        {
            // Colour, style name, then pen length, width and thickness, matching
            // WriteStylePolyLineModel field for field.
            return new StylePolyLineModel
            {
                LineColor = readStream.ReadColor(),
                LineStyle = readStream.ReadString(),
                PenLength = readStream.ReadDouble(),
                PenWidth = readStream.ReadDouble(),
                PenThickness = readStream.ReadDouble()
            };
        }

        /// <summary>
        ///   Write a StylePolyLineModel to stream
        /// </summary>
        private void WriteStylePolyLineModel(PdnBinaryWriter writeStream, StylePolyLineModel stylePolyLine)
        {
            writeStream.Write((int) StyleType.PolyLine); // Stamp: StylePolyLineModel
            writeStream.Write(stylePolyLine.LineColor);
            writeStream.Write(stylePolyLine.LineStyle);
            writeStream.Write(stylePolyLine.PenLength);
            writeStream.Write(stylePolyLine.PenWidth);
            writeStream.Write(stylePolyLine.PenThickness);
        }

        /// <summary>
        ///   Read a StyleAreaModel from stream
        /// </summary>
        private StyleAreaModel ReadStyleAreaModel(PdnBinaryReader readStream)
        {
            // LayerFillStyle travels as its underlying int and is cast back without a range check;
            // FillTransparency is read as a plain int.
            return new StyleAreaModel
            {
                FillColor = readStream.ReadColor(),
                LayerFillStyle = (LayerFillStyle)readStream.ReadInt32(),
                FillBitmapLeafName = readStream.ReadString(),
                FillTransparency = readStream.ReadInt32()
            };
        }

        /// <summary>
        ///   Write a StyleAreaModel to stream
        /// </summary>
        private void WriteStyleAreaModel(PdnBinaryWriter writeStream, StyleAreaModel styleArea)
        {
            writeStream.Write((int) StyleType.Area); // Stamp: StyleAreaModel
            writeStream.Write(styleArea.FillColor);
            // The enum is cast to int so that it pairs with the ReadInt32 call in
            // ReadStyleAreaModel.
            writeStream.Write((int)styleArea.LayerFillStyle);
            writeStream.Write(styleArea.FillBitmapLeafName);
            writeStream.Write(styleArea.FillTransparency);
        }


        /// <summary>
        /// Builds 2 + 2n styles from n layers: one point and one text style from the first layer
        /// only, then a polyline and an area style for each layer, so three layers give 8 entries.
        /// The list must hold at least one layer, because index 0 on an empty list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public List<StyleModel> GenerateStyleModelList(List<LayerModel10> layerModel10List)
        {
            var styleModelList = new List<StyleModel>();

            styleModelList.Add(GenerateStylePointModel(layerModel10List[0]));
            styleModelList.Add(GenerateStyleTextModel(layerModel10List[0]));

            foreach (LayerModel10 layerModel10 in layerModel10List)
            {
                // A layer without a line style gets a solid black default written back into the
                // passed layer object, so the caller's layers change, not only the generated
                // styles.
                if (string.IsNullOrEmpty(layerModel10.LineStyle))
                {
                    layerModel10.LineStyle = "<Solid Line>";
                    layerModel10.PenLength = 1.0;
                    layerModel10.PenWidth = 1.0;
                    layerModel10.PenThickness = 0.001;
                    layerModel10.ColorLine = Color.Black;
                }

                styleModelList.Add(GenerateStylePolyLineModel(layerModel10));
                styleModelList.Add(GenerateStyleAreaModel(layerModel10));
            }

            return styleModelList;
        }

        /// <summary>
        /// Each style name is the layer name with a P_, T_, L_ or A_ prefix; a layer named Roads
        /// yields P_Roads, T_Roads, L_Roads and A_Roads. The point style uses the layer's line
        /// colour for both point and symbol.
        /// </summary>
        private StylePointModel GenerateStylePointModel(LayerModel10 layerModel10)
        {
            return new StylePointModel
            {
                ExternalId = "",
                Name = $"P_{layerModel10.Name}",
                PointColor = layerModel10.ColorLine,
                PointStyle = "TinyCross",
                SymbolColor = layerModel10.ColorLine,
                SymbolName = "",
                SymbolWidth = 1.0,
                SymbolHeight = 1.0,
                SymbolRotation = 0.0
            };
        }

        private StyleTextModel GenerateStyleTextModel(LayerModel10 layerModel10)
        {
            return new StyleTextModel
            {
                ExternalId = "",
                Name = $"T_{layerModel10.Name}",
                TextColor = layerModel10.ColorText,
                TextSpecification = layerModel10.TextSpecification,
            };
        }

        private StylePolyLineModel GenerateStylePolyLineModel(LayerModel10 layerModel10)
        {
            return new StylePolyLineModel
            {
                ExternalId = "",
                Name = $"L_{layerModel10.Name}",
                LineColor = layerModel10.ColorLine,
                LineStyle = layerModel10.LineStyle,
                PenLength = layerModel10.PenLength,
                PenWidth = layerModel10.PenWidth,
                PenThickness = layerModel10.PenThickness
            };
        }

        private StyleAreaModel GenerateStyleAreaModel(LayerModel10 layerModel10)
        {
            return new StyleAreaModel
            {
                ExternalId = "",
                Name = $"A_{layerModel10.Name}",
                FillColor = layerModel10.FillColor,
                LayerFillStyle = layerModel10.LayerFillStyle,
                FillBitmapLeafName = Path.GetFileName(layerModel10.FillBitmapName),
                FillTransparency = layerModel10.FillTransparencyPercent
            };
        }
    }
}
