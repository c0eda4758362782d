using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

using Teigha.Core;
using Teigha.TD;

using Brimeto.Sdk.UserInterfaces;

using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.DWG;
using Brimeto.Vce.Data.DWG.DrawingApis;
using Brimeto.Vce.Data.DWG.Exporters;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Export;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;

namespace GARTEBEX.Data.Converter.CrackDWG {
	public partial class CracksDwgWriter : DwgWriter {

		private Matrix4D cuttingPlaneUCS;
		private IFont exportFont;
		private NotationType exportedNotation;
		private DamageNotationType exportedDamageNotation;
		private bool stitchImages;
		private string myDrawingOriginSetLabel;
		private Vector3D myCuttingPlaneUL;
		private Vector3D myCuttingPlaneUV;
		private Vector3D myCuttingPlaneUW;

		public CracksDwgWriter(Project prj) : base(prj) {
			this.exportedNotation = NotationType.Stationing;
			this.exportedDamageNotation = DamageNotationType.Area;
			this.myDrawingOriginSetLabel = "";
			this.ExplodeBlock = false;
			this.ConvertPoint = false;
			this.DoingExplode = false;
		}

		public void SetVersion(CrackDwgVersions a_Version) {
			switch (a_Version) {
				// The version numbers of the writing library differ from ours and are remapped here
				case CrackDwgVersions.dwg_2018:
					Version = DwgVersions.dwg_2018;
					break;
				case CrackDwgVersions.dwg_2013:
					Version = DwgVersions.dwg_2013;
					break;
				case CrackDwgVersions.dwg_2010:
					Version = DwgVersions.dwg_2010;
					break;
				case CrackDwgVersions.dwg_2007:
					Version = DwgVersions.dwg_2007;
					break;
				case CrackDwgVersions.dwg_2004:
					Version = DwgVersions.dwg_2004;
					break;
				case CrackDwgVersions.dwg_2000:
					Version = DwgVersions.dwg_2000;
					break;
				case CrackDwgVersions.dwg_14:
					Version = DwgVersions.dwg_14;
					break;
				case CrackDwgVersions.dwg_13:
					Version = DwgVersions.dwg_13;
					break;

					case CrackDwgVersions.dxf_2018:
					VersionDxf = DxfVersions.dxf_2018;
					break;
				case CrackDwgVersions.dxf_2013:
					VersionDxf = DxfVersions.dxf_2013;
					break;
				case CrackDwgVersions.dxf_2010:
					VersionDxf = DxfVersions.dxf_2010;
					break;
				case CrackDwgVersions.dxf_2007:
					VersionDxf = DxfVersions.dxf_2007;
					break;
				case CrackDwgVersions.dxf_2004:
					VersionDxf = DxfVersions.dxf_2004;
					break;
				case CrackDwgVersions.dxf_2000:
					VersionDxf = DxfVersions.dxf_2000;
					break;
				case CrackDwgVersions.dxf_14:
					VersionDxf = DxfVersions.dxf_14;
					break;
				case CrackDwgVersions.dxf_13:
					VersionDxf = DxfVersions.dxf_13;
					break;
				case CrackDwgVersions.dxf_11:
					VersionDxf = DxfVersions.dxf_11;
					break;
					
				default:
					// If corrupted anything, let's provide at least a default value
					VersionDxf = DxfVersions.dxf_2000;
					break;
			}
		}

		/// <summary>
		/// Sets the exported notation type for station labels
		/// </summary>
		public NotationType ExportedNotation {
			get {
				return exportedNotation;
			}
			set {
				exportedNotation = value;
			}
		}

		public enum CrackDwgVersions {
			dwg_13 = 1,
			dwg_14 = 2,
			dwg_2000 = 3,
			dwg_2004 = 4,
			dwg_2007 = 5,
			dwg_2010 = 6,
			dwg_2013 = 7,
			dwg_2018 = 8,

			dxf_11 = 21,
			dxf_13 = 22,
			dxf_14 = 23,
			dxf_2000 = 24,
			dxf_2004 = 25,
			dxf_2007 = 26,
			dxf_2010 = 27,
			dxf_2013 = 28,
			dxf_2018 = 29,

