/*
 * Builds a DWG or DXF drawing through the Teigha SDK from orthographic images and crack polylines.
 * The constructor looks for an ACAD support path, initializes the SDK and creates the database
 * with a text style, two named layers and two paper-space viewports. It also opens nested memory
 * transactions (_MTrStart, _MTr1, _MTr2) that stay open across calls. Callers then add images and
 * cracks, each inside its own short transaction, and call save last: it closes _MTr2, writes the
 * file and closes _MTr1. The finalizer closes the outer transaction and uninitializes the SDK,
 * while CrackDisplaySettings supplies colors, widths and label mode.
 */
using Microsoft.Win32;
using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Teigha.Core;
using Teigha.TD;

using Vector3D = GARTEBEX.Imaging.Model.Geometry.Vector3D;

namespace GARTEBEX.Imaging.Processor.Helpers
{
    internal partial class TeighaWrapper
    {
        #region variables
        private const string SpaceChar = " ";//空文字
        double _textSize;
        Teigha.Core.OdGeVector3d _textOffset;
        Teigha.Core.OdGeVector3d _textLine;
        /// <summary>
        /// Layer ids chosen in the constructor: images go on layer zero, cracks and labels on the
        /// two layers it creates.
        /// </summary>
        OdDbObjectId _qualenixLayerImgId;
        OdDbObjectId _qualenixLayerCracksId;
        OdDbObjectId _qualenixLayerLabelId;
        OdDbObjectId _ttfStyleId;
        OdDbObjectId _odDbObjStyleId;
        /// <summary>
        /// Save type and output version are fixed at construction and used only when save writes
        /// the file.
        /// </summary>
        SaveType _SaveType;
        string _filename;
        DwgVersion _OutVer;
        /// <summary>
        /// The memory manager and three transactions nest in start order: _MTrStart is closed in
        /// the finalizer, while _MTr2 and then _MTr1 are closed by save.
        /// </summary>
        MemoryManager _mMan;
        MemoryTransaction _MTrStart;
        MemoryTransaction _MTr1;
        MemoryTransaction _MTr2;
        OdDbDatabase _pDb;
        /// <summary>
        /// Supplies colors, widths and the label mode; a default instance is used when the
        /// parameters carry none.
        /// </summary>
        private CrackDisplaySettings _crackDisplaySettings;
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eParams"></param>
        public TeighaWrapper(ExportParameters eParams)
        {
            _filename = eParams.FileName;
            // Any format other than "DWG" selects DXF; the comparison runs after upper-casing, so
            // "dwg" also matches.
            _SaveType = GetSaveType(eParams.FileFormat.ToUpper().Equals("DWG",StringComparison.InvariantCulture)?CADDataType.DWG:CADDataType.DXF);
            // GetVesion reads _SaveType, so this line must stay after the save type is set.
            _OutVer = GetVesion(eParams.Version);

            _mMan = MemoryManager.GetMemoryManager();
            // The outermost transaction is opened before any SDK object is created and is closed
            // only in the finalizer.
            _MTrStart = _mMan.StartTransaction();

            _crackDisplaySettings = eParams.CrackDisplaySettings ?? new CrackDisplaySettings();

            // ここで一旦やってみる
            tryToFindAcad();

            // The ACAD lookup above runs before odInitialize and its result is ignored, so the SDK
            // is initialized whether or not a path was found.
            MySystemServices svs = new MySystemServices();

            ExHostAppServices hs = new ExHostAppServices();
            hs.disableOutput(false);

            // initialize Drawings API
            TD_Db.odInitialize(svs);

            // _MTr1 spans the database's working lifetime and is closed in save's finally block.
            _MTr1 = _mMan.StartTransaction();
            try
            {
                // create a Database for output
                _pDb = hs.createDatabase(setupDefaults: true);

                // _MTr2 covers the objects created during the export and is the first transaction
                // save closes, before writeFile.
                _MTr2 = _mMan.StartTransaction();

                // Text size 0.2 gives _textOffset (0.1, -0.1, 0), half a size right and down, and
                // _textLine (0, -0.32, 0), 1.6 sizes down.
                _textSize = 0.2;
                _textOffset = new Teigha.Core.OdGeVector3d(0.5 * _textSize, -0.5 * _textSize, 0.0);
                _textLine = new Teigha.Core.OdGeVector3d(0.0, -1.6 * _textSize, 0.0);

                // Text style built on the MS UI Gothic font; its id is applied to every label
                // created by addText.
                _odDbObjStyleId = addStyle(_pDb, "MS UI Gothic", 14, 1d, 14, 0, "", false, "MS UI Gothic", false, false, 0, 0);

                //各レイヤの作成
                string lyr_img = eParams.Resources?.CracksLayerName;
                string lyr_label = eParams.Resources?.LabelLayerName;
                // The layer named from CracksLayerName (default "Cracks Layer") becomes the crack
                // layer. The one named from LabelLayerName (default "Label Layer") becomes the
                // label layer, as the assignments below show.
                var OdLyrColor = addLayer(_pDb, lyr_img??"Cracks Layer", 1, "CONTINUOUS");
                var OdLyrCracks = addLayer(_pDb, lyr_label??"Label Layer", 7, "CONTINUOUS");

                // Each call adds a paper-space viewport that freezes one of the two layers, so
                // each viewport hides a different layer.
                MemoryTransaction mTr3 = _mMan.StartTransaction();
                addPsViewport(_pDb, OdLyrColor);
                addPsViewport(_pDb, OdLyrCracks);
                _mMan.StopTransaction(mTr3);

                _qualenixLayerImgId = _pDb.getLayerZeroId();
                _qualenixLayerCracksId = OdLyrColor;
                _qualenixLayerLabelId = OdLyrCracks;


            }
            catch (Teigha.Core.OdError ex)
            {
                // An SDK error during setup is only logged, so construction completes with
                // whatever fields were set before the failure; any other exception is logged and
                // rethrown.
                System.Console.WriteLine(string.Format("Error: {0}", ex.description()));
            }
            catch(Exception)
            {
                System.Console.WriteLine("\nUnexpected error.");
                throw;
            }

        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TeighaWrapper()
        {
            // Closes the outermost transaction, then stops any still open, before uninitializing
            // the SDK; this runs whenever the garbage collector finalizes the wrapper.
            _mMan.StopTransaction(_MTrStart);
            _mMan.StopAll();

            // uninitialize API
            try
            {
                TD_Db.odUninitialize();
            }
            catch (OdError e)
            {
                Console.WriteLine("Cleanup error: " + e.description());
            }

            Teigha.Core.Helpers.odUninit();
        }

        /// <summary>
        /// 保存タイプの変換
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        SaveType GetSaveType(CADDataType type)
        {
            // Only DXF maps to kDxfCurrent; DWG and any other value fall through to
            // kDwgOrigFormat.
            var qualenixType = SaveType.kDwgOrigFormat;
            switch (type)
            {
                case CADDataType.DXF:
                    qualenixType = SaveType.kDxfCurrent;
                    break;
                case CADDataType.DWG:
                default:
                    qualenixType = SaveType.kDwgOrigFormat;
                    break;
            }

            return qualenixType;
        }
        #region from utils.cs

        // if env variable ACAD not set when using d2cload, plugin will PROBABLY
        // (non-deterministically) crash when calling anything that uses
        // system services ex. createObject or appendEnt or HostApplicationServices.FindFile
        // underlying c++ cause is loadLib('acdb18.dll') somewhere in OdRxDLinkerImp::loadDll
        // when it attempts to open C:\acdb18.dll due to AutoCAD CORE
        // CONSOLE not setting the env variable ACAD. Setting environment ACAD circumvents this
        // error.
        static bool findAcadInProfile(out string supportPath)
        {
            // Walks HKCU Software\Autodesk\AutoCAD down two CurVer levels and reads the ACAD
            // value. If the first CurVer is A and the second B, the key is
            // Software\Autodesk\AutoCAD\A\B\Profiles\<<Unnamed Profile>>\General. A missing key or
            // value returns false with supportPath empty; only a found value is copied into the
            // ACAD environment variable.
            supportPath = "";
            // get current acad profile entry
            RegistryKey acadKey = Registry.CurrentUser.OpenSubKey(@"Software\Autodesk\AutoCAD");
            if (acadKey == null)
            {
                return false;
            }
            Object objVal = acadKey.GetValue("CurVer");
            // Each key is closed as soon as its value is read, before the next key is opened.
            acadKey.Close();
            if (objVal == null)
            {
                return false;
            }
            string acadRegPath = @"Software\Autodesk\AutoCAD\" + (String)objVal;
            acadKey = Registry.CurrentUser.OpenSubKey(acadRegPath);
            if (acadKey == null)
            {
                return false;
            }
            objVal = acadKey.GetValue("CurVer");
            acadKey.Close();
            if (objVal == null)
            {
                return false;
            }

            // get default acad support path
            acadRegPath = acadRegPath + @"\" + (String)objVal + @"\Profiles\<<Unnamed Profile>>\General";
            acadKey = Registry.CurrentUser.OpenSubKey(acadRegPath);
            if (acadKey == null)
            {
                return false;
            }
            objVal = acadKey.GetValue("ACAD");
            acadKey.Close();
            if (objVal == null)
            {
                return false;
            }
            supportPath = (String)objVal;

            Environment.SetEnvironmentVariable("ACAD", supportPath);
            return true;
        }
        // returns false if acad isn't installed or env is not set
        static bool tryToFindAcad()
        {
            // An ACAD variable that is already set counts as found and skips all registry reads.
            string acadEnvVal = Environment.GetEnvironmentVariable("ACAD");
            if (acadEnvVal != null)
            {
                return true;
            }

            // environment variable not set, try to find it in registry
            string supportPath;
            if (findAcadInProfile(out supportPath))
            {
                return true;
            }

            // as last resort, use search path in App Paths
            RegistryKey appPathkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\acad.exe");
            // Last fallback: the Path value under acad.exe's App Paths key in HKLM is stored as
            // ACAD, so later constructions in the same process take the first branch.
            if (appPathkey == null)
            {
                return false;
            }
            Object objVal = appPathkey.GetValue(@"Path");
            if (objVal == null)
            {
                return false;
            }
            supportPath = (String)objVal;
            // use path to set ACAD env var so we don't have to go through all the registry lookups every time
            // this program is called
            Environment.SetEnvironmentVariable("ACAD", supportPath);

            return true;
        }

        // add a RegApp
        bool addRegApp(OdDbDatabase pDb, string name)
        {
            return pDb.newRegApp(name);
        }

        // add linetype
        void addLinetypes(OdDbDatabase pDb)
        {
            addLinetype(pDb, "Continuous2", "Solid Line");
        }

        // add a Text Object to modelspace of pDb
        /// <summary>
        /// テキストアイテムを追加する
        /// </summary>
        /// <param name="bBTR"></param>
        /// <param name="position"></param>
        /// <param name="str"></param>
        /// <param name="height"></param>
        /// <param name="layerId"></param>
        /// <param name="styleId"></param>
        /// <param name="pGroup"></param>
        /// <param name="color"></param>
        /// <param name="alignment"></param>
        /// <returns></returns>
        OdDbObjectId addTextEnt(OdDbBlockTableRecord bBTR, Teigha.Core.OdGePoint3d position, string str, double height, OdDbObjectId layerId, OdDbObjectId styleId, OdDbGroup pGroup, Color color, ContentAlignment alignment)
        {
            // The text is appended to the block record before its properties are set, and its id
            // is also added to pGroup when one is given.
            Teigha.TD.OdDbText pText = OdDbText.createObject();
            pText.setDatabaseDefaults(bBTR.database());

            OdDbObjectId rObjId = bBTR.appendOdDbEntity(pText);
            //グループにも登録する
            if (pGroup != null)
            {
                pGroup.append(rObjId);
            }
            pText.setPosition(position);
            pText.setAlignmentPoint(position);
            pText.setHeight(height);
            pText.setWidthFactor(1.0);
            pText.setTextString(str);
            pText.setOblique(0);
            pText.setRotation(0);
            pText.setVisibility(Visibility.kVisible);
            pText.setColor(ConvertColor(color));
            // Maps the nine ContentAlignment values to horizontal and vertical text modes, e.g.
            // BottomLeft gives kTextLeft with kTextBottom. Any other value keeps the modes from
            // setDatabaseDefaults.
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    pText.setHorizontalMode(Teigha.Core.TextHorzMode.kTextLeft);
                    pText.setVerticalMode(Teigha.Core.TextVertMode.kTextTop);
                    break;
                case ContentAlignment.TopCenter:
                    pText.setHorizontalMode(Teigha.Core.TextHorzMode.kTextCenter);
                    pText.setVerticalMode(Teigha.Core.TextVertMode.kTextTop);
                    break;
                case ContentAlignment.TopRight:
                    pText.setHorizontalMode(Teigha.Core.TextHorzMode.kTextRight);
                    pText.setVerticalMode(Teigha.Core.TextVertMode.kTextTop);
                    break;
                case ContentAlignment.MiddleLeft:
                    pText.setHorizontalMode(Teigha.Core.TextHorzMode.kTextLeft);
                    pText.setVerticalMode(Teigha.Core.TextVertMode.kTextVertMid);
                    break;
                case ContentAlignment.MiddleCenter:
                    pText.setHorizontalMode(Teigha.Core.TextHorzMode.kTextCenter);
                    pText.setVerticalMode(Teigha.Core.TextVertMode.kTextVertMid);
                    break;
                case ContentAlignment.MiddleRight:
                    pText.setHorizontalMode(Teigha.Core.TextHorzMode.kTextRight);
                    pText.setVerticalMode(Teigha.Core.TextVertMode.kTextVertMid);
                    break;
                case ContentAlignment.BottomLeft:
                    pText.setHorizontalMode(Teigha.Core.TextHorzMode.kTextLeft);
                    pText.setVerticalMode(Teigha.Core.TextVertMode.kTextBottom);
                    break;
                case ContentAlignment.BottomCenter:
                    pText.setHorizontalMode(Teigha.Core.TextHorzMode.kTextCenter);
                    pText.setVerticalMode(Teigha.Core.TextVertMode.kTextBottom);
                    break;
                case ContentAlignment.BottomRight:
                    pText.setHorizontalMode(Teigha.Core.TextHorzMode.kTextRight);
                    pText.setVerticalMode(Teigha.Core.TextVertMode.kTextBottom);
                    break;
                default:
                    break;
            }
            // A style or layer is applied only when its id is non-null and not a null object id;
            // otherwise the database defaults stay.
            if (styleId?.isNull() == false)
            {
                pText.setTextStyle(styleId);
            }
            if (layerId?.isNull() == false)
            {
                pText.setLayer(layerId, false);
            }

            return rObjId;
        }

