namespace GARTEBEX.UI.Commands {
    using System.Data;
    
    
    
    public partial class StrongTypedStringTable {
        
        /// <summary>
        ///   查找 (“路基断面-设计平顺”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_ConcretePavementRoadbed {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_ConcretePavementRoad" +
                        "bed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“尺寸偏差”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_ConcretePavementSizeAdjustment {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_ConcretePavementSizeA" +
                        "djustment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“默认”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_Default {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“竣工图检测”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_FinishedMeasurement {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_FinishedMeasurement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“竣工现场检测”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_FinishedPartMeasurement {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_FinishedPartMeasuremen" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“下路堤-设计平顺”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_LowerRoadbed {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_LowerRoadbed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“竣工检测中间层”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_MiddleLayer {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_MiddleLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基工程起步—质量标准表（土石方）”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_Roadbed {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_Roadbed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“岩石路基-设计平顺”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_RockLine {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_RockLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“试验工程检测”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_TestWork {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_TestWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“上路堤-设计平顺”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_Tolerance_UpperRoadbed {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Tolerance_UpperRoadbed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“设计平顺偏差表描述信息”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReport_ToleranceFileDescription {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ToleranceFileDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“报表重命名? 会覆盖同名报表。”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportCmdUI_ConfirmDuplicate {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_ConfirmDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“确认重命名”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportCmdUI_ConfirmDuplicateTitle {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_ConfirmDuplicateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“质量管控中心”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportCmdUI_DefaultMaker {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_DefaultMaker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“图片文件 (*.bmp,*.png)|*.bmp;*.png”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportCmdUI_ImageFileFilter {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_ImageFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“选择图片文件”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportCmdUI_InvalidImageFile {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_InvalidImageFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“请选择您想要执行的报表类型，竣工测量检测一般选择(宜昌)路基工程起步检测验数查看 和 (宜昌)路基工程及路面工程记录数据汇总表竣工测量检测”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportCmdUI_NoReportDefinition {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_NoReportDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“选择图片文件”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportCmdUI_SelectImageFile {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_SelectImageFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“选择图片文件类型”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportCmdUI_SelectPictureType {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_SelectPictureType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“报表定义文件 (*.rdf*)|*.rdf*”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportCmdUI_SelectRDF {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportCmdUI_SelectRDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基起步检测报表—土方工程”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportEarthwork_Caption {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthwork_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基起步检验汇总表（土方单位工程）生成报表”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportEarthwork_CommandName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthwork_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基工程记录数据汇总表—土方工程”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportEarthworkResult_Caption {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthworkResult_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基工程记录数据汇总表（土方）”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportEarthworkResult_CommandName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthworkResult_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基工程记录数据汇总表—石方工程”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportEarthworkResult_TestField_flat {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthworkResult_TestField_flat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基工程记录数据汇总表—石方工程”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportEarthworkResult_TestField_slope {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthworkResult_TestField_slope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基起步检测报表—土方工程-MMS方式”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportMMSEarthwork_Caption {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基起步检验汇总表(土方单位工程)MMS方式生成报表”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportMMSEarthwork_CommandName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基起步检测报表—路面工程-MMS方式”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportMMSPavement_Caption {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSPavement_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基起步检验汇总表（路面单位工程）生成报表MMS方式”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportMMSPavement_CommandName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSPavement_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基起步检测报表—路面工程”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportPavement_Caption {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportPavement_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基起步检验汇总表（路面单位工程）生成报表”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportPavement_CommandName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportPavement_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基工程记录数据汇总表—路面工程”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportResult_Caption {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportResult_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“路基工程记录数据汇总表（路面）”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReportResult_CommandName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportResult_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“测试验工程报表”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReports_Caption {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReports_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“计算总偏差值及合格率汇总表生成报表”) 类似的本地化字符串。
        /// </summary>
        public static string AccuracyVerificationTestReports_CommandName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReports_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 (“Apply”) 类似的本地化字符串。
        /// </summary>
        public static string AutoBinder_Command_Apply {
            get {
                return ResourceManager.GetString("AutoBinder_Command_Apply", resourceCulture);
            }
        }
    }
}