			// The newest drawing version, and where the DXF versions begin.
			Newest = dwg_2018,
			DxfStart = dxf_11,
		}

		/// <summary>
		/// Sets the exported notation type for damage area labels
		/// </summary>
		public DamageNotationType ExportedDamageNotation {
			get {
				return exportedDamageNotation;
			}
			set {
				exportedDamageNotation = value;
			}
		}

		/// <summary>
		/// Indicates whether or not to attempt to stitch all the georeferenced images on export
		/// </summary>
		public bool StitchImages {
			get {
				return stitchImages;
			}
			set {
				stitchImages = value;
			}
		}

		/// <summary>
		/// Determines whether we should convert the world-space coordinates to this local coordinate system before exporting.
		/// </summary>
		public Matrix4D CuttingPlaneUCS {
			get {
				return this.cuttingPlaneUCS;
			}
			set {
				this.cuttingPlaneUCS = value != null ? value.Clone() : null;
			}
		}

		/// <summary>
		/// Sets the font used for exporting labels. Note that if the exported font's height is
		/// specified as 0, we will use a height equal to the entity being exported
		/// </summary>
		public IFont LabelFont {
			get {
				return exportFont;
			}
			set {
				exportFont = value;
			}
		}

		protected override object ExportEntity(IUxfRedirectable modelSpace, ISnapIn item) {
			I3rdPartyExportSupport export3rdPartySupport = item as I3rdPartyExportSupport;

			// Hand the cutting plane vectors to the view so that points can be projected onto it
			modelSpace.UniqueDataForView = new Vector3D[] { myCuttingPlaneUL, myCuttingPlaneUW, myCuttingPlaneUV };

			switch (export3rdPartySupport) {
				case OrthoReferencedImage img:
					return ExportOrthoReferenceImage(modelSpace, img);
				case CrackElm crack:
					return ExportCrackElm(modelSpace, crack, ExportedNotation);
				case DamageArea damage:
					return ExportDamageArea(modelSpace, damage, ExportedDamageNotation);
				case PolyLine polyline:
					return ExportPolyLine(modelSpace, polyline);
				case MText mtext:
					return ExportMText(modelSpace, mtext);
				case Leader leader:
					return ExportLeader(modelSpace, leader);
			}
			return null;
		}

		/// <summary>
		/// Adds a string of text to the model's drawing space
		/// </summary>
		private void DrawText(IUxfRedirectable model, string text, CrackElm ruler, ContentAlignment align) {
			Point3D vecPoint2D;
			Color col;
			Project project;
			uint textStyle;

			// We need to convert the point to our current drawing plane to make sure
			// we are not aligned in just X, Y. As both of these vectors are normalized
			// (because they are absolutely pointing in the direction of the axis), there
			// is no need to divide by they length of the result.
			double lineOffset = 0.0;
			double yOffset = 0.10;

			Vector3D midPointVector = new Vector3D(ruler.MidPoint.X, ruler.MidPoint.Y, !double.IsNaN(ruler.MidPoint.Z) ? ruler.MidPoint.Z : 0.0);
			vecPoint2D = new Point3D(Vector3D.DotProduct(ref myCuttingPlaneUL, ref midPointVector), Vector3D.DotProduct(ref myCuttingPlaneUW, ref midPointVector), 0.0);
			col = ruler.RepresentativeColor;
			project = ruler.MyProject();
			textStyle = addTextStyle(project, exportFont.Typeface, exportFont.Typeface, exportFont.Height);
			model.DemandDependent(textStyle);
			model.AddText(text, vecPoint2D, yOffset, LineWeight.kLnWtByLayer, 8, exportFont.Typeface, lineOffset, Vector3D.Zero, false, col, align);
		}

