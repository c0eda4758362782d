/*
 * Saves a project node's settings to an XML file the user picks and loads them back.
 * ExportProjectSettingXML copies the node's properties, info, line-number style, style type,
 * contact-table style and symbol style into a ProjectSetting and serializes it with XmlSerializer
 * in Shift_JIS. ImportProjectSettingXML deserializes such a file and writes the values back onto
 * the given node through ProjectSetting.Load. The chosen path is stored in DEFAULT_FILENAME and
 * offered as the starting name in the next dialog of either kind.
 */
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EVNETO.Report
{
    public class ProjectSettingFileIO
    {
        /// <summary>
        /// デフォルトのファイル名
        /// </summary>
        public static string DEFAULT_FILENAME = "ProjectSetting.xml";

        /// <summary>
        /// FileDialogのファイルフィルタ
        /// </summary>
        public const string xmlFilter = "xml files (*.xml)|*.xml";

        /// <summary>
        /// Nothing happens when the dialog is cancelled; otherwise the chosen file is overwritten,
        /// because the writer opens it with append set to false.
        /// </summary>
        public static void ExportProjectSettingXML(ProjectNode node)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = DEFAULT_FILENAME;
            sfd.Filter = xmlFilter;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                DEFAULT_FILENAME = sfd.FileName;
                // The snapshot is taken only after the user confirms, so it reflects the node at
                // that moment.
                ProjectSetting prodct = new ProjectSetting(node);

                var serializer = new XmlSerializer(typeof(ProjectSetting));
                // Export and import both use Shift_JIS, so text written here reads back with the
                // same characters.
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                // Disposing the writer at the end of the using block flushes the serialized XML to
                // disk before the method returns.
                using (StreamWriter sw = new StreamWriter(sfd.FileName, false, enc))
                {
                    serializer.Serialize(sw, prodct);
                }
            }
        }

        /// <summary>
        /// Cancelling leaves the node unchanged; a confirmed file is applied to the node field by
        /// field.
        /// </summary>
        public static void ImportProjectSettingXML(ProjectNode node)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = DEFAULT_FILENAME;
            ofd.Filter = xmlFilter;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                DEFAULT_FILENAME = ofd.FileName;

                var serializer = new XmlSerializer(typeof(ProjectSetting));
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                // Passing false turns off byte-order-mark detection, so the file is always decoded
                // as Shift_JIS.
                using (StreamReader sr = new StreamReader(ofd.FileName, enc, false))
                {
                    // XmlSerializer throws when the root element does not match ProjectSetting, so
                    // a file of another kind stops the import before Load touches the node.
                    ProjectSetting projectSetting = serializer.Deserialize(sr) as ProjectSetting;
                    projectSetting.Load(node);
                }
            }
        }
        /// <summary>
        /// A flat copy of the node's settings. XmlSerializer needs the public parameterless
        /// constructor and writes each public read-write property as an element named after it, so
        /// renaming a property stops older files from filling it.
        /// </summary>
        [Serializable]
        public class ProjectSetting
        {
            /// <summary>
            /// Used by XmlSerializer. Properties keep their initializer defaults, so an element
            /// missing from a file leaves strings empty, the list empty and numbers zero.
            /// </summary>
            public ProjectSetting() { }

            /// <summary>
            /// Reads the five setting groups off the node, so the node and each group object must
            /// be non-null.
            /// </summary>
            public ProjectSetting(ProjectNode node)
            {
                // ProjectNode.Propertyから
                this.Name = node.Name;
                this.Folder = node.Folder;
                this.Description = node.Description;
                this.Standard = node.Standard;

                // ReferenceType.Propertyから
                this.BaseID = node.Info.BaseID;
                this.InfoID = node.Info.InfoID;
                this.InfoList = node.Info.InfoList;
                this.InfoName = node.Info.InfoName;

                // ShortIdentificationNumber.StyleLineNumberから
                this.Countup = node.StyleLineNumber.Countup;
                this.Rotate = node.StyleLineNumber.Rotate;
                this.Position = node.StyleLineNumber.Position;
                this.Deployment = node.StyleLineNumber.Deployment;
                this.AngleV = node.StyleLineNumber.AngleV;
                this.Prefix = node.StyleLineNumber.Prefix;
                this.StartNumber = node.StyleLineNumber.StartNumber;
                this.Suffix = node.StyleLineNumber.Suffix;
                // StyleLineNumber.Offset is stored under the element name numOffset.
                this.numOffset = node.StyleLineNumber.Offset;
                this.Radian = node.StyleLineNumber.Radian;
                this.TextHeight = node.StyleLineNumber.TextHeight;
                this.Format = node.StyleLineNumber.Format;

                // StyleTypeから
                this.NumberOrder = node.StyleType.NumberOrder;
                this.ZuwakuGrid = node.StyleType.ZuwakuGrid;
                this.XrefStyle = node.StyleType.XrefStyle;
                this.WireCross = node.StyleType.WireCross;
                this.WireTMark = node.StyleType.WireTMark;
                this.OverlapString = node.StyleType.OverlapString;
                this.ConnectPointShape = node.StyleType.ConnectPointShape;
                this.ContactTablePageType = node.StyleType.ContactTablePageType;
                this.LocTE = node.StyleType.LocTE;
                this.LocTI = node.StyleType.LocTI;
                this.LocCE = node.StyleType.LocCE;
                this.LocCI = node.StyleType.LocCI;
                this.LocSpan = node.StyleType.LocSpan;
                // LocSpan is written into both the LocSpan and the numLocSpan elements.
                this.numLocSpan = node.StyleType.LocSpan;
                this.ConnectPointSize = node.StyleType.ConnectPointSize;
                this.JumpSymbolRadius = node.StyleType.JumpSymbolRadius;
                this.TwistSymbolWidth = node.StyleType.TwistSymbolWidth;
                this.CableExternal = node.StyleType.CableExternal;
                this.CableInternal = node.StyleType.CableInternal;
                this.IgnoreCableTerminal = node.StyleType.IgnoreCableTerminal;

                // StyleContactTableから
                this.DefaultFile = node.StyleContactTable.DefaultFile;
                this.SpaceX = node.StyleContactTable.SpaceX;
                this.SpaceY = node.StyleContactTable.SpaceY;

                // StyleSymbol
                this.Topped = node.StyleSymbol.Topped;
                this.XrefFormat = node.StyleSymbol.XrefFormat;
            }

            // ProjectNode.Propertyから
            public string Name { get; set; } = string.Empty;
            public string Folder { get; set; } = string.Empty;
            public string Description { get; set; } = string.Empty;
            public string Standard { get; set; } = string.Empty;

            // ReferenceType.Propertyから
            public long BaseID { get; set; }
            public long InfoID { get; set; }
            /// <summary>
            /// Serialized as a nested sequence of string elements, one per entry.
            /// </summary>
            public List<string> InfoList { get; set; } = new List<string>();
            public string InfoName { get; set; } = string.Empty;

            // ShortIdentificationNumber.StyleLineNumberから
            public int Countup { get; set; }
            public int Rotate { get; set; }
            public int Position { get; set; }
            public int Deployment { get; set; }
            public int AngleV { get; set; }
            public string Prefix { get; set; } = string.Empty;
            public int StartNumber { get; set; }
            public string Suffix { get; set; } = string.Empty;
            public double numOffset { get; set; }
            public double Radian { get; set; }
            public double TextHeight { get; set; }
            public string Format { get; set; } = string.Empty;

            public double numSize { get; set; }

            // StyleTypeから
            public int NumberOrder { get; set; }
            public int ZuwakuGrid { get; set; }
            public int XrefStyle { get; set; }
            public int WireCross { get; set; }
            public int WireTMark { get; set; }
            public int OverlapString { get; set; }
            public int ConnectPointShape { get; set; }
            public int ContactTablePageType { get; set; }
            public string LocTE { get; set; } = string.Empty;
            public string LocTI { get; set; } = string.Empty;
            public string LocCE { get; set; } = string.Empty;
            public string LocCI { get; set; } = string.Empty;
            public double LocSpan { get; set; }
            public double numLocSpan { get; set; }
            public double ConnectPointSize { get; set; }
            public double JumpSymbolRadius { get; set; }
            public double TwistSymbolWidth { get; set; }
            public string CableExternal { get; set; } = string.Empty;
            public string CableInternal { get; set; } = string.Empty;
            /// <summary>
            /// A flag of the same name on the page style decides, in the cable report, how the from
            /// side of a cable terminal is located.
            /// </summary>
            public bool IgnoreCableTerminal { get; set; }

            // StyleContactTableから
            public string DefaultFile { get; set; } = string.Empty;
            public double SpaceX { get; set; }
            public double SpaceY { get; set; }

            // StyleSymbol
            public bool Topped { get; set; }
            public string XrefFormat { get; set; } = "";

            /// <summary>
            /// Writes the stored values back onto the node's existing group objects. Name is not
            /// among them, so an import keeps the node's current name.
            /// </summary>
            public void Load(ProjectNode node)
            {
                // ProjectNode.Propertyから
                node.Folder = this.Folder;
                node.Description = this.Description;
                node.Standard = this.Standard;

                // ReferenceType.Propertyから
                node.Info.BaseID = this.BaseID;
                node.Info.InfoID = this.InfoID;
                node.Info.InfoList = this.InfoList;
                node.Info.InfoName = this.InfoName;
                
                // ShortIdentificationNumber.StyleLineNumberから
                node.StyleLineNumber.Countup = this.Countup;
                node.StyleLineNumber.Rotate = this.Rotate;
                node.StyleLineNumber.Position = this.Position;
                node.StyleLineNumber.Deployment = this.Deployment;
                node.StyleLineNumber.AngleV = this.AngleV;
                node.StyleLineNumber.Prefix = this.Prefix;
                node.StyleLineNumber.StartNumber = this.StartNumber;
                node.StyleLineNumber.Suffix = this.Suffix;
                // The value read from numOffset goes back into StyleLineNumber.Offset, matching
                // the constructor.
                node.StyleLineNumber.Offset = this.numOffset;
                node.StyleLineNumber.Radian = this.Radian;
                node.StyleLineNumber.TextHeight = this.TextHeight;
                node.StyleLineNumber.Format = this.Format;

                // StyleTypeから
                node.StyleType.NumberOrder = this.NumberOrder;
                node.StyleType.ZuwakuGrid = this.ZuwakuGrid;
                node.StyleType.XrefStyle = this.XrefStyle;
                node.StyleType.WireCross = this.WireCross;
                node.StyleType.WireTMark = this.WireTMark;
                node.StyleType.OverlapString = this.OverlapString;
                node.StyleType.ConnectPointShape = this.ConnectPointShape;
                node.StyleType.ContactTablePageType = this.ContactTablePageType;
                node.StyleType.LocTE = this.LocTE;
                node.StyleType.LocTI = this.LocTI;
                node.StyleType.LocCE = this.LocCE;
                node.StyleType.LocCI = this.LocCI;
                node.StyleType.LocSpan = this.LocSpan;
                node.StyleType.LocSpan = this.numLocSpan;
                node.StyleType.ConnectPointSize = this.ConnectPointSize;
                node.StyleType.JumpSymbolRadius = this.JumpSymbolRadius;
                node.StyleType.TwistSymbolWidth = this.TwistSymbolWidth;
                node.StyleType.CableExternal = this.CableExternal;
                node.StyleType.CableInternal = this.CableInternal;
                node.StyleType.IgnoreCableTerminal = this.IgnoreCableTerminal;

                // StyleContactTableから
                node.StyleContactTable.DefaultFile = this.DefaultFile;
                node.StyleContactTable.SpaceX = this.SpaceX;
                node.StyleContactTable.SpaceY = this.SpaceY;

                // StyleSymbol
                node.StyleSymbol.Topped = this.Topped;
                // XrefFormat defaults to an empty string, so a file without that element clears
                // the node's format.
                node.StyleSymbol.XrefFormat = this.XrefFormat;
            }
        }
    }
}
