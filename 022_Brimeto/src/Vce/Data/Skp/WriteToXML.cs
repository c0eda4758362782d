/*
 * Builds an XML document that describes the exported drawing and saves it to a file, starting from
 * the entity collection handed to Write. Write resets the document to an empty SketchUp root and
 * adds an origin header. It then exports block references, then polysegs, then point locations,
 * skipping any entity whose serial number was already handled. Block contents are exported once
 * per block view through a recursive walk that also emits the points and line segments inside it,
 * using a zero origin. Coordinates pass through an origin shift, ConvertFromMeter and a
 * NaN-to-zero step for Z. Layer names and first-seen blocks are cached in dictionaries that
 * outlive a single Write call.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Interfaces.SnapIn;
using static Brimeto.Vce.Data.Skp.SkpExportHelper;
using System.Drawing;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Data.Skp
{
    //This class was established to write the sketchup file to xml.
    internal class WriteToXML : IDisposable
    {
        /// <summary>
        /// Supplies the project, the layer lookup and the colour lookup used throughout the export.
        /// </summary>
        private SkpExporter m_SkpExporter;
        /// <summary>
        /// Export origin subtracted from every top-level coordinate and also written into the
        /// ReferencesRef header.
        /// </summary>
        private Point3D m_Origin;
        /// <summary>
        /// Holds the tolerances and maximum segment length passed to Linearize when polysegs are
        /// turned into straight segments.
        /// </summary>
        private IModel3DCompSettings m_ModelSettings;
        /// <summary>
        /// Target path, set by Write and read by XmlSave.
        /// </summary>
        private string m_fileName;
        /// <summary>
        /// Current block group element. It is reassigned only when BlockWithinXML records a block
        /// view not seen before, and it is null until then. Block placements, layer refs and points
        /// are appended to whatever it holds at that moment.
        /// </summary>
        private XmlElement m_entityRef;
        /// <summary>
        /// Second group element created alongside m_entityRef for the same block; it is appended to
        /// the root after each block reference but never receives children here.
        /// </summary>
        private XmlElement m_ptsRef;
        private XmlDocument m_XMLDocument;
        /// <summary>
        /// Maps a layer serial number to the written layer name; the first name recorded for a
        /// serial is reused on later lookups.
        /// </summary>
        private Dictionary<uint, string> conLayerGrpID = new Dictionary<uint, string>();
        /// <summary>
        /// Maps a block view serial number to a BlockReference, so each block view's contents are
        /// walked once. Write clears neither this nor the layer cache, so a second Write on the
        /// same instance does not re-export blocks handled earlier.
        /// </summary>
        private Dictionary<uint, BlockReference> conBlockRef = new Dictionary<uint, BlockReference>();

        /// <summary>
        /// Only stores the inputs and reads the project's model settings; no file is touched until
        /// Write.
        /// </summary>
        public WriteToXML(SkpExporter skpExporter, Point3D origin)
        {
            m_SkpExporter = skpExporter;
            m_XMLDocument = new XmlDocument();
            m_Origin = origin;
            m_ModelSettings = Model3DCompSettings.ProvideSettingsObject(m_SkpExporter.m_Project);
        }

        //This method triggers a series of other methods to write the information from various CAD files to xml.
        public void Write(ICollectionOfEntities concordance, string fn)
        {
            m_fileName = fn;
            // Replaces any earlier content; the SketchUp element is then the document's LastChild,
            // which every later append uses as the root.
            m_XMLDocument.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8""?><SketchUp />");

            // Runs before any entity output so the header is the root's first child.
            AddNeededXmlElement(m_XMLDocument);

            // posRefs is reused as a scratch list for each entity kind; the block serial numbers
            // seed the list of handled entities.
            List<ISnapIn> posRefs = new List<ISnapIn>(concordance.OfType<BlockReference>().ToArray());
            List<uint> allPosRefSN = new List<uint>();
            foreach ( var posRef in posRefs )
            {
                allPosRefSN.Add(posRef.SerialNumber);
            }

            // Blocks go first; their traversal sets m_entityRef, which point export later uses as
            // a parent.
            this.VisitChildren(                 
                posRefs.OfType<BlockReference>().ToArray(), 
                m_XMLDocument,
                m_Origin            
                );

            IPolyseg[] allPolySegs = concordance.OfType<IPolyseg>().ToArray();
            int i = 0;
            posRefs.Clear();
            // Keeps only polysegs with a new serial number and records each one, so a duplicate
            // later in the array or among the points is dropped. The cast requires every polyseg
            // to also be an ISnapIn.
            for (; i < allPolySegs.Length; i++) {
                ISnapIn po = (ISnapIn)allPolySegs[i];
                if (!allPosRefSN.Contains(po.SerialNumber)) {
                    posRefs.Add(po);
                    allPosRefSN.Add(po.SerialNumber);
                }
            }

            // Top-level lines have no owning block reference, so a ByBlock colour on them is not
            // replaced by a block colour.
            this.TraverseLines(
                posRefs.OfType<IPolyseg>().ToArray(),
                null,
                m_XMLDocument,
                m_Origin
                );

            IPointLocation[] point = concordance.OfType<IPointLocation>().ToArray();
            i = 0;
            posRefs.Clear();
            // Applies the same filter to points, checking against serials from both blocks and
            // polysegs.
            for (; i < point.Length; i++) {
                ISnapIn po = (ISnapIn)point[i];
                if (!allPosRefSN.Contains(po.SerialNumber)) {
                    posRefs.Add(po);
                    allPosRefSN.Add(po.SerialNumber);
                }
            }
            this.TraversePoints(
                posRefs.OfType<IPointLocation>().ToArray(),
                m_XMLDocument,
                m_Origin
                );

            XmlSave(m_XMLDocument);
        }

        /// <summary>
        /// Each point is parented to m_entityRef as it stands at call time, so once a block has
        /// been recorded, points land inside the latest block group element rather than directly
        /// under the root.
        /// </summary>
        private void TraversePoints(IPointLocation[] points, XmlDocument xmlDocument, Point3D origin)
        {
            foreach(IPointLocation p in points)
            {
                this.VisitTreePoint(
                    p, 
                    m_entityRef, 
                    xmlDocument, 
                    origin
                    );
            }
        }

        //This method is to convert detail received point and distribute it to point reference or point group reference.
        private void VisitTreePoint(
            IPointLocation point, 
            XmlElement pointRef, 
            XmlDocument xmlDocument, 
            Point3D origin)
        {
            // The origin shift comes before unit conversion, and a NaN Z becomes 0.
            var vectorOrigin = new Vector3D(origin);
            string pointName = LookupPointName(point).Trim();
            Point3D pointPosition = LocateRotation(ConvertToMetersPoint(point.Position - vectorOrigin));

            // The point's name becomes the group name; the three coordinates go on three separate
            // PositionRef children with one attribute each.
            XmlElement pointGrpRef = xmlDocument.CreateElement("PointGroupRef");
            pointGrpRef.SetAttribute("ptGroupName", pointName);

            XmlElement ptGrpMemberPositionRef;
            ptGrpMemberPositionRef = xmlDocument.CreateElement("PositionRef");
            ptGrpMemberPositionRef.SetAttribute("x", pointPosition.X.ToString());

            XmlElement ptGrpMemberPositionRefY;
            ptGrpMemberPositionRefY = xmlDocument.CreateElement("PositionRef");
            ptGrpMemberPositionRefY.SetAttribute("y", pointPosition.Y.ToString());

            XmlElement ptGrpMemberPositionRefZ;
            ptGrpMemberPositionRefZ = xmlDocument.CreateElement("PositionRef");
            ptGrpMemberPositionRefZ.SetAttribute("z", pointPosition.Z.ToString());

            if (pointGrpRef != null)
            {
                if (ptGrpMemberPositionRef != null)
                {
                    pointGrpRef.AppendChild(ptGrpMemberPositionRef);

                    if (ptGrpMemberPositionRefY != null)
                    {
                        pointGrpRef.AppendChild(ptGrpMemberPositionRefY);

                        if (ptGrpMemberPositionRefZ != null)
                        {
                            pointGrpRef.AppendChild(ptGrpMemberPositionRefZ);
                        }
                    }
                }
            }

            // With a parent, the group goes under it and the parent is appended to the root.
            // AppendChild on a node already in the tree moves it, so the parent ends up as the
            // root's last child and is not duplicated.
            if (pointRef != null)
            {
                pointRef.AppendChild(pointGrpRef);
                xmlDocument.LastChild.AppendChild(pointRef);
            }
            else
            {
                // Without a parent, the point group sits directly under the root.
                xmlDocument.LastChild.AppendChild(pointGrpRef);
            }
        }

        //This method is to convert lines received polySeg polySeg and distribute it to line reference or line group reference.
        private void TraverseLines(IPolyseg[] lines, BlockReference blkRef, XmlDocument xmlDocument, Point3D origin)
        {
            // blkRef is carried along only to resolve ByBlock colours for the segments.
            foreach(IPolyseg line in lines)
            {
                VisitTreeLine(
                    line, 
                    m_entityRef, 
                    xmlDocument, 
                    blkRef, 
                    origin
                    );
            }
        }

        //This method is to convert detail received lines and distribute it to line reference or line group reference.
        private void VisitTreeLine(IPolyseg line, XmlElement lineRef, XmlDocument xMLDocument, BlockReference blockRef, Point3D origin)
        {
            string lineName = LookupLineName(line).Trim();

            // The horizontal polyseg gives the plan geometry, and Linearize merges it with the
            // vertical profile into straight segments within the model's tolerances and maximum
            // length. The line must implement both IHorizontalPolyseg and IVerticalPolyseg, or
            // these casts throw.
            PolySeg polySeg3d = ((IHorizontalPolyseg)line).ComputePolySeg();
            PolySeg polySeg = polySeg3d.Linearize(
                m_ModelSettings.HorzProximityTolerance,
                m_ModelSettings.VertProximityTolerance,
                m_ModelSettings.MaximumSegmentLength,
                ((IVerticalPolyseg)line).ComputeVerticalPolySeg(),
                false,
                0 
                );

            //Setting the line name as attribute of the entity > entityRef
            XmlElement entityRef = xMLDocument.CreateElement("EntityRef");
            entityRef.SetAttribute("lineString", lineName);

            Node polySegNode = polySeg.FirstNode;

            // Walks consecutive node pairs. For example, nodes A, B and C give segments A–B and
            // B–C, while a single node or a null FirstNode gives none.
            while (polySegNode?.Next != null) { 
                int index = 1;

                Point3D startPoint = polySegNode.Point;
                Point3D endPoint = polySegNode.Next.Point;

                // When the polyseg has an OCS-to-world transform, its node points are in object
                // coordinates, so both ends are moved into world coordinates before the origin
                // shift.
                if(polySeg3d.OCSToWorld != null) {
                    polySeg3d.ConvertToWCS(ref startPoint);
                    polySeg3d.ConvertToWCS(ref endPoint);
                }

                var vectorOrigin = new Vector3D(origin);
                startPoint = LocateRotation(ConvertToMetersPoint(startPoint - vectorOrigin));
                endPoint = LocateRotation(ConvertToMetersPoint(endPoint - vectorOrigin));

                // Segments no longer than ePsilon after conversion are dropped, so collapsed or
                // repeated nodes emit nothing.
                if (Line3D.Length(ref startPoint, ref endPoint) > ePsilon)
                {
                XmlElement entityLine = xMLDocument.CreateElement("EntityRef");
                // index is reset to 1 on every pass, so every segment carries ptIndex 1.
                entityLine.SetAttribute("ptIndex", index.ToString());

                XmlElement startPt = xMLDocument.CreateElement("PositionRef");
                startPt.SetAttribute("x", startPoint.X.ToString());
                startPt.SetAttribute("y", startPoint.Y.ToString());
                startPt.SetAttribute("z", startPoint.Z.ToString());

                XmlElement endPt = xMLDocument.CreateElement("PositionRef");
                endPt.SetAttribute("x", endPoint.X.ToString());
                endPt.SetAttribute("y", endPoint.Y.ToString());
                endPt.SetAttribute("z", endPoint.Z.ToString());


                entityLine.AppendChild(startPt);
                entityLine.AppendChild(endPt);

                // Layer and colour are added only for view members; other lines produce bare
                // segments.
                if (line is IViewMember)
                {
                    // Both helpers append entityLine to the root, and the append below does so
                    // again. Because re-appending moves the node, each segment appears once, at
                    // the end of the root.
                    this.GetLayerAndExtendRefs(
                        this.GetLayer(line),
                        entityLine,
                        xMLDocument
                        );

                    // Colour resolution uses the exporter's Layer object, not the cached layer
                    // name.
                    this.GetLineColor(
                        xMLDocument,
                        entityLine,
                        m_SkpExporter.GetColor(line),
                        blockRef,
                        m_SkpExporter.GetLayer(line)
                        );
                }

                xMLDocument.LastChild.AppendChild(entityLine);

                }

                polySegNode = polySegNode.Next;
            }

        }

        // This method is to convert detail received blockReferences and distribute it to various references.
        private void VisitChildren(BlockReference[] blockReferences, XmlDocument xmlDocument, Point3D origin)
        {
            BlockReference blockReference;
            // For each reference, this exports its definition once, adds the placement to the
            // current group, attaches the group to the root, adds the reference's own layer and
            // then attaches the second group.
            foreach (BlockReference blockRef in blockReferences)
            {
                // The placement data comes from the reference returned here, which is read from
                // the cache, while the layer below is taken from blkRef.
                blockReference = this.BlockWithinXML(blockRef, xmlDocument);

                this.GetBlockRef(
                    blockReference,
                    m_entityRef,
                    xmlDocument
                    );

                this.AddElementToDocument(m_entityRef, xmlDocument);

                this.GetLayerAndExtendRefs(
                    this.GetLayer(blockRef),
                    m_entityRef,
                    xmlDocument
                    );

                this.AddElementToDocument(m_ptsRef, xmlDocument);
            }
        }

        //Create xml element for block. Traverse the block's contents once; it will check if the block is existing before adding it to the dictionary.
        private BlockReference BlockWithinXML(BlockReference blkRef, XmlDocument xmlDocument)
        {
            BlockView blockView;
            uint blockRefID;
            uint id = blkRef.BlockSerial;
            // The definition is found in the hosting project's concordance by the reference's
            // block serial; the view's own serial number is the cache key.
            blockView = ((Project)blkRef.HostingProject).Concordance[id] as BlockView;

            //get primary key
            blockRefID = ((SnapInTransact)blockView).SerialNumber;
            // This early return leaves m_entityRef and m_ptsRef as the last new block set them, so
            // a repeated definition's placement goes into that block's group.
            if (conBlockRef.ContainsKey(blockRefID)) return conBlockRef[id];

            conBlockRef.Add(blockRefID, blkRef);

            // Both groups are new, detached elements; VisitChildren attaches them to the root.
            m_entityRef = this.AddGroupRef(blkRef, xmlDocument);

            m_ptsRef = this.AddGroupRef(blkRef, xmlDocument);

            // Nested contents use a zero origin, so they stay in block-definition coordinates
            // rather than being shifted by the export origin. Nested block references recurse
            // through here and may reassign both group fields before this call returns.
            this.VisitChildren(
                blockView.OfType<BlockReference>().ToArray(),
                xmlDocument,
                new Point3D(0.0, 0.0, 0.0)
                );

            this.TraversePoints(
                blockView.OfType<IPointLocation>().ToArray(),
                xmlDocument,
                new Point3D(0.0, 0.0, 0.0)
                );

            // blkRef is passed so that ByBlock line colours inside the definition take this
            // reference's colour.
            this.TraverseLines
                (
                blockView.OfType<IPolyseg>().ToArray(),
                blkRef,
                xmlDocument,
                new Point3D(0.0, 0.0, 0.0)
                );

            return conBlockRef[id];
        }

        //Create xml element for block. Traverse to block to take information of block placement and scale matrix.
        private void GetBlockRef(BlockReference blockReference, XmlElement entityRef, XmlDocument xMLDocument)
        {
            XmlElement blockRef;
            XmlElement XScaleFactorRef;
            XmlElement YScaleFactorRef;
            XmlElement ZScaleFactorRef;
            XmlElement rotationRef;
            XmlElement ribbonId1Ref;
            XmlElement insertionPointRef;
            XmlElement layerRef;

            string blockName = blockReference.BlockName;
            // Every number goes through double.ToString, which uses the current culture, so the
            // decimal separator follows the machine's settings.
            double d;
            d = blockReference.XScaleFactor;
            string nXsc = d.ToString();
            d = blockReference.YScaleFactor;
            string nYsc = d.ToString();
            d = blockReference.ZScaleFactor;
            string nZsc = d.ToString();
            d = blockReference.Rotation;
            string rot = d.ToString();
            var insertion = blockReference.InsertionPoint;
            d = insertion.X;
            string xIns = d.ToString();
            d = insertion.Y;
            string yIns = d.ToString();
            d = insertion.Z;
            string zIns = d.ToString();
            // The normal is read through a LinearEntity cast, which the reference must support,
            // and is written as its ToString text.
            string _ribbonId1Ref= ((LinearEntity)blockReference).Normal.ToString();

            blockRef = xMLDocument.CreateElement("BlockReference");
            blockRef.SetAttribute("entityName", blockName);

            insertionPointRef = xMLDocument.CreateElement("InsertionPointRef");
            insertionPointRef.SetAttribute("xInsertionPoint", xIns);
            insertionPointRef.SetAttribute("yInsertionPoint", yIns);
            insertionPointRef.SetAttribute("zInsertionPoint", zIns);
            blockRef.AppendChild(insertionPointRef);

            XScaleFactorRef = xMLDocument.CreateElement("XScaleFactorRef");
            XScaleFactorRef.SetAttribute("xScaleFactor", nXsc);
            blockRef.AppendChild(XScaleFactorRef);

            YScaleFactorRef = xMLDocument.CreateElement("YScaleFactorRef");
            YScaleFactorRef.SetAttribute("yScaleFactor", nYsc);
            blockRef.AppendChild(YScaleFactorRef);

            ZScaleFactorRef = xMLDocument.CreateElement("ZScaleFactorRef");
            ZScaleFactorRef.SetAttribute("zScaleFactor", nZsc);
            blockRef.AppendChild(ZScaleFactorRef);

            rotationRef = xMLDocument.CreateElement("RotationRef");
            rotationRef.SetAttribute("rotation", rot);
            blockRef.AppendChild(rotationRef);

            ribbonId1Ref = xMLDocument.CreateElement("RibbonId1Ref");
            ribbonId1Ref.SetAttribute("ribbonId1", _ribbonId1Ref);
            blockRef.AppendChild(ribbonId1Ref);

            layerRef = xMLDocument.CreateElement("BlockLayerRef");
            layerRef.SetAttribute("blockLayer", this.GetLayer(blockReference));
            blockRef.AppendChild(layerRef);

            // The placement is appended to the caller's group, so entityRef must not be null here.
            entityRef.AppendChild(blockRef);
        }



        //Create xml element for block.
        private XmlElement AddGroupRef(BlockReference blockReference, XmlDocument xmlDocument)
        {
            // Returns a detached BlockReferences element whose class attribute is the block name,
            // and the caller must attach it. Each call creates a distinct element, so the two
            // groups for one block are separate nodes.
            var _1stRefer = xmlDocument.CreateElement("BlockReferences");
            _1stRefer.SetAttribute("class", blockReference.BlockName);
            return _1stRefer;
        }

        //Get primary key (serial number) as layer reference.
        private string GetLayer(object item)
        {
            // Returns null when the exporter reports no layer; otherwise it returns the cached
            // name, with serial 0 written as No Layer. For example, two items on layer 7 named
            // Walls both yield Walls, and the second lookup does not read layer.Name again.
            Layer layer = m_SkpExporter.GetLayer(item);
            if (layer != null)
            {
                if (!conLayerGrpID.ContainsKey(layer.SerialNumber))
                {
                    string nm = layer.Name;
                    if (layer.SerialNumber == 0)
                        nm = "No Layer";
                    string clName = nm;
                    conLayerGrpID.Add(layer.SerialNumber, clName);
                }
                return conLayerGrpID[layer.SerialNumber];

            }
            return null;
        }

        //This method is to check and add element layer element into xml
        private void GetLayerAndExtendRefs(string layerName, XmlElement entityRef, XmlDocument xmlDocument)
        {
            XmlElement layerRef = xmlDocument.CreateElement("LayerRef");
            layerRef.SetAttribute("layerName", layerName);

            // When the group is null, the LayerRef is created but attached nowhere. Otherwise the
            // group is re-appended to the root, which moves it to the end if it is already there.
            if (entityRef != null)
            {
                entityRef.AppendChild(layerRef);

                xmlDocument.LastChild.AppendChild(entityRef);

            }
        }

        //This method is to add an existing element into xml.
        private void AddElementToDocument(XmlElement element, XmlDocument xmlDocument)
        {
            // A null element is skipped silently; otherwise it is appended to the root or moved to
            // its end.
            if (element != null)
            {
                xmlDocument.LastChild.AppendChild(element);
            }
        }

        //This method is to check and add element color element into xml.
        private void GetLineColor(XmlDocument xMLDocument, XmlElement lineEntity, Color color, 
            BlockReference blockRef, Layer layerValue)
        {
            XmlElement colorRef = xMLDocument.CreateElement("ColorRef");

            // Colours are compared by ARGB value. A colour equal to the ByLayer value takes the
            // layer's default colour, which needs layerValue to be non-null. ByBlock takes the
            // block reference's colour only when one exists; otherwise the ByBlock colour's own
            // text is written.
            if (((int)Brimeto.Vce.Graphics.ByLayer.Color.ToArgb()) == ((int)color.ToArgb()))
                colorRef.SetAttribute("exColor", layerValue.DefaultColor.ToString());
            else if (((int)Brimeto.Vce.Graphics.ByBlock.Color.ToArgb()) == ((int)color.ToArgb()) && blockRef != null)
                colorRef.SetAttribute("exColor", blockRef.Color.ToString());
            else
                colorRef.SetAttribute("exColor", color.ToString());

            //Add all element into xml document.
            if (lineEntity != null)
            { 
                lineEntity.AppendChild(colorRef);
                xMLDocument.LastChild.AppendChild(lineEntity);
            }
            else
                xMLDocument.LastChild.AppendChild(colorRef);
        }

        //This method is to add x,y,z coordinates information as XML item attribute.
        private void geoPoint(string name, XmlElement XMLItem, Point3D[] Points)
        {
            // Attribute names are numbered from 0, so two points give ptX0Ref, ptY0Ref, ptZ0Ref,
            // ptX1Ref, ptY1Ref and ptZ1Ref. An empty array sets only the name.
            XMLItem.SetAttribute("name", name);
            for (int i = 0; i < Points.Length; i++)
            {
                XMLItem.SetAttribute("ptX" + i + "Ref", Points[i].X.ToString());
                XMLItem.SetAttribute("ptY" + i + "Ref", Points[i].Y.ToString());
                XMLItem.SetAttribute("ptZ" + i + "Ref", Points[i].Z.ToString());
            }
        }

        //This method is to insert necessary xml elements/items not excepted in the project, so that the XML/SKP file can be read by Sketchup.
        private void AddNeededXmlElement(XmlDocument xmlDocument)
        {
            //This is the first element/block in xml that is not included in project but required for Sketchup reading.
            XmlElement referencesRef = xmlDocument.CreateElement("ReferencesRef");
            referencesRef.SetAttribute("description", "Out of the box, drawing in SketchUp with these characteristics used 'References' to qualify the drawing.");

            // The origin is split over three elements that hold one coordinate each, written in
            // culture-dependent number format.
            XmlElement origWCS01Ref = xmlDocument.CreateElement("originWCS01Ref");
            origWCS01Ref.SetAttribute("x", m_Origin.X.ToString());

            XmlElement originWCS02Ref;
            originWCS02Ref = xmlDocument.CreateElement("originWCS02Ref");
            originWCS02Ref.SetAttribute("y", m_Origin.Y.ToString());

            XmlElement originWCS03Ref;
            originWCS03Ref = xmlDocument.CreateElement("originWCS03Ref");
            originWCS03Ref.SetAttribute("z", m_Origin.Z.ToString());

            //'To show all the above element in xml structure.
            if (referencesRef != null)
            {
                referencesRef.AppendChild(origWCS01Ref);

                //'This 2nd block only appear if the 1st block is not nothing. Otherwise it will appear in wrong sequence.
                if (originWCS02Ref != null)
                {
                    referencesRef.AppendChild(originWCS02Ref);

                    //'this 3rd block only appear if the 1st and 2nd block is not nothing. Otherwise it will appear in wrong sequence.
                    if (originWCS03Ref != null)
                        referencesRef.AppendChild(originWCS03Ref);
                }
            }

            // Write calls this right after LoadXml, so the header comes before all entity output.
            xmlDocument.LastChild.AppendChild(referencesRef);
        }

        //This method is to save xml content to xml file.
        private void XmlSave(XmlDocument document_XML)
        {
            // XmlTextWriter creates or overwrites the file at m_fileName, and Encoding.UTF8 writes
            // a byte order mark. The using block closes the file even when Save throws.
            using (var writer = new XmlTextWriter(m_fileName, System.Text.Encoding.UTF8))
            {
                // Indentation changes only the layout of the file, not its content.
                writer.Formatting = Formatting.Indented;
                document_XML.Save(writer);
            }
        }

        // This method is to convert a point from meters into the project's units.
        private Point3D ConvertToMetersPoint(Point3D point)
        {
            // Each coordinate is converted on its own with the project as context, and the results
            // form a new point.
            var point3DX = ConvertFromMeter(point.X, m_SkpExporter.m_Project);

            var point3DY = ConvertFromMeter(point.Y, m_SkpExporter.m_Project);

            var point3DZ = ConvertFromMeter(point.Z, m_SkpExporter.m_Project);

            return new Point3D(point3DX, point3DY, point3DZ);
        }

        // This method is to convert NaN into 0.0
        private Point3D LocateRotation(Point3D point)
        {
            // Only Z is checked, so a NaN X or Y passes through unchanged. For example, (1, 2,
            // NaN) becomes (1, 2, 0).
            if (!double.IsNaN(point.Z))
                return point;
            else
            {
                point.Z = 0.0;
                return point;
            }
        }

        //Dispose
        public void Dispose()
        {
            // Only the layer cache is emptied; the block cache and the document are left as they
            // are.
            conLayerGrpID.Clear();
        }

    }
}