		private void DrawText(IUxfRedirectable model, string text, DamageArea ruler, ContentAlignment align) {
			Point3D vecPoint2D;
			Color col;
			Project project;
			uint textStyle;

			// We need to convert the point to our current drawing plane to make sure
			// we are not aligned in just X, Y. As both of these vectors are normalized
			// (because they are absolutely pointing in the direction of the axis), there
			// is no need to divide by they length of the result.
			double lineOffset = 0.0;
			double yOffset = 0.10;

			// Get the center of the damage area
			Point3D pt1 = ruler.GetCenter();

			// Make it a 3D point
			Vector3D midPointVector = new Vector3D(pt1.X, pt1.Y, double.IsNaN(pt1.Z) ? 0.0 : pt1.Z);
			vecPoint2D = new Point3D(Vector3D.DotProduct(ref myCuttingPlaneUL, ref midPointVector), Vector3D.DotProduct(ref myCuttingPlaneUW, ref midPointVector), 0.0);
			col = ruler.Color;
			project = ruler.MyProject();
			textStyle = addTextStyle(project, exportFont.Typeface, exportFont.Typeface, exportFont.Height);
			model.DemandDependent(textStyle);
			model.AddText(text, vecPoint2D, yOffset, LineWeight.kLnWtByLayer, 8, exportFont.Typeface, lineOffset, Vector3D.Zero, false, col, align);
		}

		private uint addTextStyle(Project project, string styleName, string typefaceName, double height) {
			TextStyleCollection textContainer = (TextStyleCollection) project.GetMemberContainer(MandatoryContainers.TextStyleManager);
			foreach (TextStyle style in textContainer) {
				if (string.Compare(styleName, style.StyleName, true) == 0) {
					return style.SerialNumber;
				}
			}
			TextStyle textStyle = (TextStyle) textContainer.Add(typeof(TextStyle));
			textStyle.StyleName = styleName;
			textStyle.Typeface = typefaceName;
			textStyle.Height = height;
			textStyle.Italic = false;
			textStyle.Underline = false;
			textStyle.Weight = 0;
			return textStyle.SerialNumber;
		}

		/// <summary>
		/// Export the given selections.
		/// </summary>
		/// <param name="selection">The items to export.</param>
		public override void Export(ICollectionOfEntities selection, string fileName) {
			List<OrthoReferencedImage> images = null;
			List<ISnapIn> items = null;
			string name;
			Regex stationNameRegex;

			if (cuttingPlaneUCS == null) {
				return;
			}
			myDrawingOriginSetLabel = fileName;

			// Create the helper structures
			items = new List<ISnapIn>();
			images = new List<OrthoReferencedImage>();

			// Provide easy access to the cutting plane vectors
			Vector3D v3d = cuttingPlaneUCS.Row(0);
			myCuttingPlaneUL = cuttingPlaneUCS.Row(0) / v3d.Length;

			v3d = cuttingPlaneUCS.Row(2);
			myCuttingPlaneUV = cuttingPlaneUCS.Row(2) / v3d.Length;

			myCuttingPlaneUW = Vector3D.CrossProduct(ref myCuttingPlaneUV, ref myCuttingPlaneUL);
			foreach (ISnapIn item in selection) {
				switch (item) {
					case CrackElm c:
					case DamageArea d:
					case PolyLine p:
					case MText m:
					case Leader l:
						items.Add(item);
						continue;
				}

				if (item is OrthoReferencedImage img) {
					// Figure out where to insert the image in the list. We'll use the station number in the name of the image to figure that out.
					name = Path.GetFileNameWithoutExtension(img.Filename);
					if (null != name) {
						int curStationNumber;
						stationNameRegex = new Regex("");

						if (!int.TryParse(stationNameRegex.Replace(name, ""), out curStationNumber)) {
							images.Add(img);
							continue;
						}

						// Start from the lower end and insert images in order.
						bool inserted = false;
						for (int i = 0; i < images.Count; i++) {
							name = Path.GetFileNameWithoutExtension(images[i].Filename);
							if (null != name) {
								if (int.TryParse(stationNameRegex.Replace(name, ""), out int stationNumber)) {
									if (curStationNumber > stationNumber) {
										images.Insert(i, img);
										inserted = true;
										break;
									}
								}
							}
						}
						if (!inserted) {
							images.Add(img);
						}
					}
				}
			}


			// If we're exporting at least one image, see if we're able to create a larger composite image. Whether we need to depends on the export settings.
			OrthoReferencedImage stitchImg = null;
			if (images.Count > 0) {
				if (StitchImages) {
					new MakeStitch(images, cuttingPlaneUCS, new ShowProgressDelegate(OnProgress), this.Project, ref stitchImg);
					if (null != stitchImg) {
						// We have a stitched image. Insert it into our export sequence.
						items.Insert(0, stitchImg);
					}
					else {
						// We didn't have a stitch image. The next best thing: We'll lie to ourselves that the settings were set to importing all images separately.
						// This at least allows for all the other geometry to get out.
						StitchImages = false;
						items.InsertRange(0, images);
					}
				}
				else {
					items.InsertRange(0, images);
				}
			}

			// Pass the export on to the base class
			base.Export((IEnumerable<ISnapIn>) items, fileName);

			// If we did make the stitch image, we need to clean it up again.
			if (StitchImages && null != stitchImg) {
				((IMemberManagement) stitchImg.GetSite()).Remove(stitchImg.SerialNumber);
			}
		}

