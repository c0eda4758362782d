namespace GARTEBEX.UI.Reports {
    /// <summary>
    ///   Provides strongly-typed language-dependent access to resources.
    ///   Stores and retrieves localized plain string.
    /// </summary>
    internal partial class StrongTypedStringTable {
        
        /// <summary>
        ///   Looks up a localized string similar to Count:.
        /// </summary>
        internal static string PointCloudMeshReport_ColHeaderCount {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_ColHeaderCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to East.
        /// </summary>
        internal static string PointCloudMeshReport_ColHeaderEast {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_ColHeaderEast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge.
        /// </summary>
        internal static string PointCloudMeshReport_ColHeaderEdge {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_ColHeaderEdge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        internal static string PointCloudMeshReport_ColHeaderNo {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_ColHeaderNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to North.
        /// </summary>
        internal static string PointCloudMeshReport_ColHeaderNorth {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_ColHeaderNorth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pass.
        /// </summary>
        internal static string PointCloudMeshReport_ColHeaderPass {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_ColHeaderPass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row.
        /// </summary>
        internal static string PointCloudMeshReport_ColHeaderRow {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_ColHeaderRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Computing Mesh ....
        /// </summary>
        internal static string PointCloudMeshReport_ComputingMesh {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_ComputingMesh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create bitmap.
        /// </summary>
        internal static string PointCloudMeshReport_Error_FailedToCreateBitmap {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_Error_FailedToCreateBitmap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The report does not have valid settings with the selected elements and thus cannot be generated..
        /// </summary>
        internal static string PointCloudMeshReport_Error_NoSettings {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_Error_NoSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GridMap.
        /// </summary>
        internal static string PointCloudMeshReport_GridMapName {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_GridMapName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The mesh has too many edges to create a point cloud..
        /// </summary>
        internal static string PointCloudMeshReport_InvalidMesh {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_InvalidMesh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Edge.
        /// </summary>
        internal static string PointCloudMeshReport_IsEdge {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_IsEdge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Computing Size....
        /// </summary>
        internal static string PointCloudMeshReport_Prgress_ComputingSize {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_Prgress_ComputingSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        internal static string PointCloudMeshReport_SheetName_Data {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_SheetName_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        internal static string PointCloudMeshReport_SheetName_Image {
            get {
                return ResourceManager.GetString("PointCloudMeshReport_SheetName_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Style.
        /// </summary>
        internal static string Report_ContentStyle_Description {
            get {
                return ResourceManager.GetString("Report_ContentStyle_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel.
        /// </summary>
        internal static string Report_ContentStyle_Excel {
            get {
                return ResourceManager.GetString("Report_ContentStyle_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportContentStyle.
        /// </summary>
        internal static string Report_ContentStyle_Name {
            get {
                return ResourceManager.GetString("Report_ContentStyle_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF.
        /// </summary>
        internal static string Report_ContentStyle_Pdf {
            get {
                return ResourceManager.GetString("Report_ContentStyle_Pdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0:dd-MM-yyyy HH:mm:ss, 24-Nov-14 2:17:01 PM}.
        /// </summary>
        internal static string ReportCommon_DateTimeFormat {
            get {
                return ResourceManager.GetString("ReportCommon_DateTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to B.
        /// </summary>
        internal static string TLSLocationReport_BenchmarkSymbolDefault {
            get {
                return ResourceManager.GetString("TLSLocationReport_BenchmarkSymbolDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C.
        /// </summary>
        internal static string TLSLocationReport_ControlPointSymbolDefault {
            get {
                return ResourceManager.GetString("TLSLocationReport_ControlPointSymbolDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The report for the TLS Visualisations created for the Point Cloud..
        /// </summary>
        internal static string TLSLocationReport_Description {
            get {
                return ResourceManager.GetString("TLSLocationReport_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser Scanner Location.
        /// </summary>
        internal static string TLSLocationReport_Name {
            get {
                return ResourceManager.GetString("TLSLocationReport_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Benchmark Symbol.
        /// </summary>
        internal static string TLSLocationReport_Prop_BenchmarkSymbol {
            get {
                return ResourceManager.GetString("TLSLocationReport_Prop_BenchmarkSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol to be drawn to represent a benchmark in the report. &lt;br&gt;&lt;MARGIN SIZE=&quot;15&quot;&gt; Fixed character or a field to be evaluated at generation time. Point ID fields can be placed as %PID% and benchmark elevation added with%EL1%. &lt;br&gt;.
        /// </summary>
        internal static string TLSLocationReport_Prop_BenchmarkSymbolDesc {
            get {
                return ResourceManager.GetString("TLSLocationReport_Prop_BenchmarkSymbolDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Target Symbol.
        /// </summary>
        internal static string TLSLocationReport_Prop_ControlPointSymbol {
            get {
                return ResourceManager.GetString("TLSLocationReport_Prop_ControlPointSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol to be drawn to represent a Control Point in the report. &lt;br&gt;&lt;MARGIN SIZE=&quot;15&quot;&gt; Fixed character or a field to be evaluated at generation time. Point ID fields can be placed as %PID% and control point elevation added with%EL1%. &lt;br&gt;.
        /// </summary>
        internal static string TLSLocationReport_Prop_ControlPointSymbolDesc {
            get {
                return ResourceManager.GetString("TLSLocationReport_Prop_ControlPointSymbolDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draw Point ID.
        /// </summary>
        internal static string TLSLocationReport_Prop_DrawPointID {
            get {
                return ResourceManager.GetString("TLSLocationReport_Prop_DrawPointID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether or not to draw a Point ID next to each point symbol .
        /// </summary>
        internal static string TLSLocationReport_Prop_DrawPointIDDesc {
            get {
                return ResourceManager.GetString("TLSLocationReport_Prop_DrawPointIDDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser Scanner Symbol.
        /// </summary>
        internal static string TLSLocationReport_Prop_ScannerSymbol {
            get {
                return ResourceManager.GetString("TLSLocationReport_Prop_ScannerSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol to be drawn to represent a TLS Scanner/Instrument position in the report. &lt;br&gt;&lt;MARGIN SIZE=&quot;15&quot;&gt; Fixed character or a field to be evaluated at generation time. Point ID fields can be placed as %PID% and scanner elevation added with%EL1%. &lt;br&gt;.
        /// </summary>
        internal static string TLSLocationReport_Prop_ScannerSymbolDesc {
            get {
                return ResourceManager.GetString("TLSLocationReport_Prop_ScannerSymbolDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S.
        /// </summary>
        internal static string TLSLocationReport_ScannerSymbolDefault {
            get {
                return ResourceManager.GetString("TLSLocationReport_ScannerSymbolDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generates a report of the settings used to generate the transformations with the selected elements.  
        ///The report also contains the details of which transformations have been generated by CYRAREX and which were generated by the SDK. .
        /// </summary>
        internal static string TransformPointCloudReport_Description {
            get {
                return ResourceManager.GetString("TransformPointCloudReport_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transform Report.
        /// </summary>
        internal static string TransformPointCloudReport_Name {
            get {
                return ResourceManager.GetString("TransformPointCloudReport_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to <![CDATA[&nbsp;]]>.
        /// </summary>
        internal static string WhiteSpace {
            get {
                return ResourceManager.GetString("WhiteSpace", resourceCulture);
            }
        }
    }
}