        void addPsViewport(OdDbDatabase pDb, Teigha.TD.OdDbObjectId layerId)
        {
            // paper space (may have $TILEMODE settings to 0)
            pDb.setTILEMODE(false);
            OdDbBlockTableRecord pBTR = (OdDbBlockTableRecord)pDb.getPaperSpaceId().safeOpenObject(OpenMode.kForWrite);

            // The viewport is created in paper space while TILEMODE is off and appended before its
            // geometry is set.
            OdDbViewport pViewport = OdDbViewport.createObject();
            pViewport.setDatabaseDefaults(pDb);
            pBTR.appendOdDbEntity(pViewport);

            // Most of these only really matter if you are going to plot from QUALENIX
            // (along with the background color).
            pViewport.setCenterPoint(new Teigha.Core.OdGePoint3d(5.25, 4.0, 0.0));
            // A 10 by 7.5 viewport centered at (5.25, 4.0) spans x from 0.25 to 10.25 and y from
            // 0.25 to 7.75 on the sheet.
            pViewport.setWidth(10.0);
            pViewport.setHeight(7.5);
            pViewport.setViewTarget(new Teigha.Core.OdGePoint3d(0.0, 0.0, 0.0));
            pViewport.setViewDirection(new Teigha.Core.OdGeVector3d(0.0, 0.0, 1.0));
            pViewport.setViewHeight(8.0);
            pViewport.setLensLength(50.0);
            pViewport.setViewCenter(new Teigha.Core.OdGePoint2d(5.25, 4.0));
            pViewport.setSnapIncrement(new Teigha.Core.OdGeVector2d(0.25, 0.25));
            pViewport.setGridIncrement(new Teigha.Core.OdGeVector2d(0.25, 0.25));
            pViewport.setCircleSides(20000);

            // Only the passed layer is frozen, so this viewport still displays every other layer.
            OdDbObjectIdArray frozenLayers = new OdDbObjectIdArray();
            frozenLayers.Add(layerId);

            pViewport.freezeLayersInViewport(frozenLayers);

            // switch back to model space so this does not become the active viewport
            pDb.setTILEMODE(true);
        }