		private object ExportOrthoReferenceImage(IUxf manager, OrthoReferencedImage img) {
			if (!(manager is IUxfRedirectable im) || (im.UniqueDataForView is null) || !(im.UniqueDataForView is Vector3D[])) {
				return OdDbObjectId.kNull;
			}
			Vector3D[] upVectors = (Vector3D[]) im.UniqueDataForView;

			//
			// Get the symbol dictionary and create a raster image def in it for our data
			//
			OdDbBlockTableRecord odBlockTableRecord = (OdDbBlockTableRecord) manager.RawExport();
			OdDbDatabase odDatabase = odBlockTableRecord.database();
			OdDbDictionary odDictionary = (OdDbDictionary) OdDbRasterImageDef.createImageDictionary(odDatabase).safeOpenObject(OpenMode.kForWrite);
			OdDbRasterImageDef odDbRasterImageDef = OdDbRasterImageDef.createObject();
			OdDbObjectId odImageDictId = odDictionary.setAt(img.Name, odDbRasterImageDef);
			odDbRasterImageDef.setSourceFileName(Path.GetFileName(img.FileProperties.Name));
			odDbRasterImageDef.setImage(OdGiRasterImageDesc.createObject((uint) img.WidthPixels, (uint) img.HeightPixels, OdGiRasterImage.Units.kMillimeter));
			OdDbRasterImage odEntity = OdDbRasterImage.createObject();
			odEntity.setDatabaseDefaults(odDatabase);
			odEntity.setDisplayOpt(OdDbRasterImage.ImageDisplayOpt.kShow, true);
			odEntity.setDisplayOpt(OdDbRasterImage.ImageDisplayOpt.kShowUnAligned, true);
			odBlockTableRecord.appendOdDbEntity(odEntity);

			//
			// Get and translate the x and y vectors for the raster image from world to plane lengths
			//
			double PivotOffsetX, PivotOffsetY, PivotOffsetZ;
			double vectorXX, vectorXY, vectorXZ;
			double vectorYX, vectorYY, vectorYZ;

			// Convert the points to a vector in units of the x,y plane
			Vector3D vectorW;
			OdGePoint2d point1 = new OdGePoint2d(0.0, 0.0);
			OdGePoint2d point2 = new OdGePoint2d((double) img.WidthPixels, 0.0);
			OdGePoint2d point3 = new OdGePoint2d((double) img.WidthPixels, (double) img.HeightPixels);
			OdGePoint2d point4 = new OdGePoint2d(0.0, (double) img.HeightPixels);

			//Converting points from world coord system to OSCS
			double[] pointsOSCS = manager.ConvertUnits(img.UpperLeftGrid.ToArray());
			vectorW = new Vector3D(pointsOSCS[0], pointsOSCS[1], pointsOSCS[2]);
			Point3D p1vUpper = new Point3D(Vector3D.DotProduct(ref upVectors[0], ref vectorW), Vector3D.DotProduct(ref upVectors[1], ref vectorW), 0.0);

