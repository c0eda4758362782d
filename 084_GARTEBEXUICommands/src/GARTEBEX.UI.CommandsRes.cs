namespace GARTEBEX.UI.Commands {
    public partial class StrongTypedStringTable {
        
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReport_NoSettingSelected.
        /// </summary>
        public static string FinishedPavementReport_NoSettingSelected {
            get {
                return ResourceManager.GetString("FinishedPavementReport_NoSettingSelected", resourceCulture);}
        }
        
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReport_PartitionSizeNotMultiple.
        /// </summary>
        public static string FinishedPavementReport_PartitionSizeNotMultiple {
            get {
                return ResourceManager.GetString("FinishedPavementReport_PartitionSizeNotMultiple", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReport_SelectAlignment.
        /// </summary>
        public static string FinishedPavementReport_SelectAlignment {
            get {
                return ResourceManager.GetString("FinishedPavementReport_SelectAlignment", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReport_SettingsHandlerDescription.
        /// </summary>
        public static string FinishedPavementReport_SettingsHandlerDescription {
            get {
                return ResourceManager.GetString("FinishedPavementReport_SettingsHandlerDescription", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultClassificationNameBaseCourse.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultClassificationNameBaseCourse {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultClassificationNameBaseCourse", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultClassificationNameBaseline.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultClassificationNameBaseline {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultClassificationNameBaseline", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultClassificationNameRoadbed.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultClassificationNameRoadbed {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultClassificationNameRoadbed", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultClassificationNameSubBase.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultClassificationNameSubBase {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultClassificationNameSubBase", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultClassificationNameSurfaceCourse.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultClassificationNameSurfaceCourse {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultClassificationNameSurfaceCourse", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavement.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavement {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavement", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementCement.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementCement {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementCement", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementHeatedStabilization.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementHeatedStabilization {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementHeatedStablizat" +
                        "ion", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementParticle.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementParticle {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementParticle", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavement.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavement {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavement", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementAsphaltInterlayer.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementAsphaltInterlayer {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementAsphaltInterlay" +
                        "er", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementCement.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementCement {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementCement", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementParticale.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementParticale {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementParticale", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlab.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlab {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlab", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabAsphaltInterlayer.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabAsphaltInterlayer {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabAspha" +
                        "ltInterlayer", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabCement.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabCement {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabCemen" +
                        "t", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabParticle.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabParticle {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabParti" +
                        "cle", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementSlab.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementSlab {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementSlab", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavement.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavement {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavement", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementCement.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementCement {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementCement", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementHeatedStabilization.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementHeatedStabilization {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementHeatedStabiliza" +
                        "tion", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementParticle.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementParticle {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementParticle", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameGussAsphaltPavement.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameGussAsphaltPavement {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameGussAsphaltPavement", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNameGussAsphaltPavementHeatedStabilization.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameGussAsphaltPavementHeatedStabilization {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNameGussAsphaltPavementHeatedStabil" +
                        "ization", resourceCulture); 
            }
        }
        /// <summary>
        ///   Recherche la chaîne localisée correspondant à FinishedPavementReportCmdUI_DefaultConstructionNamePermeablePavement.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNamePermeablePavement {
            get {
                return ResourceManager.GetString("FinishedPavementReportCmdUI_DefaultConstructionNamePermeablePavement", resourceCulture); 
            }
        }
    }
}