        void addText(OdDbDatabase pDb, string text, Crack2D ck, ContentAlignment alignment)
        {
            // Labels are 0.01 units high, independent of _textSize.
            double Dx1 = 0.01;
            var centerPoint = ck.MidPoint;
            var vec1 = new Vector3D(1,0,0);
            var vec2 = new Vector3D(0, 1, 0);
            var vec3 = new GARTEBEX.Imaging.Model.Geometry.Vector3D(centerPoint.X, centerPoint.Y, centerPoint.Z);
            // Dot products with the unit x and y axes give the midpoint's X and Y, so the label
            // sits at (mid.X, mid.Y, 0); a midpoint (3, 4, 5) yields (3, 4, 0).
            OdGePoint3d TextP1 = new OdGePoint3d(Vector3D.DotProduct(ref vec1, ref vec3), Vector3D.DotProduct(ref vec2, ref vec3), 0);
            OdDbBlockTableRecord bBTR = (OdDbBlockTableRecord)pDb.getModelSpaceId().safeOpenObject(OpenMode.kForWrite);

            // The label layer, the MS UI Gothic style and the crack's representative color are
            // applied; no group is used and the returned id is not kept.
            var TextEntId = addTextEnt(bBTR, TextP1, text, Dx1, _qualenixLayerLabelId, _odDbObjStyleId, null, _crackDisplaySettings.GetRepresentativeColor(ck), alignment);
        }