			//Converting points from world coord system to OSCS
			pointsOSCS = manager.ConvertUnits(img.LowerLeftGrid.ToArray());
			vectorW = new Vector3D(pointsOSCS[0], pointsOSCS[1], pointsOSCS[2]);
			Point3D p1vLower = new Point3D(Vector3D.DotProduct(ref upVectors[0], ref vectorW), Vector3D.DotProduct(ref upVectors[1], ref vectorW), 0.0);

			//Converting points from world coord system to OSCS
			pointsOSCS = manager.ConvertUnits(img.LowerRightGrid.ToArray());
			vectorW = new Vector3D(pointsOSCS[0], pointsOSCS[1], pointsOSCS[2]);
			Point3D p2vLower = new Point3D(Vector3D.DotProduct(ref upVectors[0], ref vectorW), Vector3D.DotProduct(ref upVectors[1], ref vectorW), 0.0);

			// The lower left corner is the pivot; the x vector runs to the lower right corner.
			PivotOffsetX = p1vLower.X;
			PivotOffsetY = p1vLower.Y;
			PivotOffsetZ = p1vLower.Z;
			vectorXX = p2vLower.X - p1vLower.X;
			vectorXY = p2vLower.Y - p1vLower.Y;
			vectorXZ = p2vLower.Z - p1vLower.Z;

			// The y vector runs to the upper left corner.
			vectorYX = p1vUpper.X - p1vLower.X;
			vectorYY = p1vUpper.Y - p1vLower.Y;
			vectorYZ = p1vUpper.Z - p1vLower.Z;

			// Set orientation and scaling of the raster according to what we got above
			odEntity.setOrientation(new OdGePoint3d(PivotOffsetX, PivotOffsetY, PivotOffsetZ), new OdGeVector3d(vectorXX, vectorXY, vectorXZ), new OdGeVector3d(vectorYX, vectorYY, vectorYZ));
			odEntity.setImageDefId(odImageDictId);
			odEntity.setVisibility(img.Visible ? Visibility.kVisible : Visibility.kInvisible);

			// Get an image frame to knock out the bounds portion of the rasterimage that we don't want
			OdDbRasterVariables odRasterVars = OdDbRasterVariables.openRasterVariables(odDatabase, OpenMode.kForWrite);

			if (null != odRasterVars) {
				// Turn off the outline (image frame)
				odRasterVars.setImageFrame(OdDbRasterVariables.FrameSettings.kImageFrameOff);
			}

			// Establish the clipping boundary of the raster image.
			OdGePoint2dArray clipBoundary = new OdGePoint2dArray();
			clipBoundary.Add(point1);
			clipBoundary.Add(point2);
			clipBoundary.Add(point3);
			clipBoundary.Add(point4);
			clipBoundary.Add(point1);
			odEntity.setClipBoundary(clipBoundary);

			// Turn off the unclipped image
			odEntity.setDisplayOpt(OdDbRasterImage.ImageDisplayOpt.kClip, true);
			odEntity.setDisplayOpt(OdDbRasterImage.ImageDisplayOpt.kTransparent, true);

			// Return the ID of the raster image we've built
			return odEntity.objectId();
		}

		private object ExportCrackElm(IUxfRedirectable manager, CrackElm r, NotationType notationType) {
			if (manager.type != DwgExportSupport.kModelSpace) {
				return OdDbObjectId.kNull;
			}
			if (r.CrackPoints.Count <= 1) {
				return 0;
			}
			CracksDisplaySettings displaySettings = CracksDisplaySettings.ProvideCollection(r.MyProject());
			double representativeWidth = r.GetRepresentativeWidth(displaySettings.WidthMode);
			Color col = Color.GreenYellow;
			OdDb3dPolyline pl = OdDb3dPolyline.createObject();

