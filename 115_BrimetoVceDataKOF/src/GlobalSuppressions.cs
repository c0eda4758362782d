using System.Diagnostics.CodeAnalysis;
using System.Resources;

[assembly: SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Scope = "type", Target = "Brimeto.Vce.Data.KOF.ExportSource.KofWriter", Justification = "This is for future use")]
[assembly: NeutralResourcesLanguage("en-US")]
[assembly: SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Scope = "member", Target = "Brimeto.Vce.Data.KOF.ExportSource.KofExporter.StartNewFeature(System.Int64,System.String)", Justification = "Required for parameter name")]
[assembly: SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Scope = "member", Target = "Brimeto.Vce.Data.KOF.ImportFilter.TITImporter.#Extract(System.String[],System.Int32,System.Int32)", Justification = "Start and end indexes are always valid")]
namespace Brimeto.Vce.Data.KOF
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Resources;
    

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]

    internal class StringTable
    {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal StringTable()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan is null))
                {
                    ResourceManager temp = new ResourceManager("Brimeto.Vce.Data.KOF.StringTable", typeof(StringTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static string EntityIsNotSupportedInExporter
        {
            get
            {
                return ResourceManager.GetString("EntityIsNotSupportedInExporter", resourceCulture);
            }
        }

        internal static string ExporterDescription
        {
            get
            {
                return ResourceManager.GetString("ExporterDescription", resourceCulture);
            }
        }

        internal static string FeatureNameIsNotInList
        {
            get
            {
                return ResourceManager.GetString("FeatureNameIsNotInList", resourceCulture);
            }
        }

        internal static string FileDoesNotExist
        {
            get
            {
                return ResourceManager.GetString("FileDoesNotExist", resourceCulture);
            }
        }

        internal static string InvalidData
        {
            get
            {
                return ResourceManager.GetString("InvalidData", resourceCulture);
            }
        }

        internal static string KofFileDescription
        {
            get
            {
                return ResourceManager.GetString("KofFileDescription", resourceCulture);
            }
        }

        internal static string KofImporterMsg1
        {
            get
            {
                return ResourceManager.GetString("KofImporterMsg1", resourceCulture);
            }
        }

        internal static string KofImporterMsg2
        {
            get
            {
                return ResourceManager.GetString("KofImporterMsg2", resourceCulture);
            }
        }

        internal static string KofImporterMsg3
        {
            get
            {
                return ResourceManager.GetString("KofImporterMsg3", resourceCulture);
            }
        }

        internal static string LineWasNotHandledCorrectly
        {
            get
            {
                return ResourceManager.GetString("LineWasNotHandledCorrectly", resourceCulture);
            }
        }

        internal static string NoEntitiesAreExported
        {
            get
            {
                return ResourceManager.GetString("NoEntitiesAreExported", resourceCulture);
            }
        }

        internal static string NothingToExport
        {
            get
            {
                return ResourceManager.GetString("NothingToExport", resourceCulture);
            }
        }

        internal static string NumberCouldNotBeConvertedCorrectly
        {
            get
            {
                return ResourceManager.GetString("NumberCouldNotBeConvertedCorrectly", resourceCulture);
            }
        }

        internal static string TitFileDescription
        {
            get
            {
                return ResourceManager.GetString("TitFileDescription", resourceCulture);
            }
        }

        internal static string TitImporterMsg1
        {
            get
            {
                return ResourceManager.GetString("TitImporterMsg1", resourceCulture);
            }
        }

        internal static string TitImporterMsg2
        {
            get
            {
                return ResourceManager.GetString("TitImporterMsg2", resourceCulture);
            }
        }

        internal static string TitImporterMsg3
        {
            get
            {
                return ResourceManager.GetString("TitImporterMsg3", resourceCulture);
            }
        }

        internal static string TitImporterMsg4
        {
            get
            {
                return ResourceManager.GetString("TitImporterMsg4", resourceCulture);
            }
        }

        internal static string TitImporterMsg5
        {
            get
            {
                return ResourceManager.GetString("TitImporterMsg5", resourceCulture);
            }
        }

        internal static string Tunnel_ErrorFatal
        {
            get
            {
                return ResourceManager.GetString("Tunnel_ErrorFatal", resourceCulture);
            }
        }

        internal static string Tunnel_ImporterDrillplan
        {
            get
            {
                return ResourceManager.GetString("Tunnel_ImporterDrillplan", resourceCulture);
            }
        }

        internal static string Tunnel_ImporterDrillplanResults
        {
            get
            {
                return ResourceManager.GetString("Tunnel_ImporterDrillplanResults", resourceCulture);
            }
        }

        internal static string Tunnel_ImporterIredes
        {
            get
            {
                return ResourceManager.GetString("Tunnel_ImporterIredes", resourceCulture);
            }
        }

        internal static string Tunnel_ShapeImporterApd
        {
            get
            {
                return ResourceManager.GetString("Tunnel_ShapeImporterApd", resourceCulture);
            }
        }

        internal static string Tunnel_ShapeImporterWinAnfelt
        {
            get
            {
                return ResourceManager.GetString("Tunnel_ShapeImporterWinAnfelt", resourceCulture);
            }
        }

        internal static string TunnelImporter_DefaultDevice
        {
            get
            {
                return ResourceManager.GetString("TunnelImporter_DefaultDevice", resourceCulture);
            }
        }

        internal static string TunnelImporter_PileMachineProperties
        {
            get
            {
                return ResourceManager.GetString("TunnelImporter_PileMachineProperties", resourceCulture);
            }
        }

        internal static string TunnelImporter_PileResults
        {
            get
            {
                return ResourceManager.GetString("TunnelImporter_PileResults", resourceCulture);
            }
        }

        internal static string TunnelImporter_Piling_Rebuilding
        {
            get
            {
                return ResourceManager.GetString("TunnelImporter_Piling_Rebuilding", resourceCulture);
            }
        }

        internal static string TunnelImporter_TunnelDefaultName
        {
            get
            {
                return ResourceManager.GetString("TunnelImporter_TunnelDefaultName", resourceCulture);
            }
        }

        internal static string FileNotFound
        {
            get
            {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }

        internal static string LineNotHandledClassFirstIdentification
        {
            get
            {
                return ResourceManager.GetString("LineNotHandledClassFirstIdentification", resourceCulture);
            }
        }

        internal static string deMasterElevation
        {
            get
            {
                return ResourceManager.GetString("deMasterElevation", resourceCulture);
            }
        }

        internal static string elMasterEast
        {
            get
            {
                return ResourceManager.GetString("elMasterEast", resourceCulture);
            }
        }

        internal static string elMasterNorth
        {
            get
            {
                return ResourceManager.GetString("elMasterNorth", resourceCulture);
            }
        }
    }
}

namespace Brimeto.Vce.Data.KOF
{
    /// <summary>
    ///Represents tag in KOF file. Tag value is substrings of the input string, where tag is defined. 
    /// </summary>
    public class Tag
    {
        private string TagString;
        private int TagStringStartLocation, TagStringEndLocation;

        /// <summary>
        /// Create a new tag with predefined tag string, its length and the index of its beginning.
        /// </summary>
        /// <param name="TagString">string that represents a tag.</param>
        /// <param name="TagStringStartLocation">the length of the tag string</param>
        /// <param name="TagStringEndLocation">the index of the beginning of the tag string</param>
        private Tag(string TagString, int TagStringStartLocation, int TagStringEndLocation)
        {
            this.TagString = TagString;
            this.TagStringStartLocation = TagStringStartLocation;
            this.TagStringEndLocation = TagStringEndLocation;
        }

        private Tag(int tagStringStartLocation, int tagStringEndLocation)
        {
            this.TagStringStartLocation = tagStringStartLocation;
            this.TagStringEndLocation = tagStringEndLocation;
        }

        public int EndLoacation
        {
            get { return TagStringEndLocation + TagStringStartLocation; } //Last index is exclusive
        }


        internal string Extract(string Source)
        {
            return Source.Substring(TagStringEndLocation, TagStringStartLocation);
        }
        /// <summary>
        /// Represents tags in T03 feature in KOF file.
        /// </summary>
        public class T03
        {
            public static Tag HEADER = new Tag("T03", 3, 3);
            public static Tag NAME = new Tag(12, HEADER.EndLoacation + 3);
            public static Tag FEATURE_CODE = new Tag(5, NAME.EndLoacation + 3);
            public static Tag HA = new Tag(14, FEATURE_CODE.EndLoacation + 3);
            public static Tag VA = new Tag(16, HA.EndLoacation + 3);
            public static Tag DIST = new Tag(16, VA.EndLoacation + 3);
            public static Tag SH = new Tag(16, DIST.EndLoacation + 3);

            /// <summary>
            /// Defines whether T03 feature of KOF file contains the line supplied. 
            /// </summary>
            /// <param name="line">one of lines of KOF file</param>
            /// <returns>True if T03 feature contains this line, false - otherwise.</returns>
            public static bool Supports(string line)
            {
                return line.Substring(3, HEADER.TagStringStartLocation).Equals(HEADER.TagString);
            }
        }


        /// <summary>
        /// Represents tags in T05 feature in KOF file.
        /// </summary>
        public class T05
        {
            public static Tag HEADER = new Tag("T05", 3, 3);
            public static Tag NAME = new Tag(12, HEADER.EndLoacation+3);
            public static Tag FEATURE_CODE = new Tag(5, NAME.EndLoacation + 3);
            public static Tag X = new Tag(14, FEATURE_CODE.EndLoacation + 3);
            public static Tag Y = new Tag(13, X.EndLoacation+3);
            public static Tag Z = new Tag(5, Y.EndLoacation+3);

            /// <summary>
            /// Defines whether T05 feature of KOF file contains the line supplied. 
            /// </summary>
            /// <param name="line">one of lines of KOF file</param>
            /// <returns>True if T05 feature contains this line, false - otherwise.</returns>
            public static bool Supports(string line)
            {
                return line.Substring(3, HEADER.TagStringStartLocation).Equals(HEADER.TagString);
            }
        }

        /// <summary>
        /// Represents tags in T08 feature in KOF file.
        /// </summary>
        public class T08
        {

            public static Tag HEADER = new Tag("T08", 3, 3);
            public static Tag PROPERTY_CODE = new Tag(2, HEADER.EndLoacation + 3);
            public static Tag VAL = new Tag(16, PROPERTY_CODE.EndLoacation+3);


            /// <summary>
            /// Defines whether T08 feature of KOF file contains the line supplied. 
            /// </summary>
            /// <param name="line">one of lines of KOF file</param>
            /// <returns>True if T08 feature contains this line, false - otherwise.</returns>
            public static bool Supports(string line)
            {
                return line.Substring(3, HEADER.TagStringStartLocation).Equals(HEADER.TagString);
            }
        }

        /// <summary>
        /// Represents tags in T09 feature in KOF file.
        /// </summary>
        public class T09_39
        {
            public static Tag HEADER = new Tag("T091/T093", 9, 3);

            /// <summary>
            /// Defines whether T09 feature of KOF file contains the line supplied. 
            /// </summary>
            /// <param name="line">one of lines of KOF file</param>
            /// <returns>True if T09 feature contains this line, false - otherwise.</returns>
            public static bool Supports(string line)
            {
                return line.Substring(3, HEADER.TagStringStartLocation).Replace("T03", "T09").Equals(HEADER.TagString);
            }
        }


        /// <summary>
        /// Represents tags in T09 feature in KOF file.
        /// </summary>
        public class T09_91
        {
            public static Tag HEADER = new Tag("T094/T096", 9, 3);

            /// <summary>
            /// Defines whether T09 feature of KOF file contains the line supplied. 
            /// </summary>
            /// <param name="line">one of lines of KOF file</param>
            /// <returns>True if T09 feature contains this line, false - otherwise.</returns>
            public static bool Supports(string line)
            {
                return line.Substring(3, HEADER.TagStringStartLocation).Replace("T05", "T09").Equals(HEADER.TagString);
            }
        }

        /// <summary>
        /// Represents tags in T09 feature in KOF file.
        /// </summary>
        public class T09_99
        {
            public static Tag HEADER = new Tag("T098/T099", 9, 3);

            /// <summary>
            /// Defines whether T09 feature of KOF file contains the line supplied. 
            /// </summary>
            /// <param name="line">one of lines of KOF file</param>
            /// <returns>True if T09 feature contains this line, false - otherwise.</returns>
            public static bool Supports(string line)
            {
                return line.Substring(3, HEADER.TagStringStartLocation).Replace("T08", "T09").Equals(HEADER.TagString);
            }
        }
    }

}