        /// <summary>
        /// Draws one crack as a chain of 3D polylines, one per run of consecutive points whose
        /// width falls in the same color class, then adds label text. A run ends when the color id
        /// changes or the last point is reached. The point that ends a run also starts the next, so
        /// the pieces connect.
        /// </summary>
        public void add3dPolyline(Crack2D ck)
        {
            // 幅ごとに
            List<CrackPoint2D> vertexs = new List<CrackPoint2D>();
            // A representative width gives every point the same width, so the crack becomes a
            // single polyline; NaN means widths are taken point by point.
            var roundedWidth = _crackDisplaySettings.GetRepresentativeWidth(ck);
            // 色変更であるなら
            double width;
            (Color col, int colorId) color = _crackDisplaySettings.GetColor(0);
            // color holds the previous point's color class, seeded with the class for width 0;
            // index 0 never emits, so the seed only matters as the value replaced after it.
            var tr = _pDb;
            // This short transaction covers all polylines and labels of one crack.
            var t1 = _mMan.StartTransaction();
            for (var index = 0; index < ck.CrackPoints.Count; index++)
            {
                var v = ck.CrackPoints[index];
                // A per-point width prefers InputWidth over Width when it is a number, then is
                // rounded by RoundCrackWidth with a 0.05 step.
                if (double.IsNaN(roundedWidth))
                {
                    if (!double.IsNaN(v.InputWidth))
                    {
                        width = v.InputWidth;
                    }
                    else
                    {
                        width = v.Width;
                    }
                    width = ck.RoundCrackWidth(width,0.05);

                }
                else
                {
                    width = roundedWidth;
                }
                vertexs.Add(v);
                (Color col, int colorId) colortmp = _crackDisplaySettings.GetColor(width);
                // With color ids A, A, B, B, B, index 2 changes the id, so p0–p2 are drawn in A
                // and p2 is kept. At index 4, the last point, p2–p4 are drawn in B, so segment
                // p1–p2 takes the color of the run it closes. A crack with fewer than two points
                // draws no polyline.
                if (index != 0 && (color.colorId != colortmp.colorId || index == ck.CrackPoints.Count - 1))
                {
                    var bt = OdDbBlockTable.cast(tr.getBlockTableId().openObject());
                    var btr = OdDbBlockTableRecord.cast(bt.getModelSpaceId().openObject(OpenMode.kForWrite));
                    var pe = OdDb3dPolyline.createObject();
                    // Layer is set after setDatabaseDefaults, which may reset it to the current
                    // layer.
                    pe.setDatabaseDefaults(tr);
                    pe.setLayer(_qualenixLayerCracksId);

                    btr.appendOdDbEntity(pe);

                    // Each emitted polyline is a simple, unfitted polyline colored with its run's
                    // class color rather than by layer.
                    pe.setPolyType(Poly3dType.kSimplePoly);
                    pe.setColor(ConvertColor(color.col));

                    for (var i = 0; i < vertexs.Count; i++)
                    {
                        // Each vertex repeats the layer and color and takes the database's ByLayer
                        // linetype; it is appended before its position is set, with Z forced to 0.
                        var vert = OdDb3dPolylineVertex.createObject();
                        vert.setDatabaseDefaults(tr);
                        vert.setLayer(_qualenixLayerCracksId);
                        vert.setColor(ConvertColor(color.col));
                        vert.setLinetype(tr.getLinetypeByLayerId());
                        pe.appendVertex(vert);
                        vert.setPosition(new OdGePoint3d(vertexs[i].Point.X, vertexs[i].Point.Y, 0));
                    }

                    pe.setLineWeight(LineWeight.kLnWtByLayer);

                    // The closing point seeds the next run unless it is the crack's last point.
                    vertexs.Clear();
                    if (index != ck.CrackPoints.Count - 1)
                    {
                        vertexs.Add(v);
                    }
                }
                color = colortmp;
            }

            // Labels follow the notation mode; NONE adds no text.
            var displayNotationType = _crackDisplaySettings.NotationEnum;
            if (displayNotationType != CrackDisplaySettings.NotationType.NONE)
            {
                var nameText = $" {ck.Name}";
                // The label width is the representative width if set, otherwise the crack's
                // average width; width 0.2345 and length 1.5 give " 0.23mm L=1.50m ".
                var widthText = double.IsNaN(roundedWidth) ? ck.AverageWidth : roundedWidth;
                var length = ck.Length;

                var lengthText = $" {Math.Round(widthText,4):0.00}mm L={Math.Round(length,4):0.00}m ";
                if (displayNotationType == CrackDisplaySettings.NotationType.NAMING_WIDTH_LENGTH)
                {
                    // Both labels share the crack midpoint: the name's bottom edge and the
                    // measurement's top edge sit on it, placing the name above and the measurement
                    // below.
                    addText(tr, nameText, ck, ContentAlignment.BottomLeft);
                    addText(tr, lengthText, ck, ContentAlignment.TopLeft);
                }
                else if (displayNotationType == CrackDisplaySettings.NotationType.NAMING)
                {
                    addText(tr, nameText, ck, ContentAlignment.MiddleLeft);
                }
                else if (displayNotationType == CrackDisplaySettings.NotationType.WIDTH_LENGTH)
                {
                    addText(tr, lengthText, ck, ContentAlignment.MiddleLeft);
                }
            }
            _mMan.StopTransaction(t1);

        }