			var polylinePoints = new List<Point3D>();
			for (int i = 0; i < r.CrackPoints.Count; i++) {
				Point3D p = r.CrackPoints[i].Point;
				polylinePoints.Add(p);

				Color c = displaySettings.FindColorSetting(r.CrackPoints[i].CrackPointWidth(representativeWidth)).Color;
				if (i == 0) {
					// Always set the color of the graphic to that of the first point
				}
				else if (col != c || i == r.CrackPoints.Count - 1) {
					// Time to make a polyline: whenever the color changes or when we've collected all of our points
					OdDbBlockTableRecord odBlockTableRecord = (OdDbBlockTableRecord) manager.RawExport();
					OdDbDatabase odDatabase = odBlockTableRecord.database();

					OdDb3dPolyline polySection = OdDb3dPolyline.createObject();
					polySection.setDatabaseDefaults(odDatabase);
					odBlockTableRecord.appendOdDbEntity(polySection);
					polySection.setPolyType(Poly3dType.k3dSimplePoly);
					EntityExportHelper.SetEntityLayerAndColor(odDatabase, polySection, r.Layer, col, manager);

					for (int j = 0; j < polylinePoints.Count; j++) {
						Point3D pt = polylinePoints[j];
						if (double.IsNaN(pt.Z)) {
							pt.Z = 0.0;
						}

						OdDb3dPolylineVertex v = OdDb3dPolylineVertex.createObject();
						v.setDatabaseDefaults(odDatabase);
						EntityExportHelper.SetEntityLayerAndColor(odDatabase, v, r.Layer, col, manager);
						pt = TranslateToPlane(pt, manager);
						v.setPosition(manager.ConvertPointImpl(pt, true, false));

						polySection.appendVertex(v);
						EntityExportHelper.SetEntityLinetype(odDatabase, v, (uint) 12, manager);
					}
					polySection.setLineWeight(LineWeight.kLnWtByLayer);

					// Take the polyline we've just built and save it in pl so we can create and save
					// another polyline section. If we don't overlap on points, we won't produce
					// contiguous cracks.
					pl = polySection;
					polylinePoints.Clear();
					if (i != r.CrackPoints.Count - 1) {
						// Add the first point of the next line to the new polyline so
						// we have overlap
						polylinePoints.Add(p);
					}
				}
				col = c;
			}

			if (notationType != NotationType.None) {
				string str = kMetersLabel;
				double unit_length_exchange_rate = 1.00;

				if (ExportUnit == LinearType.Meters) {
					str = kMetersLabel;
					unit_length_exchange_rate = 1.00;
				}
				else if (ExportUnit == LinearType.Feet) {
					str = kFeetLabel;
					unit_length_exchange_rate = 3.28084;
				}
				else if (ExportUnit == LinearType.Inches) {
					str = kInchesLabel;
					unit_length_exchange_rate = 39.37;
				}

				string name = kPrefixCrackMask + r.CrackName;
				double crackWidth = CracksFunction.RoundCrackWidth(double.IsNaN(r.RepresentativeWidth) ? r.AverageWidth : r.RepresentativeWidth, CracksFunction.WidthRounding);

				// Calculate the total length of the crack, to make it easier to compare between cracks.
				// Need to account for unit types.
				string length = (unit_length_exchange_rate * r.Length).ToString(kLengthCrackFormat);

				// Format the width of the crack
				string width = crackWidth.ToString(kLengthCrackFormat);

				string labelText = kWidthLabel + width + kLengthAreaSeparatorLabel + length + str;

				if (ExportedNotation == NotationType.Stationing) {
					// Draw the name of the crack:
					DrawText(manager, name, r, ContentAlignment.MiddleLeft);
					DrawText(manager, labelText, r, ContentAlignment.TopLeft);
				}
				else if (ExportedNotation == NotationType.Name) {
					DrawText(manager, name, r, ContentAlignment.MiddleCenter);
				}
				else if (ExportedNotation == NotationType.LengthAndWidth) {
					DrawText(manager, labelText, r, ContentAlignment.MiddleCenter);
				}
			}

			return pl.objectId();
		}

		private object ExportDamageArea(IUxfRedirectable manager, DamageArea r, DamageNotationType notationType) {
			if (manager.type != DwgExportSupport.kModelSpace) {
				return OdDbObjectId.kNull;
			}
			List<Node> plNodes = r.ComputePolySeg().Nodes().ToList();
			if (plNodes.Count <= 1) {
				return 0;
			}
			Color col = r.Color;

