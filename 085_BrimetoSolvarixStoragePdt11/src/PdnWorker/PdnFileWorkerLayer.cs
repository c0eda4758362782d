/*
 * Converts layer lists between the PDN binary stream and LayerModel objects, and migrates older
 * LayerModel10 records into LayerModel. Lists are stored as an Int32 count followed by records
 * whose field order is shared by ReadLayerModel and WriteLayerModel. The read path and the
 * migration path both insert a layer at index 0 when no layer is named default, so a loaded or
 * migrated list is never empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Solvarix.Storage.Core.Model.Group;
using Brimeto.Solvarix.Storage.Core.Model.Layer;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.StringExtension;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerLayer
    {
        public List<LayerModel> ReadLayerModelList(PdnBinaryReader readStream)
        {
            var layerListCount = readStream.ReadInt32();
            var layerList = new List<LayerModel>();
            for (var i = 0; i < layerListCount; i++)
            {
                var layerModel = ReadLayerModel(readStream);
                layerList.Add(layerModel);
            }
            // This runs after all records are read, so a stream written with N layers, none named
            // default, loads as N+1 layers.
            CheckAndAddDefaultLayer(ref layerList);
            return layerList;
        }

        public void WriteLayerModelList( PdnBinaryWriter writeStream , List<LayerModel> layerModelList)
        {
            // A null list is written as count 0, and reading it back yields only the inserted
            // default layer.
            if (layerModelList == null)
            {
                layerModelList = new List<LayerModel>();
            }
            writeStream.Write(layerModelList.Count);
            foreach (var layerModel in layerModelList)
            {
                WriteLayerModel(writeStream, layerModel);
            }
        }

        LayerModel ReadLayerModel(PdnBinaryReader readStream)
        {
            var layerModel = new LayerModel();
            layerModel.ExternalId = readStream.ReadString();
            layerModel.Name = readStream.ReadString();
            layerModel.Visibility = readStream.ReadBoolean();
            layerModel.VerticalScale = readStream.ReadInt32();
            layerModel.Priority = readStream.ReadInt32();
            layerModel.Locked = readStream.ReadBoolean();
            layerModel.GroupId = readStream.ReadString();
            layerModel.GroupName = readStream.ReadString();
            layerModel.LayerColor = readStream.ReadColor();
            return layerModel;
        }

        void WriteLayerModel(PdnBinaryWriter writeStream , LayerModel layerModel)
        {
            // A null entry is replaced by a fresh LayerModel, so the count written above still
            // matches the records that follow.
            if (layerModel == null)
            {
                layerModel = new LayerModel();
            }
            writeStream.Write(layerModel.ExternalId);
            writeStream.Write(layerModel.Name);
            writeStream.Write(layerModel.Visibility);
            writeStream.Write(layerModel.VerticalScale);
            writeStream.Write(layerModel.Priority);
            writeStream.Write(layerModel.Locked);
            writeStream.Write(layerModel.GroupId);
            writeStream.Write(layerModel.GroupName);
            // The color is read back with ReadColor in ReadLayerModel, so the write here and that
            // read must stay paired at the end of the record.
            writeStream.Write(layerModel.LayerColor);
        }

        public List<LayerModel> GenerateLayerModelList(List<LayerModel10> layerModel10List)
        {
            var layerList = new List<LayerModel>();
            // The default check inserts into the caller's list object, so the passed list also
            // gains the extra entry.
            CheckAndAddDefaultLayer10(ref layerModel10List);
            foreach (var layer10 in  layerModel10List)
            {
                layerList.Add(GenerateLayerModel(layer10));
            }
            return layerList;
        }

        void CheckAndAddDefaultLayer10(ref List<LayerModel10> list10)
        {
            // Matching uses the invariant culture and ignores case, so a layer named Default or
            // DEFAULT counts as present and nothing is inserted.
            if (list10.Find(l=>l.Name.Equals("default",StringComparison.InvariantCultureIgnoreCase)) == null)
            {
                list10.Insert(0, new LayerModel10()
                {
                    TextSpecification = new TextSpecification()
                });
            }
        }

        public void CheckAndAddDefaultLayer(ref List<LayerModel> list)
        {
            // This applies the same rule as CheckAndAddDefaultLayer10, but the inserted entry goes
            // through GenerateLayerModel, so it gets that method's fixed values, such as Priority
            // -1 and an empty GroupId.
            if (list.Find(l => l.Name.Equals("default", StringComparison.InvariantCultureIgnoreCase)) == null)
            {
                list.Insert(0, GenerateLayerModel(new LayerModel10()
                {
                    TextSpecification = new TextSpecification()
                }));
            }
        }

        /// <summary>
        /// Only Name, Frozen and ColorLine carry over from LayerModel10. Every other LayerModel10
        /// field is dropped, and the LayerModel-only fields get fixed values.
        /// </summary>
        LayerModel GenerateLayerModel(LayerModel10 layerModel10)
        {
            var layerModel=new LayerModel();
            layerModel.ExternalId = "";
            layerModel.Name = layerModel10.Name;
            // The flag is inverted: a frozen LayerModel10 becomes an invisible layer, and an
            // unfrozen one becomes a visible layer.
            layerModel.Visibility = !layerModel10.Frozen;
            layerModel.VerticalScale = 0;
            layerModel.Priority = -1;
            layerModel.Locked = false;
            layerModel.GroupId = "";
            layerModel.GroupName = string.Empty;
            layerModel.LayerColor = layerModel10.ColorLine;
            return layerModel;
        }

        public List<LayerModel10> ReadLayerModel10List(PdnBinaryReader readStream)
        {
            var layer10List = new List<LayerModel10>();
            var layerListCount = readStream.ReadInt32();
            for (var i = 0; i < layerListCount; i++)
            {
                var layer10 = ReadLayerModel10(readStream);
                layer10List.Add(layer10);
            }
            return layer10List;
        }

        LayerModel10 ReadLayerModel10(PdnBinaryReader readStream)
        {
            // Object initializers run in written order, so this list is the on-disk layout of a
            // LayerModel10 record, and reordering it misreads every following field and record.
            // LayerFillStyle is stored as an Int32 and cast straight to the enum.
            return new LayerModel10()
            {
                Name = readStream.ReadString(),
                ColorPen = readStream.ReadColor(),
                ColorBrush = readStream.ReadColor(),
                ColorLine = readStream.ReadColor(),
                ColorText = readStream.ReadColor(),
                Contour = readStream.ReadString(),
                Frozen = readStream.ReadBoolean(),
                Invalid = readStream.ReadBoolean(),
                LineStyle = readStream.ReadString(),
                PenLength = readStream.ReadDouble(),
                PenThickness = readStream.ReadDouble(),
                PenWidth = readStream.ReadDouble(),
                TextSpecification = readStream.ReadTextSpecification(),
                UseTextSpecification = readStream.ReadBoolean(),
                LayerFillStyle = (Core.Types.LayerFillStyle)readStream.ReadInt32(),
                FillColor = readStream.ReadColor(),
                FillTransparencyPercent = readStream.ReadInt32(),
                FillBitmapName = readStream.ReadString()
            };
        }
    }
}