        /// <summary>
        /// 画像を追加する
        /// </summary>
        /// <param name="image"></param>
        public void addImage(OrthographicImage image)
        {
            // Places one raster image in model space on layer zero, referenced by its FileName and
            // sized in pixels.
            var t1 = _mMan.StartTransaction();
            var tr = _pDb;
            var bt = tr.getModelSpaceId();
            var btr = (OdDbBlockTableRecord)bt.safeOpenObject(OpenMode.kForWrite);
            var db = bt.database();

            Point3D OdImg = image.UpperLeftGrid;
            Point3D OdImg_U = image.UpperRightGrid;
            Point3D OdImg_O = image.LowerLeftGrid;
            Point3D OdImg_W = image.LowerRightGrid;

            // The image is spanned from the lower-left corner, with u running to the lower-right
            // corner and v to the upper-left. Corners LL (0,0,0), LR (2,0,0) and UL (0,1,0) give
            // origin (0,0,0), u (2,0,0) and v (0,1,0), a 2 by 1 image.
            var oX = OdImg_O.X;
            var oY = OdImg_O.Y;
            var oZ = OdImg_O.Z;

            var uX = OdImg_W.X - OdImg_O.X;
            var uY = OdImg_W.Y - OdImg_O.Y;
            var uZ = OdImg_W.Z - OdImg_O.Z;

            var vX = OdImg.X - OdImg_O.X;
            var vY = OdImg.Y - OdImg_O.Y;
            var vZ = OdImg.Z - OdImg_O.Z;

            // The definition is stored in the database's image dictionary under the file name, and
            // gid links the raster entity to it.
            var imgDict = (Teigha.TD.OdDbDictionary)Teigha.TD.OdDbRasterImageDef.createImageDictionary(db).safeOpenObject(OpenMode.kForWrite);
            var imgDef = Teigha.TD.OdDbRasterImageDef.createObject();
            var gid = imgDict.setAt(image.FileName, imgDef);
            imgDef.setSourceFileName(image.FileName);
            // The definition is described as WidthPixels by HeightPixels with millimetre units.
            imgDef.setImage(Teigha.Core.OdGiRasterImageDesc.createObject((uint)image.WidthPixels, (uint)image.HeightPixels, Teigha.Core.OdGiRasterImage.Units.kMillimeter));

            var dbr = Teigha.TD.OdDbRasterImage.createObject();
            dbr.setDatabaseDefaults(db);

            btr.appendOdDbEntity(dbr);
            dbr.setImageDefId(gid);
            dbr.setLayer(_qualenixLayerImgId);

            dbr.setOrientation(new Teigha.Core.OdGePoint3d(oX, oY, oZ), new Teigha.Core.OdGeVector3d(uX, uY, uZ), new Teigha.Core.OdGeVector3d(vX, vY, vZ));

            dbr.setDisplayOpt(OdDbRasterImage.ImageDisplayOpt.kShow, true);
            dbr.setDisplayOpt(OdDbRasterImage.ImageDisplayOpt.kShowUnAligned, true);

            // The clip boundary is the full pixel rectangle (0,0), (W,0), (W,H), (0,H), closed by
            // repeating (0,0); a 640 by 480 image gives corners up to (640,480).
            OdGePoint2dArray clipPoints = new OdGePoint2dArray();
            Teigha.Core.OdGePoint2d Img_0 = new Teigha.Core.OdGePoint2d(0,0);
            Teigha.Core.OdGePoint2d Img_W = new Teigha.Core.OdGePoint2d(image.WidthPixels, 0);
            Teigha.Core.OdGePoint2d Img_P = new Teigha.Core.OdGePoint2d(image.WidthPixels, image.HeightPixels);
            Teigha.Core.OdGePoint2d Img_F = new Teigha.Core.OdGePoint2d(0, image.HeightPixels);

            clipPoints.Add(Img_0);
            clipPoints.Add(Img_W);
            clipPoints.Add(Img_P);
            clipPoints.Add(Img_F);
            clipPoints.Add(Img_0);

            dbr.setClipBoundary(clipPoints);
            dbr.setDisplayOpt(OdDbRasterImage.ImageDisplayOpt.kClip, true);
            dbr.setDisplayOpt(OdDbRasterImage.ImageDisplayOpt.kTransparent, true);

            // The frame setting is database-wide and is skipped when openRasterVariables returns
            // null.
            OdDbRasterVariables pr = OdDbRasterVariables.openRasterVariables(db, OpenMode.kForWrite);
            if (pr != null)// Change the style for all images
            {
                pr.setImageFrame(OdDbRasterVariables.FrameSettings.kImageFrameOff);
            }

            _mMan.StopTransaction(t1);

        }
        /// <summary>
        /// 保存
        /// </summary>
        public void save()
        {
            // Call save once, after all images and cracks: it closes _MTr2 before writing and
            // closes _MTr1 in finally whether or not the write succeeds.
            _mMan.StopTransaction(_MTr2);

            try
            {
                // write into file
                _pDb.writeFile(_filename, _SaveType, _OutVer, true);
                // An SDK write error is logged and then passed on, so callers are told that the save failed.
                Console.WriteLine("Database has been saved as {0}", _pDb.getFilename());
            }
            catch (Teigha.Core.OdError ex)
            {
                Console.WriteLine(string.Format("Error: {0}", ex.description()));
                throw;
            }
            catch (Exception)
            {
                Console.WriteLine("\nUnexpected error.");
                throw;
            }
            finally
            {
                _mMan.StopTransaction(_MTr1);
            }
        }