			OdDb3dPolyline pl = OdDb3dPolyline.createObject();
			OdDbBlockTableRecord odBlockTableRecord = (OdDbBlockTableRecord) manager.RawExport();
			OdDbDatabase odDatabase = odBlockTableRecord.database();

			pl = OdDb3dPolyline.createObject();
			pl.setDatabaseDefaults(odDatabase);
			odBlockTableRecord.appendOdDbEntity(pl);

			pl.setPolyType(Poly3dType.k3dSimplePoly);
			EntityExportHelper.SetEntityLayerAndColor(odDatabase, pl, r.Layer, col, manager);

			for (int i = 0; i < plNodes.Count; i++) {
				Point3D p = plNodes[i].Point;
				if (double.IsNaN(p.Z)) {
					p.Z = 0.0;
				}

				OdDb3dPolylineVertex v = OdDb3dPolylineVertex.createObject();
				v.setDatabaseDefaults(odDatabase);
				EntityExportHelper.SetEntityLayerAndColor(odDatabase, v, r.Layer, col, manager);
				p = TranslateToPlane(p, manager);
				v.setPosition(manager.ConvertPointImpl(p, true, false));

				pl.appendVertex(v);
				EntityExportHelper.SetEntityLinetype(odDatabase, v, (uint) 12, manager);
			}
			pl.setLineWeight(LineWeight.kLnWtByLayer);

			if (notationType != DamageNotationType.None) {
				string str = kMetersAreaLabel;
				double unit_length_exchange_rate = 1.00, unit_area_change_rate = 0.22955;

				if (ExportUnit == LinearType.Meters) {
					str = kMetersAreaLabel;
					unit_length_exchange_rate = 1.00;
				}
				else if (ExportUnit == LinearType.Feet) {
					str = kFeetAreaLabel;
					unit_length_exchange_rate = 3.28084;
				}
				else if (ExportUnit == LinearType.Inches) {
					str = kInchesAreaLabel;
					unit_length_exchange_rate = 39.37;
				}

				string name = r.Name;

				double sum = unit_length_exchange_rate * r.GetPerimeter();

				// Calculate the total length of the damage area, to make it easier to compare between damage areas.
				// Need to account for unit types.
				string length = sum.ToString(kLengthDamageFormat);
				sum = unit_area_change_rate * r.GetArea();

				// Calculate total the area of the damage areas & convert string
				string area = sum.ToString(kLengthDamageFormat);

				string labelText = kPrefixDamageMask + area + kLengthLabel + length + str;

				if (notationType == DamageNotationType.Area) {
					// Draw the name of the damage area:
					DrawText(manager, name, r, ContentAlignment.MiddleLeft);
					DrawText(manager, labelText, r, ContentAlignment.TopLeft);
				}
				else if (notationType == DamageNotationType.Perimeter) {
					DrawText(manager, name, r, ContentAlignment.MiddleCenter);
				}
				else if (notationType == DamageNotationType.AreaAndPerimeter) {
					DrawText(manager, labelText, r, ContentAlignment.MiddleCenter);
				}
			}

			return pl.objectId();
		}

		private object ExportPolyLine(IUxfRedirectable manager, PolyLine polyline) {
			OdDbObjectId objectId = base.ExportEntity(manager, polyline) as OdDbObjectId;
			if (null != objectId) {
				OdDbObject obj = objectId.safeOpenObject(OpenMode.kForWrite, false);

				OdDbPolyline ent = obj as OdDbPolyline;
				if (null != ent) {
					ent.setElevation(0);
					ent.setNormal(new OdGeVector3d(0, 0, 1));
				}
				else {
					OdDb2dPolyline ent2 = obj as OdDb2dPolyline;
					if (null != ent2) {
						// The drawing of 2D polylines is always top-down.
						OdDbObjectIterator iter = ent2.vertexIterator();
						iter.start();
						while (!iter.done()) {
							OdDb2dVertex vert = iter.entity() as OdDb2dVertex;
							if (null != vert) {
								if (vert.vertexType() == Vertex2dType.k2dVertex || vert.vertexType() == Vertex2dType.k2dSplineFitVertex) {
									OdGePoint3d pt = vert.position();
									pt.z = 0;
									vert.setPosition(pt);
								}
							}
							iter.step();
						}
						ent2.setElevation(0);
						ent2.setNormal(new OdGeVector3d(0, 0, 1));
					}
				}
			}
			return objectId;
		}

