/*
 * Imports SXF drawing files into a project through a native SxfAccess session, and holds the
 * helper types and user settings the import relies on. Import first checks the file and
 * initializes the native library. It then checks the coordinate system type, reads and opens the
 * file, reads its version, and loads an optional extended attribute XML whose schema order depends
 * on that version. After that, ReadDefinitionTables and FindHAL run, with the close and finalize
 * calls kept in finally blocks. Geometry elements carry start and end angles that TurnOver can
 * reverse and GetGMSpiral compares to pick the best-aligned candidate, while the layer prefix and
 * alignment layer name persist through OptionsManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Brimeto.DiskIO;
using Brimeto.Properties;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using ProgressEventArgs = Brimeto.Vce.Data.Interfaces.ProgressEventArgs;

namespace GARTEBEX.Data.Converter.Sxf
{
    public partial class SxfImporter : IImporter
    {
        private ProgressEventArgs m_progressEventArgs = new ProgressEventArgs();

        private Point3D m_pntMinVertices = Point3D.Undefined;

        private Point3D m_pntMaxVertices = Point3D.Undefined;

        /// <summary>
        /// Passes a null project, so the settings built here have none and GetProject returns null;
        /// Import only builds new settings when settings is null.
        /// </summary>
        public SxfImporter(IQueryTextMetrics queryTextMetrics)
            : this(null, queryTextMetrics)
        {
        }

        public SxfImporter(IProject prj, IQueryTextMetrics queryTextMetrics)
        {
            imetrics = queryTextMetrics;
            settings = new SxfImportSettings(prj);
        }

        /// <summary>
        /// Decides by extension alone, compared after ToLower so ".SXF" and ".Xml" also match;
        /// neither the file's content nor iProject is consulted. A null name fails at ToLower
        /// because GetExtension returns null for it.
        /// </summary>
        public bool CanImport(string FileName, IProject iProject)
        {
            // Side effect: stores the English description resource in extension on every call,
            // whether or not the file is accepted.
            extension = AssemblyContext.GetResourceString("Brimeto.RoadBuilding.SxfImporter.Description", english: true);
            if (!(Path.GetExtension(FileName).ToLower() == ".sxf"))
            {
                return Path.GetExtension(FileName).ToLower() == ".xml";
            }
            return true;
        }

        /// <summary>
        /// Picks from listSdevs the element whose direction deviates least from baseNode, treating
        /// same and opposite directions alike. With bAscending, the candidate's BAngle (when
        /// bSpiral) or EAngle is compared with the base's BAngle; otherwise the candidate's EAngle
        /// (when bSpiral) or BAngle is compared with the base's EAngle. minimumValue returns the
        /// smallest deviation in radians, and stays 0 for a null or empty list.
        /// </summary>
        private static SxfObjectNode GetGMSpiral(SxfObjectNode baseNode, List<SxfObjectNode> listSdevs, out double minimumValue, bool bAscending, bool bSpiral = false)
        {
            minimumValue = 0.0;
            if (listSdevs == null || listSdevs.Count == 0)
            {
                return null;
            }
            // A single candidate is returned without any angle check, so minimumValue reads 0 even
            // if its real deviation is large.
            if (listSdevs.Count == 1)
            {
                return listSdevs.First();
            }
            // 2π, written as eight times atan(1).
            double fullAngle = Math.Atan(1.0) * 8.0;
            double rightAngle = Math.PI / 2.0;
            List<double> obtuses = new List<double>();
            foreach (SxfObjectNode item in listSdevs)
            {
                double num = 0.0;
                num = (bAscending ? ((bSpiral ? item.BAngle : item.EAngle) - baseNode.BAngle) : ((bSpiral ? item.EAngle : item.BAngle) - baseNode.EAngle));
                // Folds the difference into [0, π/2]: first into [0, 2π], then mirrored about π,
                // then about π/2. Example: 190° becomes 170°, then 10°; 100° becomes 80°. A
                // reversed direction therefore scores the same as a matching one.
                while (num > fullAngle)
                {
                    num -= fullAngle;
                }
                while (num < 0.0)
                {
                    num += fullAngle;
                }
                if (Math.PI <= num)
                {
                    num = fullAngle - num;
                }
                if (rightAngle <= num)
                {
                    num = Math.PI - num;
                }
                obtuses.Add(num);
            }
            // IndexOf finds the first occurrence, so ties go to the earliest candidate in
            // listSdevs.
            minimumValue = obtuses.Min();
            int index = obtuses.IndexOf(minimumValue);
            return listSdevs.ElementAt(index);
        }

        /// <summary>
        /// Loads the extended attribute XML into sfaAttributeInfoForRead31 or
        /// sfaAttributeInfoForRead30, trying both schema classes and accepting one only if its
        /// version field reads "3.1" or "3.0" to match. The file is reopened for each attempt
        /// because the previous stream was read and disposed. Each failed attempt, by version
        /// mismatch or a caught XML or argument exception, resets its own field to null before the
        /// next try; false means neither schema fit.
        /// </summary>
        private bool LoadSxfExAttribFile(string strFileName)
        {
            // exportedSfcSheetDescription is set from the native file version in Import before
            // this runs; a "3.1" file tries the 3.1 schema first, any other value tries 3.0 first.
            if (exportedSfcSheetDescription == "3.1")
            {
                try
                {
                    using (FileStream stream = new FileStream(strFileName, FileMode.Open))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(SxfAttributeXml31.SxfAttributeXML));
                        sfaAttributeInfoForRead31 = (SxfAttributeXml31.SxfAttributeXML)xmlSerializer.Deserialize(stream);
                        if (sfaAttributeInfoForRead31.version == "3.1")
                        {
                            return true;
                        }
                    }
                }
                catch (XmlException)
                {
                }
                catch (ArgumentNullException)
                {
                }
                catch (XmlSchemaValidationException)
                {
                }
                sfaAttributeInfoForRead31 = null;
                try
                {
                    using (FileStream stream2 = new FileStream(strFileName, FileMode.Open))
                    {
                        XmlSerializer xmlSerializer2 = new XmlSerializer(typeof(SxfAttributeXml30.SxfAttributeXML));
                        sfaAttributeInfoForRead30 = (SxfAttributeXml30.SxfAttributeXML)xmlSerializer2.Deserialize(stream2);
                        if (sfaAttributeInfoForRead30.version == "3.0")
                        {
                            return true;
                        }
                    }
                }
                catch (XmlException)
                {
                }
                catch (ArgumentNullException)
                {
                }
                catch (XmlSchemaValidationException)
                {
                }
                sfaAttributeInfoForRead30 = null;
                return false;
            }
            try
            {
                using (FileStream stream3 = new FileStream(strFileName, FileMode.Open))
                {
                    XmlSerializer xmlSerializer3 = new XmlSerializer(typeof(SxfAttributeXml30.SxfAttributeXML));
                    sfaAttributeInfoForRead30 = (SxfAttributeXml30.SxfAttributeXML)xmlSerializer3.Deserialize(stream3);
                    if (sfaAttributeInfoForRead30.version == "3.0")
                    {
                        return true;
                    }
                }
            }
            catch (XmlException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (XmlSchemaValidationException)
            {
            }
            sfaAttributeInfoForRead30 = null;
            try
            {
                using (FileStream stream4 = new FileStream(strFileName, FileMode.Open))
                {
                    XmlSerializer xmlSerializer4 = new XmlSerializer(typeof(SxfAttributeXml31.SxfAttributeXML));
                    sfaAttributeInfoForRead31 = (SxfAttributeXml31.SxfAttributeXML)xmlSerializer4.Deserialize(stream4);
                    if (sfaAttributeInfoForRead31.version == "3.1")
                    {
                        return true;
                    }
                }
            }
            catch (XmlException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (XmlSchemaValidationException)
            {
            }
            sfaAttributeInfoForRead31 = null;
            return false;
        }

        /// <summary>
        /// Runs the whole import; needRecomputeProject is set to false and not changed here. A
        /// missing file throws FileNotFoundException directly, since that check sits outside the
        /// try. Every exception inside the try, including the ImportExceptions raised there,
        /// reaches the caller as a new ImportException carrying only the message.
        /// </summary>
        public IImportedFile Import(string fileName, IProject iProject, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            needRecomputeProject = false;
            importInfo = importInformation;
            projectSystem = iImportDlgs;
            importInfo.AddFile(fileName);
            if (settings == null)
            {
                settings = new SxfImportSettings(iProject);
            }
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(string.Format(AssemblyContext.GetResourceString("Error.ReadFIle.Import", english: true), fileName));
            }
            InitVariables((Project)iProject);
            try
            {
                // The handle from Initialize is passed to every SxfAccess call and released by
                // Finalize in the outer finally, which also runs on the early null return.
                IntPtr ptr = SxfAccessLib.SxfAccess_Initialize();
                try
                {
                    int coordSysType = SxfExtnNo(fileName);
                    // Only coordinate system types 1 and 4 are accepted; the same value is later
                    // passed to SxfAccess_OpenFile.
                    if (coordSysType != 1 && coordSysType != 4)
                    {
                        throw new ImportException(string.Format(AssemblyContext.GetResourceString("Error.NotSupportCoordSys.Import", english: true), fileName));
                    }
                    // On failure this returns null before OpenFile, so no CloseFile is due, and
                    // CloseDataBase and ImportFailed are skipped.
                    if (!ReadSxfFile(ptr, fileName))
                    {
                        return null;
                    }
                    UpdateProgress(AssemblyContext.GetResourceString("AlignmentView.Command.Import", english: true), 100, 0);
                    // Buffers of capacity 256 for the native OpenFile call to fill.
                    StringBuilder projectName = new StringBuilder(256);
                    StringBuilder createDate = new StringBuilder(256);
                    StringBuilder catalogFileName = new StringBuilder(256);
                    StringBuilder xmlSchemaFileName = new StringBuilder(256);
                    // A nonzero result from the native call signals failure.
                    if (SxfAccessLib.SxfAccess_OpenFile(ptr, fileName, 0, 0.01, 0.0001, 0.000001, 4, coordSysType, projectName, createDate, catalogFileName, xmlSchemaFileName) != 0)
                    {
                        throw new ImportException(string.Format(AssemblyContext.GetResourceString("ImportFile.ERROR.ImExport", english: true), fileName));
                    }
                    // Rejects the file when the first two rows of pcaTransformMatrix differ in 2D
                    // length, meaning x and y are scaled unequally. Example: row lengths 2.0 and
                    // 1.0 differ by 1.0, which fails unless IsZeroLine treats it as zero.
                    if (settings.ConvertToHALByLayer)
                    {
                        Brimeto.Vce.Geometry.Vector3D vector3D = pcaTransformMatrix.Row(0);
                        double length2D = vector3D.Length2D;
                        vector3D = pcaTransformMatrix.Row(1);
                        double length2D2 = vector3D.Length2D;
                        if (!IsZeroLine(length2D - length2D2))
                        {
                            throw new ImportException(string.Format(AssemblyContext.GetResourceString("ImportFile.ERROR.ImExport", english: true), fileName));
                        }
                    }
                    // From here the file is open, so CloseFile in the finally pairs with the
                    // successful OpenFile.
                    try
                    {
                        StringBuilder str = new StringBuilder(256);
                        if (SxfAccessLib.SxfAccess_GetFileVersion(ptr, str) != 0)
                        {
                            throw new ImportException(string.Format(AssemblyContext.GetResourceString("GetFileVersion.ERROR.SxfWrapper", english: true), fileName));
                        }
                        // Must be stored before LoadSxfExAttribFile, which chooses its schema
                        // order from it.
                        exportedSfcSheetDescription = str.ToString();
                        string strXmlFilePath = SxfExtnString(fileName);
                        // The attribute XML is optional: a missing file is skipped, and the load
                        // result is not checked.
                        if (File.Exists(strXmlFilePath))
                        {
                            LoadSxfExAttribFile(strXmlFilePath);
                        }
                        ReadDefinitionTables(ptr);
                        FindHAL(ptr, memberManagement);
                        UpdateProgress(AssemblyContext.GetResourceString("Sxf.ANNOTATIONS", english: true), 100, 100);
                    }
                    finally
                    {
                        SxfAccessLib.SxfAccess_CloseFile(ptr);
                    }
                }
                finally
                {
                    SxfAccessLib.SxfAccess_Finalize(ptr);
                }
            }
            catch (Exception ex)
            {
                throw new ImportException(ex.Message);
            }
            // Runs only after the native session is closed, and only on the path that did not
            // return null.
            CloseDataBase((Project)iProject);
            ImportFailed();
            // RawDataBlock may be null; a returned block gets the imported path as its full name.
            if (RawDataBlock != null)
            {
                RawDataBlock.FileProperties.FullName = fileName;
            }
            return RawDataBlock;
        }

        /// <summary>
        /// Plain record of line color, type, width, flag and block serial; the constructor copies
        /// its arguments in that order.
        /// </summary>
        internal class LineColorTable
        {
            public int lineColor;

            public int lineType;

            public int lineWidth;

            public int lineFlag;

            public uint blockSerial;

            public LineColorTable(int colorValue, int type, int width, int flag, uint serial)
            {
                lineColor = colorValue;
                lineType = type;
                lineWidth = width;
                lineFlag = flag;
                blockSerial = serial;
            }
        }

        /// <summary>
        /// Pairs a flag value with a block serial.
        /// </summary>
        internal class SfigFlag
        {
            public int sfigFlag;

            public uint blockSerial;

            public SfigFlag(int flag, uint serial)
            {
                sfigFlag = flag;
                blockSerial = serial;
            }
        }

        /// <summary>
        /// One geometry element with end points, radii and start and end angles in radians, the
        /// angles being what GetGMSpiral compares; TurnOver leaves NaN radii as NaN.
        /// </summary>
        internal class SxfObjectNode
        {
            public enum ObjectType
            {
                Line,
                Polyline,
                Spiral,
                Arc
            }

            public ObjectType ObjType;

            public int Layer;

            public int Color;

            public Point3D StartPoint;

            public Point3D EndPoint;

            public List<Node> nodes;

            public double Radius;

            public double SRadius;

            public double ERadius;

            public double BAngle;

            public double EAngle;

            /// <summary>
            /// Reverses the element in place. It swaps the end points and radii, negates every
            /// radius that is not NaN because the reversed element turns the other way, and turns
            /// each angle by π. The nodes list keeps its order; only each node's own ends are
            /// swapped.
            /// </summary>
            public void TurnOver()
            {
                Point3D startPoint = StartPoint;
                StartPoint = EndPoint;
                EndPoint = startPoint;
                if (!double.IsNaN(Radius))
                {
                    Radius = 0.0 - Radius;
                }
                // Swapped before negation so each end's radius moves with its point.
                double sRadius = SRadius;
                SRadius = ERadius;
                ERadius = sRadius;
                if (!double.IsNaN(SRadius))
                {
                    SRadius = 0.0 - SRadius;
                }
                if (!double.IsNaN(ERadius))
                {
                    ERadius = 0.0 - ERadius;
                }
                double bAngle = BAngle;
                // Each new angle is the opposite end's old angle plus π, then reduced while above
                // 2π; only subtraction is done, so a negative input stays negative. Example:
                // BAngle 0.5 and EAngle 4.0 become 7.14 − 2π ≈ 0.86 and 0.5 + π ≈ 3.64.
                BAngle = EAngle + Math.PI;
                EAngle = bAngle + Math.PI;
                double fullTurn = Math.Atan(1.0) * 8.0;
                while (BAngle > fullTurn)
                {
                    BAngle -= fullTurn;
                }
                while (EAngle > fullTurn)
                {
                    EAngle -= fullTurn;
                }
                if (nodes == null)
                {
                    return;
                }
                int index = 0;
                while (index < nodes.Count)
                {
                    startPoint = nodes[index].StartPoint;
                    nodes[index].StartPoint = nodes[index].EndPoint;
                    nodes[index].EndPoint = startPoint;
                    index++;
                }
            }

            public class Node
            {
                public Point3D StartPoint;

                public Point3D EndPoint;
            }
        }

        public partial class SxfImportSettings : PropertyGridObject
        {
            private IProject prj;

            private string layerPrefix;

            /// <summary>
            /// Has no saved option, so it starts false for every new settings object; the same
            /// holds for convertClothoidToLine.
            /// </summary>
            private bool convertToHALByLayer;

            private string alignmentLayerName;

            private bool convertClothoidToLine;

            private bool removeOverlapLayers;

            private string importTSFormSettings;

            /// <summary>
            /// Sets defaults, then either loads saved values or locks fields, depending on the
            /// licence feature check.
            /// </summary>
            public SxfImportSettings(IProject project)
            {
                layerPrefix = "";
                alignmentLayerName = "Alignment";
                removeOverlapLayers = true;
                importTSFormSettings = AssemblyContext.GetResourceString("ImportTSFormFile.Title", english: true);
                prj = project;
                // With the feature, saved options replace the defaults, which serve as fallbacks,
                // and the constructor returns early.
                if (((ILicenseServer)Server.TheServer).CanUseFeature((Feature)21))
                {
                    importTSFormSettings = (string)OptionsManager.GetObject("ImportTSFormSettings", importTSFormSettings);
                    layerPrefix = (string)OptionsManager.GetObject("LayerPrefix_SXF", layerPrefix);
                    alignmentLayerName = (string)OptionsManager.GetObject("AlignmentLayerName_SXF", alignmentLayerName);
                    return;
                }
                // Without the feature, saved values are not read, and AlignmentLayerName and
                // ImportTSFormSettings are made read-only in the property grid; LayerPrefix stays
                // editable and its setter still saves.
                IEnumerator enumerator = base.Properties.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        PropertyDescriptor obj = (PropertyDescriptor)enumerator.Current;
                        if (obj.Name != "AlignmentLayerName" && obj.Name != "ImportTSFormSettings")
                        {
                            continue;
                        }
                        (obj as PropertyGridDescriptor).SetIsReadOnly(true);
                    }
                }
                finally
                {
                    if (enumerator is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
            }

            /// <summary>
            /// Returns the project given at construction, which is null when the importer used its
            /// one-argument constructor.
            /// </summary>
            public IProject GetProject()
            {
                return prj;
            }

            [PropertyRank(0)]
            public string LayerPrefix
            {
                get
                {
                    return layerPrefix;
                }
                // Saves under "LayerPrefix_SXF", the key the constructor reads back when the
                // feature is available.
                set
                {
                    layerPrefix = value;
                    OptionsManager.SetValue("LayerPrefix_SXF", layerPrefix);
                }
            }

            [PropertyRank(1)]
            public bool ConvertToHALByLayer
            {
                get
                {
                    return convertToHALByLayer;
                }
                set
                {
                    convertToHALByLayer = value;
                }
            }

            [PropertyRank(2)]
            public string AlignmentLayerName
            {
                get
                {
                    return alignmentLayerName;
                }
                // Saves under "AlignmentLayerName_SXF", the key the constructor reads back when
                // the feature is available.
                set
                {
                    alignmentLayerName = value;
                    OptionsManager.SetValue("AlignmentLayerName_SXF", alignmentLayerName);
                }
            }

            [PropertyRank(3)]
            public bool ConvertClothoidToLine
            {
                get
                {
                    return convertClothoidToLine;
                }
                set
                {
                    convertClothoidToLine = value;
                }
            }
        }
    }
}