        /// <summary>
        /// DWGバージョンの変換
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public DwgVersion GetVesion(string version)
        {
            // Unmatched or null strings keep the default kAC1032. The DXF branch also accepts
            // "R11", while for DWG "R11" falls back to kAC1032.
            DwgVersion ver = DwgVersion.kAC1032;
            if (_SaveType==SaveType.kDxfCurrent)
            {
                switch (version)
                {
                    case "R11":
                        ver = DwgVersion.kAC1009;
                        break;
                    case "R13":
                        ver = DwgVersion.kAC1012;
                        break;
                    case "R14":
                        ver = DwgVersion.kAC1014;
                        break;
                    case "2000":
                        ver = DwgVersion.kAC1015;
                        break;
                    case "2004":
                        ver = DwgVersion.kAC1018;
                        break;
                    case "2007":
                        ver = DwgVersion.kAC1021;
                        break;
                    case "2010":
                        ver = DwgVersion.kAC1024;
                        break;
                    case "2013":
                        ver = DwgVersion.kAC1027;
                        break;
                    case "2018":
                        ver = DwgVersion.kAC1032;
                        break;

                }
            }
            else
            {
                switch (version)
                {
                    case "R13":
                        ver = DwgVersion.kAC1012;
                        break;
                    case "R14":
                        ver = DwgVersion.kAC1014;
                        break;
                    case "2000":
                        ver = DwgVersion.kAC1015;
                        break;
                    case "2004":
                        ver = DwgVersion.kAC1018;
                        break;
                    case "2007":
                        ver = DwgVersion.kAC1021;
                        break;
                    case "2010":
                        ver = DwgVersion.kAC1024;
                        break;
                    case "2013":
                        ver = DwgVersion.kAC1027;
                        break;
                    case "2018":
                        ver = DwgVersion.kAC1032;
                        break;

                }
            }      
            return ver;
        }
        /// <summary>
        /// 色の変換
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private OdCmColor ConvertColor(Color color)
        {
            // Only R, G and B are copied, so the alpha channel of the Color is dropped.
            var qualenixColor = new Teigha.TD.OdCmColor();
            qualenixColor.setRGB(color.R, color.G, color.B);

            return qualenixColor;
        }

        #endregion
    }
}