		private object ExportMText(IUxfRedirectable manager, MText text) {
			OdDbObjectId objectID = base.ExportEntity(manager, text) as OdDbObjectId;
			if (null != objectID) {
				OdDbMText MText = OdDbMText.cast(objectID.safeOpenObject(OpenMode.kForWrite, false));

				// Now that we're guaranteed to have a MText entity, make it top-down
				FlattenMText(manager, MText);
			}
			return objectID;
		}

		private object ExportLeader(IUxfRedirectable manager, Leader l) {
			object result = base.ExportEntity(manager, l);

			OdDbObjectId leaderId = null, annotationId = null;
			OdGeVector3d normal = null;
			if (null != result as OdDbObjectId) {
				leaderId = result as OdDbObjectId;
			}
			else if (null != result as List<object>) {
				List<object> data = result as List<object>;
				leaderId = data[0] as OdDbObjectId;
				annotationId = data[1] as OdDbObjectId;
			}
			if (null != leaderId) {
				OdDbLeader leader = OdDbLeader.cast(leaderId.safeOpenObject(OpenMode.kForWrite, false));
				if (null != leader) {
					OdGePlane plane = new OdGePlane();
					Planarity planarity;

					leader.getPlane(plane, out planarity);
					normal = plane.normal();
					leader.setPlane(new OdGePlane(new OdGePoint3d(0, 0, 0), new OdGeVector3d(0, 0, 1)));

					OdGeVector3d a = leader.annotationOffset();
					Point3D pt2 = TranslateToPlane(new Point3D(a.x, a.y, a.z), manager);
					leader.setAnnotationOffset(new OdGeVector3d(pt2.X, pt2.Y, pt2.Z));
				}
			}
			if (null != annotationId) {
				OdDbMText mText = annotationId.safeOpenObject(OpenMode.kForWrite, false) as OdDbMText;
				if (null != mText && null != mText && null != normal && mText.normal().angleTo(normal) == 0) {
					FlattenMText(manager, mText);
				}
			}
			return result;
		}

		/// <summary>
		/// Translate a point from World coordinate-space to the cutting-plane coordinate-space.
		/// </summary>
		private static Point3D TranslateToPlane(Point3D pt, IUxf manager) {
			Vector3D[] cp = null;
			if (manager is IUxfRedirectable uxfRedirectableManager && uxfRedirectableManager.UniqueDataForView is Vector3D[]) {
				cp = uxfRedirectableManager.UniqueDataForView as Vector3D[];
			}
			if (null != cp) {
				Vector3D vec = new Vector3D(pt.X, pt.Y, pt.Z);
				return new Point3D(Vector3D.DotProduct(ref cp[0], ref vec), Vector3D.DotProduct(ref cp[1], ref vec), 0.0);
			}
			return new Point3D();
		}

		private bool FlattenMText(IUxfRedirectable manager, OdDbMText mText) {
			if (null == mText) { return false; };

			// Flatten out and move to the correct plane
			mText.setNormal(new OdGeVector3d(0, 0, 1));
			OdGePoint3d pt = mText.location();
			Point3D pt2 = TranslateToPlane(new Point3D(pt.x, pt.y, pt.z), manager);
			mText.setLocation(new OdGePoint3d(pt2.X, pt2.Y, pt2.Z));
			OdGeVector3d a = mText.direction();
			Point3D pt3 = TranslateToPlane(new Point3D(a.x, a.y, a.z), manager);
			mText.setDirection(new OdGeVector3d(pt3.X, pt3.Y, pt3.Z));

			return true;
		}
	}
}
