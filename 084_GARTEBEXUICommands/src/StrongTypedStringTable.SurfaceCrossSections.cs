namespace GARTEBEX.UI.Commands {
    public partial class StrongTypedStringTable {
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_Caption {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um identificador de comando localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_CommandName {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_Invalid3DLine {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_Invalid3DLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_InvalidDuplicatePoint {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_InvalidDuplicatePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_InvalidInterval {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_InvalidInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_InvalidLayer {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_InvalidLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_InvalidLine {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_InvalidLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_InvalidPoint {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_InvalidPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_InvalidSurface {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_InvalidSurface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_InvalidValue {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_InvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_NorSurfaceCrossSection {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_NorSurfaceCrossSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionFiguresCmd_SelectValidData {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionFiguresCmd_SelectValidData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_Caption {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um identificador de comando localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_CommandName {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_CreatedSheetResult {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_CreatedSheetResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_CreatedSheetScale {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_CreatedSheetScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_DefaultSheetNamePrefix {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_DefaultSheetNamePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_Invalid3DLine {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_Invalid3DLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidDuplicatePoint {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidDuplicatePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidInterval {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidLayer {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidLayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidNoFormat {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidNoFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidPoint {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidPointRange {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidPointRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidSheet {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidSurface {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidSurface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidSymbol {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidTextStyle {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidTextStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_InvalidValue {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_InvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_NoLineAdded {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_NoLineAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_NorSurfaceCrossSection {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_NorSurfaceCrossSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_NoValidLine {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_NoValidLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_SurfaceNoTIN {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_SurfaceNoTIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string CreateSurfaceCrossSectionSheetsCmd_TextToBig {
            get {
                return ResourceManager.GetString("CreateSurfaceCrossSectionSheetsCmd_TextToBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string DailyAsBuiltReport_CommandCaption {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_CommandCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um identificador de comando localizado.
        /// </summary>
        public static string DailyAsBuiltReport_CommandName {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma mensagem localizada.
        /// </summary>
        public static string DailyAsBuiltReportUI_AskDeleteItemMessage {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportUI_AskDeleteItemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna um campo de tela localizado.
        /// </summary>
        public static string DailyAsBuiltReportUI_ButtonAdd {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportUI_ButtonAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converte e retorna uma string localizada.
        /// </summary>
        public static string DailyAsBuiltReportUI_ButtonAutoRegistrationFromPointIDs {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportUI_ButtonAutoRegistrationFromPointIDs", resourceCulture);
            }
        }
    }
}
