/*
 * Builds a materials and site-improvement report for a project and fills an RDLC ReportViewer with
 * it. ShowReport is the entry point. It works out the material source from projectOrLibrary:
 * either the project's own material collections, or an XML material library loaded through
 * MSILibrary. It caches what it needs in fields, then calls six Populate methods, and each one
 * adds a named data source of flat, preformatted string rows. Every Populate method branches on
 * the same source flag; the library branches read node values and compute costs through the
 * Get...Cost helpers. The source choice persists in the "Library" option and is edited through the
 * nested properties class.
 */
namespace Takeoff.Reports {
    using System;
    using System.Xml.XPath;
    using Brimeto.Vce.Data.Construction.Takeoff;
    
    
    /// <summary>
    /// Summary description for MaterialAndSiteImprovementReport.
    /// </summary>
    [Brimeto.Vce.ReportEngine.Report()]
    [System.Runtime.InteropServices.GuidAttribute("153FEAFC-C75D-449E-914C-AC8DB89A124A")]
    public class MaterialAndSiteImprovementReport : Brimeto.Vce.ReportEngine.ReportBase
    {
        /// <summary>
        /// Takeoff settings fetched at the start of ShowReport; in library mode the material
        /// library path is read from them, so they must be fetched before the library is loaded.
        /// </summary>
        private Brimeto.Vce.Gem.TakeoffSettings takeoffSettingsObj;
        /// <summary>
        /// Project material collection fetched on every ShowReport. Project-mode code enumerates it
        /// for earthen and native rows and indexes it by numeric material id for surface layers and
        /// linear items. Library-mode code never reads it.
        /// </summary>
        private Brimeto.Vce.Gem.ConstructionMaterialCollection constructionMaterialCollection;
        /// <summary>
        /// True when the earthwork MaterialDisplayOption is 0. Earthen factors are then converted
        /// and shown as percentages instead of raw three-decimal factors. ShowReport sets it before
        /// PopulateEarthenMaterialsList reads it.
        /// </summary>
        private bool excludeShrinkageSentinel;
        /// <summary>
        /// Selected material source. It starts from the stored "Library" option and changes only
        /// when the properties page saves. Every Populate method and CreateParameterList compare it
        /// with Project; any other value takes the library path.
        /// </summary>
        private ProjectOrLibrary projectOrLibrary;
        /// <summary>
        /// Text for the projectLibraryPath report parameter. It holds the project's associated path
        /// in project mode, or the material library path in library mode, with the library's load
        /// error appended when loading reported one.
        /// </summary>
        private string projectLibraryPath;
        /// <summary>
        /// Library loaded by ShowReport in library mode only. The library branches check it for
        /// null and for an empty ErrorMessage before reading it. The cost helpers read it without a
        /// check, so they must only run after a library-mode load.
        /// </summary>
        private Brimeto.Vce.Data.Construction.Takeoff.MSILibrary _msifile;
        
        /// <summary>
        /// Name and description are set from the same resource string. The source is read once here
        /// from the "Library" option, defaulting to 0 (Project). A stored int other than 0 or 1 is
        /// cast through as is; it matches neither member, so every Populate method takes its
        /// library branch.
        /// </summary>
        public MaterialAndSiteImprovementReport(Brimeto.Vce.Core.Components.Project project) : 
                base(project)
        {
            this.m_Name = AssemblyContext.GetResourceString("Material and Site Improvement Report", true);
            this.m_Description = AssemblyContext.GetResourceString("Material and Site Improvement Report", true);
            projectOrLibrary = ((ProjectOrLibrary)(Brimeto.DiskIO.OptionsManager.GetInt("Library", 0)));
        }
        
        /// <summary>
        /// Constant identifier returned for every instance of this report type.
        /// </summary>
        public override string Key
        {
            get
            {
                return "MATERIALANDSITEIMPROVEMENTREPORT";
            }
        }
        
        /// <summary>
        /// Runs the base initialization first, then sets PlaceOnMenu from the option stored under
        /// the key that FindQualifyKey builds from "PlaceOnMenu", using true when no value is
        /// stored.
        /// </summary>
        public override void InitializeSettings(Brimeto.Vce.Interfaces.Report.IReportDefinition definition)
        {
            base.InitializeSettings(definition);
            base.ReportDefinition.PlaceOnMenu = Brimeto.DiskIO.OptionsManager.GetBool(base.ReportDefinition.FindQualifyKey("PlaceOnMenu"), true);
        }
        
        /// <summary>
        /// Returns a fresh array on each call, listing the Takeoff and SiteImprovementTakeoff
        /// license features for this report.
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                return new Brimeto.Vce.License.Feature[] {
                        Brimeto.Vce.License.Feature.Takeoff,
                        Brimeto.Vce.License.Feature.SiteImprovementTakeoff};
            }
        }
        
        #region Excludable Properties
        /// <summary>
        /// Created on the first GetProperties call and reused afterwards, so the property page
        /// keeps its edited state between calls.
        /// </summary>
        private MaterialAndSiteImprovementReportProperties _properties = null;
        
        /// <summary>
        /// Retrieve the list of properties to be exposed
        /// in the properties manager for this report
        /// </summary>
        /// <returns>A <see cref="Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection"/>
        ///   containing the properties to display</returns>
        public override Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection GetProperties()
        {
            // Lazy creation: the properties object reads projectOrLibrary when it is constructed,
            // so its initial value is the source in effect at the first call.
            if ((_properties == null))
            {
                _properties = new MaterialAndSiteImprovementReportProperties(this);
            }
            return _properties;
        }
        #endregion
        
        /// <summary>
        /// Only RDLC is declared, which matches ShowReport returning early for any context that is
        /// not an RdlcReportRenderingContext.
        /// </summary>
        public override Brimeto.Vce.Interfaces.Report.ReportFormat SupportedReportFormats
        {
            get
            {
                return Brimeto.Vce.Interfaces.Report.ReportFormat.RDLC;
            }
        }
        
        public override bool IsAvailable(bool promptUser, Brimeto.Vce.ReportEngine.IReportDataFilter filter)
        {
            return base.IsAvailable(promptUser, filter);
        }
        
        /// <summary>
        /// Returns true on every call without checking any state.
        /// </summary>
        public bool IsUpToDate()
        {
            return true;
        }
        
        public override void Write(Brimeto.Vce.Interfaces.Report.IReportStream stream, Brimeto.Vce.ReportEngine.IReportRenderingContext context)
        {
        }
        
        public override void ReportRenderingBegin(Brimeto.Vce.ReportEngine.ReportRenderingBeginArgs e)
        {
            base.ReportRenderingBegin(e);
        }
        
        /// <summary>
        /// Rendering entry point, and the order of steps matters here. The takeoff settings must be
        /// fetched before the library path is read from them. The library must be loaded and
        /// excludeShrinkageSentinel set before the Populate calls read them. Parameters are set
        /// last, so projectLibraryPath already carries any load error. Each run adds six data
        /// sources to the viewer's LocalReport, and this method does not clear data sources added
        /// earlier.
        /// </summary>
        public override void ShowReport(Brimeto.Vce.ReportEngine.IReportRenderingContext context)
        {
            Brimeto.Vce.ReportEngine.RdlcReportRenderingContext iRdlc = (context as Brimeto.Vce.ReportEngine.RdlcReportRenderingContext);
            // Nothing is rendered for a non-RDLC context or a report without a project, and the
            // cached fields keep their previous values.
            if (((iRdlc == null) 
                        || (this.Project == null)))
            {
                return;
            }
            // The viewer opens with its document map collapsed.
            iRdlc.ReportViewer.DocumentMapCollapsed = true;
            this.takeoffSettingsObj = Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(((Brimeto.Vce.Core.Components.Project)(this.Project)));
            // Project mode reads the project's own collections, so it only records the project's
            // path for display and loads no library.
            if ((projectOrLibrary == ProjectOrLibrary.Project))
            {
                this.projectLibraryPath = Brimeto.Vce.Core.Server.TheServer.AssociatedPathName(((Brimeto.Vce.Core.Components.Project)(this.Project)));
            }
            else
            {
                this.projectLibraryPath = this.takeoffSettingsObj.MaterialLibraryPath;
                // The library is replaced on each library-mode run. Errors are read from
                // ErrorMessage rather than caught: a non-empty message makes every library branch
                // below produce an empty list.
                _msifile = new Brimeto.Vce.Data.Construction.Takeoff.MSILibrary(this.projectLibraryPath);
                _msifile.LoadLibrary();
                if ((_msifile.ErrorMessage.Length > 0))
                {
                    // The error is appended to the path so the report can show it through the
                    // projectLibraryPath parameter, giving text such as "<path> <error>. Check
                    // your report properties".
                    this.projectLibraryPath = (this.projectLibraryPath + (" " + (_msifile.ErrorMessage + ". Check your report properties")));
                }
            }
            // Fetched in both modes. Project-mode surface and linear rows index it by material id;
            // library-mode code ignores it.
            this.constructionMaterialCollection = Brimeto.Vce.Gem.TakeoffSettings.ProvideConstructionMaterialCollection(((Brimeto.Vce.Core.Components.Project)(this.Project)));
            // The earthwork volume settings are read only to decide how earthen factors are
            // displayed.
            Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.EarthworkVolumes settings = Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.ProvideObject(((Brimeto.Vce.Core.Components.Project)(this.Project))).CreateEarthworkVolumesSettings;
            // An option value of 0 selects percentage display of earthen factors; any other value
            // shows the raw factors.
            excludeShrinkageSentinel = (settings.MaterialDisplayOption == 0);
            // Each call adds one data source whose name must match a dataset in the RDLC
            // definition. The calls are independent of each other, apart from reading the fields
            // set above.
            this.PopulateEarthenMaterialsList(iRdlc.ReportViewer);
            this.PopulateNativeMaterialsList(iRdlc.ReportViewer);
            this.PopulateSurfaceMaterialsList(iRdlc.ReportViewer);
            this.PopulateMiscLinearXSectionList(iRdlc.ReportViewer);
            this.PopulateMiscLinearsList(iRdlc.ReportViewer);
            this.PopulateMiscCountsList(iRdlc.ReportViewer);
            // Parameters are built after the data sources so that the projectLibraryPath value
            // reflects this run.
            System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter> listofParams = this.CreateParameterList();
            iRdlc.ReportViewer.LocalReport.SetParameters(listofParams);
        }
        
        /// <summary>
        /// Adds the "EarthenMaterialSet" data source, with one row per earthen material taken from
        /// the project collection or from the library's earthen node. The list is added even when
        /// it is empty, for example with a null collection or a failed library load, so the dataset
        /// is always present.
        /// </summary>
        private void PopulateEarthenMaterialsList(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            System.Collections.Generic.List<EarthenMaterialItem> earthenMaterialList = new System.Collections.Generic.List<EarthenMaterialItem>();
            if ((this.projectOrLibrary == ProjectOrLibrary.Project))
            {
                if ((this.constructionMaterialCollection != null))
                {
                    foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn iSnapIn in this.constructionMaterialCollection)
                    {
                        // Only EarthenMaterial snap-ins produce rows; other material kinds in the
                        // same collection are reported by other lists.
                        Brimeto.Vce.Data.Construction.Materials.EarthenMaterial earthenMaterial = (iSnapIn as Brimeto.Vce.Data.Construction.Materials.EarthenMaterial);
                        if ((earthenMaterial != null))
                        {
                            EarthenMaterialItem eItem = new EarthenMaterialItem();
                            eItem.UserCategory = earthenMaterial.UserCategory;
                            eItem.Name = earthenMaterial.Name;
                            // Percentage mode: each raw factor goes through the report data
                            // generator's conversion and is printed with a "%" suffix using
                            // default number formatting. Compaction reads the Hauling value and
                            // uses the shrink conversion, as Shrinkage does.
                            if (excludeShrinkageSentinel)
                            {
                                double adjustedShrinkVolFactor = ReportDataGenerator.ConvertShrinkFactor(true, earthenMaterial.Shrinkage);
                                eItem.Shrinkage = string.Format("{0}%", adjustedShrinkVolFactor);
                                double adjustedSwellVolFactor = ReportDataGenerator.ConvertSwellFactor(true, earthenMaterial.Bulkage);
                                eItem.Bulkage = string.Format("{0}%", adjustedSwellVolFactor);
                                double adjustedCompactVolFactor = ReportDataGenerator.ConvertShrinkFactor(true, earthenMaterial.Hauling);
                                eItem.Compaction = string.Format("{0}%", adjustedCompactVolFactor);
                            }
                            else
                            {
                                // Raw mode prints each factor with three decimals, so 0.9 becomes
                                // "0.900" and 1.25 becomes "1.250".
                                eItem.Shrinkage = string.Format("{0:0.000}", earthenMaterial.Shrinkage);
                                eItem.Bulkage = string.Format("{0:0.000}", earthenMaterial.Bulkage);
                                eItem.Compaction = string.Format("{0:0.000}", earthenMaterial.Hauling);
                            }
                            // Color is written as "R,G,B", for example "255,128,0", and stays null
                            // when the material's color is Color.Empty.
                            if (!(earthenMaterial.Color == System.Drawing.Color.Empty))
                            {
                                eItem.Color = string.Format("{0},{1},{2}", earthenMaterial.Color.R, earthenMaterial.Color.G, earthenMaterial.Color.B);
                            }
                            // The volume suffix comes from the project's unit settings for the
                            // material's volume type, and it is reused in the borrow cost text.
                            eItem.ReportedMeasurementUnit = UnitsHelper.GetVolumeSuffix(((Brimeto.Vce.Core.Components.Project)(this.Project)), earthenMaterial.VolType);
                            // Borrow cost pairs the cost with the volume suffix, for example "12.5
                            // / <suffix>", using default number formatting.
                            eItem.BorrowCost = string.Format("{0} / {1}", earthenMaterial.Cost, eItem.ReportedMeasurementUnit);
                            earthenMaterialList.Add(eItem);
                        }
                    }
                }
            }
            else
            {
                if ((_msifile != null))
                {
                    if ((this._msifile.ErrorMessage.Length == 0))
                    {
                        // The library has one earthen node. Its "name" value becomes the category
                        // for every child, and each child is one material.
                        System.Xml.XmlNode earthenNode = this._msifile.FindEarthen();
                        if ((earthenNode != null))
                        {
                            string userCategory = MSILibrary.Get(earthenNode, "name");
                            foreach (System.Xml.XmlNode childNode in earthenNode.ChildNodes)
                            {
                                EarthenMaterialItem eItem = new EarthenMaterialItem();
                                // Each child node is wrapped so its values can be read by name
                                // through the typed getters.
                                Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX libNodeX = new Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX(childNode);
                                double shrinkage = libNodeX.GetDbl("Shrinkage");
                                double bulkage = libNodeX.GetDbl("Bulkage");
                                double compaction = libNodeX.GetDbl("Compaction");
                                eItem.Name = libNodeX.Get("name");
                                eItem.UserCategory = userCategory;
                                // The same percentage-or-raw choice as in the project branch,
                                // applied here to the doubles read from "Shrinkage", "Bulkage" and
                                // "Compaction".
                                if (excludeShrinkageSentinel)
                                {
                                    shrinkage = ReportDataGenerator.ConvertShrinkFactor(true, shrinkage);
                                    eItem.Shrinkage = String.Format("{0}%", shrinkage);
                                    bulkage = ReportDataGenerator.ConvertSwellFactor(true, bulkage);
                                    eItem.Bulkage = String.Format("{0}%", bulkage);
                                    compaction = ReportDataGenerator.ConvertShrinkFactor(true, compaction);
                                    eItem.Compaction = String.Format("{0}%", compaction);
                                }
                                else
                                {
                                    eItem.Shrinkage = string.Format("{0:0.000}", shrinkage);
                                    eItem.Bulkage = string.Format("{0:0.000}", bulkage);
                                    eItem.Compaction = string.Format("{0:0.000}", compaction);
                                }
                                // The color is read under the key MSILibrary supplies, and it is
                                // skipped when the read gives Color.Empty.
                                System.Drawing.Color myColor = libNodeX.GetColor(MSILibrary.GetColorXmlKey());
                                if ((myColor != System.Drawing.Color.Empty))
                                {
                                    eItem.Color = string.Format("{0},{1},{2}", myColor.R, myColor.G, myColor.B);
                                }
                                // "volumeType" must name a VolumeType member. Otherwise Enum.Parse
                                // throws, nothing in this method catches it, and the exception
                                // propagates out of ShowReport.
                                eItem.ReportedMeasurementUnit =
                                        UnitsHelper.GetVolumeSuffix(((Brimeto.Vce.Core.Components.Project)(this.Project)), ((Brimeto.Vce.Interfaces.Units.VolumeType)(Enum.Parse(typeof(Brimeto.Vce.Interfaces.Units.VolumeType), libNodeX.Get("volumeType")))));
                                // The library cost is read as a double and printed with the same
                                // "<cost> / <suffix>" layout as in the project branch.
                                eItem.BorrowCost = string.Format("{0} / {1}", libNodeX.GetDbl("cost"), eItem.ReportedMeasurementUnit);
                                earthenMaterialList.Add(eItem);
                            }
                        }
                    }
                }
            }
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("EarthenMaterialSet", earthenMaterialList));
        }
        
        /// <summary>
        /// Decodes a packed cost-type word into three display strings. categoryName is a resource
        /// string chosen by the material unit. reportUnits is the suffix of the unit type.
        /// userDefinedUnitNameLabel is the given user unit name when the flag bit is set and the
        /// name is non-empty; otherwise it is the suffix of the user unit type. Both project and
        /// library native rows go through this method, so they format alike.
        /// </summary>
        private void ConvertCostFromProjectToLibrary(uint costUnit, string userDefinedUnitName, out string categoryName, out string reportUnits, out string userDefinedUnitNameLabel)
        {
            // The uint is reinterpreted as an int for BitVector32. Only the low 21 bits are read
            // by the sections below.
            System.Collections.Specialized.BitVector32 costBits = new System.Collections.Specialized.BitVector32(((int)(costUnit)));
            // Each section starts right after the previous one: a 255 mask takes 8 bits and 15
            // takes 4. The layout is bits 0-7 unit type, bits 8-11 material unit, bits 12-19 user
            // unit type and bit 20 the user-unit flag. For example, 0x00103205 gives unit type 5,
            // material unit 2, user unit type 3 and flag 1.
            System.Collections.Specialized.BitVector32.Section unitTypeSection = System.Collections.Specialized.BitVector32.CreateSection(255);
            System.Collections.Specialized.BitVector32.Section materialUnitSection = System.Collections.Specialized.BitVector32.CreateSection(15, unitTypeSection);
            System.Collections.Specialized.BitVector32.Section userUnitTypeSection = System.Collections.Specialized.BitVector32.CreateSection(255, materialUnitSection);
            System.Collections.Specialized.BitVector32.Section userUnitFlagSection = System.Collections.Specialized.BitVector32.CreateSection(1, userUnitTypeSection);
            // Only the material unit chooses the branch; the two unit-type fields are then read as
            // the enum of that branch.
            Brimeto.Vce.Interfaces.Construction.MaterialUnit materialunit = ((Brimeto.Vce.Interfaces.Construction.MaterialUnit)(costBits[materialUnitSection]));
            Brimeto.Vce.Core.Components.Project pProject = ((Brimeto.Vce.Core.Components.Project)(this.Project));
            switch (materialunit)
            {
                case Brimeto.Vce.Interfaces.Construction.MaterialUnit.Area:
                    categoryName = AssemblyContext.GetResourceString("Each", true);
                    Brimeto.Vce.Interfaces.Units.AreaType areaType;
                    areaType = ((Brimeto.Vce.Interfaces.Units.AreaType)(costBits[unitTypeSection]));
                    // A zero unit type falls back to Square so that a suffix is always produced.
                    // The same default applies to the user unit type below.
                    if ((areaType == 0))
                    {
                        areaType = Brimeto.Vce.Interfaces.Units.AreaType.Square;
                    }
                    reportUnits = UnitsHelper.GetAreaSuffix(pProject, areaType);
                    // The user unit type is used for the label only when no user-defined name
                    // applies.
                    areaType = ((Brimeto.Vce.Interfaces.Units.AreaType)(costBits[userUnitTypeSection]));
                    // Both the flag bit and a non-empty name are required. With flag 1 and an
                    // empty name, the label falls back to the user unit type's suffix.
                    // userDefinedUnitName must not be null because its Length is read.
                    if (((costBits[userUnitFlagSection] == 1) 
                                && (userDefinedUnitName.Length > 0)))
                    {
                        userDefinedUnitNameLabel = userDefinedUnitName;
                    }
                    else
                    {
                        if ((areaType == 0))
                        {
                            areaType = Brimeto.Vce.Interfaces.Units.AreaType.Square;
                        }
                        userDefinedUnitNameLabel = UnitsHelper.GetAreaSuffix(pProject, areaType);
                    }
                    break;
                case Brimeto.Vce.Interfaces.Construction.MaterialUnit.Linear:
                    categoryName = AssemblyContext.GetResourceString("LinearFoot", true);
                    Brimeto.Vce.Interfaces.Units.LinearType linearType;
                    linearType = ((Brimeto.Vce.Interfaces.Units.LinearType)(costBits[unitTypeSection]));
                    // LinearType.None falls back to Horizontal, both for the report units and for
                    // the fallback label.
                    if ((linearType == Brimeto.Vce.Interfaces.Units.LinearType.None))
                    {
                        linearType = Brimeto.Vce.Interfaces.Units.LinearType.Horizontal;
                    }
                    reportUnits = UnitsHelper.GetLinearSuffix(pProject, linearType);
                    linearType = ((Brimeto.Vce.Interfaces.Units.LinearType)(costBits[userUnitTypeSection]));
                    if (((costBits[userUnitFlagSection] == 1) 
                                && (userDefinedUnitName.Length > 0)))
                    {
                        userDefinedUnitNameLabel = userDefinedUnitName;
                    }
                    else
                    {
                        if ((linearType == Brimeto.Vce.Interfaces.Units.LinearType.None))
                        {
                            linearType = Brimeto.Vce.Interfaces.Units.LinearType.Horizontal;
                        }
                        userDefinedUnitNameLabel = UnitsHelper.GetLinearSuffix(pProject, linearType);
                    }
                    break;
                case Brimeto.Vce.Interfaces.Construction.MaterialUnit.Volume:
                    categoryName = AssemblyContext.GetResourceString("Cubic", true);
                    Brimeto.Vce.Interfaces.Units.VolumeType volumeType;
                    volumeType = ((Brimeto.Vce.Interfaces.Units.VolumeType)(costBits[unitTypeSection]));
                    // VolumeType.None falls back to Cubic, both for the report units and for the
                    // fallback label.
                    if ((volumeType == Brimeto.Vce.Interfaces.Units.VolumeType.None))
                    {
                        volumeType = Brimeto.Vce.Interfaces.Units.VolumeType.Cubic;
                    }
                    reportUnits = UnitsHelper.GetVolumeSuffix(pProject, volumeType);
                    volumeType = ((Brimeto.Vce.Interfaces.Units.VolumeType)(costBits[userUnitTypeSection]));
                    if (((costBits[userUnitFlagSection] == 1) 
                                && (userDefinedUnitName.Length > 0)))
                    {
                        userDefinedUnitNameLabel = userDefinedUnitName;
                    }
                    else
                    {
                        if ((volumeType == Brimeto.Vce.Interfaces.Units.VolumeType.None))
                        {
                            volumeType = Brimeto.Vce.Interfaces.Units.VolumeType.Cubic;
                        }
                        userDefinedUnitNameLabel = UnitsHelper.GetVolumeSuffix(pProject, volumeType);
                    }
                    break;
                // Any other material unit yields three empty strings, so the caller's rows show
                // blank units and a cost with nothing after the slash.
                default:
                    categoryName = "";
                    reportUnits = "";
                    userDefinedUnitNameLabel = "";
                    break;
            }
        }
        
        /// <summary>
        /// Adds "NativeMaterialSet", with one row per MiscMaterial in project mode, or per material
        /// in every non-earthen native library category. In both modes the units come from
        /// ConvertCostFromProjectToLibrary.
        /// </summary>
        private void PopulateNativeMaterialsList(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            System.Collections.Generic.List<NativeMaterialItem> nativeMaterialList = new System.Collections.Generic.List<NativeMaterialItem>();
            if ((this.projectOrLibrary == ProjectOrLibrary.Project))
            {
                if ((constructionMaterialCollection != null))
                {
                    foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn iSnapIn in constructionMaterialCollection)
                    {
                        // Only MiscMaterial snap-ins produce native rows.
                        Brimeto.Vce.Data.Construction.Materials.MiscMaterial nativeMaterial = (iSnapIn as Brimeto.Vce.Data.Construction.Materials.MiscMaterial);
                        if ((nativeMaterial != null))
                        {
                            NativeMaterialItem nItem = new NativeMaterialItem();
                            nItem.UserCategory = nativeMaterial.UserCategory;
                            nItem.Name = nativeMaterial.Name;
                            if ((nativeMaterial.Color != System.Drawing.Color.Empty))
                            {
                                nItem.Color = string.Format("{0},{1},{2}", nativeMaterial.Color.R, nativeMaterial.Color.G, nativeMaterial.Color.B);
                            }
                            string categoryName;
                            string reportUnits;
                            string userDefinedUnitName;
                            // The material's packed CostType and user unit name drive the
                            // decoding. The category becomes the measurement basis, the report
                            // units head the conversion text, and the label follows the cost.
                            ConvertCostFromProjectToLibrary(nativeMaterial.CostType, nativeMaterial.UserUnitName, out categoryName, out reportUnits, out userDefinedUnitName);
                            nItem.MeasurementBasis = categoryName;
                            nItem.ReportedMeasurementUnit = reportUnits;
                            nItem.SupplementalMeasurementUnit = nativeMaterial.UserUnitName;
                            // With no user unit name, the conversion column shows "-". Otherwise
                            // it reads like "<units> = 2.5 bag" for a factor of 2.5 and a user
                            // unit "bag".
                            if ((nativeMaterial.UserUnitName.Length == 0))
                            {
                                nItem.SupplementalConversionFactor = "-";
                            }
                            else
                            {
                                nItem.SupplementalConversionFactor = string.Format("{0} = {1} {2}", reportUnits, nativeMaterial.UnitConversionFactor, nativeMaterial.UserUnitName);
                            }
                            // Procurement cost is printed as "<cost> / <label>", where the label
                            // is either the user unit name or the suffix of the packed user unit
                            // type.
                            nItem.ProcurementUnitCost = string.Format("{0} / {1}", nativeMaterial.Cost, userDefinedUnitName);
                            nativeMaterialList.Add(nItem);
                        }
                    }
                }
            }
            else
            {
                if ((_msifile != null))
                {
                    if ((this._msifile.ErrorMessage.Length == 0))
                    {
                        // Under the native node, each child is a category and each grandchild is a
                        // material.
                        System.Xml.XmlNode nativeNode = this._msifile.FindType(MSIType.Native);
                        if ((nativeNode != null))
                        {
                            foreach (System.Xml.XmlNode childNode in nativeNode.ChildNodes)
                            {
                                string userCategory = MSILibrary.Get(childNode, "name");
                                // Categories the library reports as earthen are skipped because
                                // the earthen list already covers them.
                                if (!(this._msifile.IsEarthen(userCategory)))
                                {
                                    foreach (System.Xml.XmlNode grandChildNode in childNode.ChildNodes)
                                    {
                                        NativeMaterialItem itemN = new NativeMaterialItem();
                                        Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX libNodeXN = new Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX(grandChildNode);
                                        itemN.Name = libNodeXN.Get("name");
                                        System.Drawing.Color colorN = libNodeXN.GetColor(MSILibrary.GetColorXmlKey());
                                        if ((colorN != System.Drawing.Color.Empty))
                                        {
                                            itemN.Color = string.Format("{0},{1},{2}", colorN.R, colorN.G, colorN.B);
                                        }
                                        itemN.UserCategory = userCategory;
                                        // The user unit name and the packed cost type are read
                                        // from the node, so library rows decode units exactly as
                                        // project rows do.
                                        string userDefinedUnitName = libNodeXN.Get("userUnit");
                                        uint costTypeN = libNodeXN.GetUint("costType");
                                        string category;
                                        string userDefinedUnit, unit;
                                        // The outputs arrive in the same order as in the project
                                        // branch: userDefinedUnit receives the report units and
                                        // unit receives the label used after the cost.
                                        ConvertCostFromProjectToLibrary(costTypeN, userDefinedUnitName, out category, out userDefinedUnit, out unit);
                                        itemN.MeasurementBasis = category;
                                        itemN.ReportedMeasurementUnit = userDefinedUnit;
                                        itemN.SupplementalMeasurementUnit = userDefinedUnitName;
                                        if ((userDefinedUnitName.Length == 0))
                                            itemN.SupplementalConversionFactor = "-";
                                        else
                                        {
                                            // The conversion factor is read only when a user unit
                                            // name exists.
                                            double convFactor = libNodeXN.GetDbl("userUnitConvFactor");
                                            itemN.SupplementalConversionFactor = string.Format("{0} = {1} {2}", itemN.ReportedMeasurementUnit, convFactor, userDefinedUnitName);
                                        }
                                        double costFactor = libNodeXN.GetDbl("cost");

                                        itemN.ProcurementUnitCost = string.Format("{0} / {1}", costFactor, unit);
                                        nativeMaterialList.Add(itemN);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("NativeMaterialSet", nativeMaterialList));
        }
        
        /// <summary>
        /// Sums, over the layer nodes under a library surface node, each layer material's cost per
        /// one areaType unit, rounding each term to two decimals before adding it. Layers whose
        /// material is not found in the library are skipped. Layers priced neither by area nor by
        /// volume add nothing. A surface with no priced layers therefore returns 0.
        /// </summary>
        double GetLayerMaterialsUnitCost(System.Xml.XmlNode surfaceNode, Brimeto.Vce.Interfaces.Units.AreaType areaType)
        {
            double unitCost = 0.0;
            // The project's area and volume unit objects do the unit conversions for every layer.
            Brimeto.Vce.Units.Area areaUnits = ((Brimeto.Vce.Units.Area)(base.Project.Units.Area));
            Brimeto.Vce.Units.Volume volumeUnits = ((Brimeto.Vce.Units.Volume)(base.Project.Units.Volume));
            foreach (System.Xml.XmlNode layerNode in surfaceNode.ChildNodes)
            {
                Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX libNodeX = new Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX(layerNode);
                string materialCategory = libNodeX.Get("materialCategory");
                string materialName = libNodeX.Get("materialName");
                double cost = 0.0;
                // The lookup uses the layer's "materialCategory" and "materialName" values and
                // needs the library to be loaded.
                Brimeto.Vce.Data.Construction.Materials.MaterialCost materialCost = this.GetUnitCostFromConstructionMaterialCollection(materialCategory, materialName);
                if ((materialCost == null))
                {
                    continue;
                }
                cost = materialCost.MaterialCostValue;
                // Thickness is used only for volume-priced materials.
                double thickness = libNodeX.GetDbl("thickness");
                // Area-priced: ratio is how many areaType units one cost area unit holds, so cost
                // / ratio is the cost per areaType unit. For a cost of 9 where one cost unit
                // equals 9 areaType units, the term is 1.00. If either area type is not found,
                // ratio stays 1 and the cost is used unchanged.
                if ((materialCost.MaterialUnit == Brimeto.Vce.Interfaces.Construction.MaterialUnit.Area))
                {
                    double ratio = 1.0;
                    if (((areaUnits.Find(materialCost.CostAreaType) != null) 
                                && (areaUnits.Find(areaType) != null)))
                    {
                        ratio = areaUnits.Convert(materialCost.CostAreaType, 1.0, areaType);
                    }
                    unitCost += System.Math.Round((cost / ratio), 2);
                }
                else if ((materialCost.MaterialUnit == Brimeto.Vce.Interfaces.Construction.MaterialUnit.Volume))
                {
                    double ratio = 1.0;
                    if ((volumeUnits.Find(materialCost.CostVolumeType) != null))
                    {
                        ratio = volumeUnits.Convert(materialCost.CostVolumeType, 1.0, Brimeto.Vce.Interfaces.Units.VolumeType.Cubic);
                    }
                    double areaCost = ((cost / ratio) * thickness);
                    // ratio is reset so that an unknown areaType leaves the per-Square cost
                    // unchanged.
                    ratio = 1.0;
                    if ((areaUnits.Find(areaType) != null))
                    {
                        ratio = areaUnits.Convert(Brimeto.Vce.Interfaces.Units.AreaType.Square, 1.0, areaType);
                    }
                    unitCost += System.Math.Round((areaCost / ratio), 2);
                }
            }
            return unitCost;
        }
        
        /// <summary>
        /// Looks the material up in the loaded library, not in constructionMaterialCollection. It
        /// finds the node by category and name and wraps it in a MaterialCost for the project, or
        /// returns null when no node matches. It requires _msifile to be set, which holds only in
        /// library mode, and only library-mode code calls it.
        /// </summary>
        Brimeto.Vce.Data.Construction.Materials.MaterialCost GetUnitCostFromConstructionMaterialCollection(string userCategory, string materialName)
        {
            System.Xml.XmlNode materialNode = ((System.Xml.XmlNode)(_msifile.FindMaterialNode(userCategory, materialName)));
            if ((materialNode == null))
            {
                return null;
            }
            return new Brimeto.Vce.Data.Construction.Materials.MaterialCost(((Brimeto.Vce.Core.Components.Project)(this.Project)), materialNode);
        }
        
        /// <summary>
        /// Material cost for a library linear item with a cross-section area. A missing material
        /// gives 0. Only volume-priced materials are scaled: GetAreaVolume maps the linear type to
        /// an area type and sets gCostVolumeType, the item's area is converted to that area type,
        /// and the cost becomes the area times the cost per gCostVolumeType unit. For an area of 2,
        /// a cost of 10 and a ratio of 1, the result is 20. Materials priced any other way return
        /// their raw cost.
        /// </summary>
        double GetSwatchDamageCost(string _userCategory, string _materialName, double swatchAndDamageArea, Brimeto.Vce.Interfaces.Units.LinearType _swatchAndDamageLinearType, Brimeto.Vce.Interfaces.Units.AreaType _swatchAndDamageAreaType)
        {
            double cost = 0.0;
            double ratio = 0.0;
            double area = 0.0;
            Brimeto.Vce.Data.Construction.Materials.MaterialCost gMaterialCost = this.GetUnitCostFromConstructionMaterialCollection(_userCategory, _materialName);
            if ((gMaterialCost == null))
            {
                return cost;
            }
            cost = gMaterialCost.MaterialCostValue;
            if ((gMaterialCost.MaterialUnit == Brimeto.Vce.Interfaces.Construction.MaterialUnit.Volume))
            {
                try
                {
                    Brimeto.Vce.Interfaces.Units.VolumeType gCostVolumeType = Brimeto.Vce.Interfaces.Units.VolumeType.None;
                    // gCostVolumeType starts as None and is set through the ref argument to the
                    // volume type that pairs with the returned area type.
                    Brimeto.Vce.Interfaces.Units.AreaType areaTypeUnits = Brimeto.Vce.Data.Construction.Materials.MaterialCost.GetAreaVolume(_swatchAndDamageLinearType, ref gCostVolumeType);
                    area = ((Brimeto.Vce.Units.Area)(base.Project.Units.Area)).Convert(_swatchAndDamageAreaType, swatchAndDamageArea, areaTypeUnits);
                    ratio = ((Brimeto.Vce.Units.Volume)(base.Project.Units.Volume)).Convert(gMaterialCost.CostVolumeType, 1.0, gCostVolumeType);
                    // A zero ratio leaves the raw material cost in place instead of dividing by
                    // zero.
                    if ((System.Math.Abs(ratio) > 0))
                    {
                        cost = (area * (cost / ratio));
                    }
                }
                catch (System.Exception )
                {
                    cost = 0.0;
                }
            }
            return cost;
        }
        
        /// <summary>
        /// Adds "SurfaceMaterialSet", with two kinds of row per surface. First comes a header row
        /// with IsMaterial false and MaterialLayerIndex 0, carrying the prices. Then comes one row
        /// per layer with IsMaterial true and index 1, 2, and so on, carrying the layer name,
        /// material and thickness. Layer rows repeat the surface name and category, and the list
        /// keeps header-then-layers order.
        /// </summary>
        private void PopulateSurfaceMaterialsList(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            System.Collections.Generic.List<SurfaceMaterialItem> surfaceMaterialList = new System.Collections.Generic.List<SurfaceMaterialItem>();
            Brimeto.Vce.Core.Components.Project pProject = ((Brimeto.Vce.Core.Components.Project)(this.Project));
            if ((this.projectOrLibrary == ProjectOrLibrary.Project))
            {
                // In project mode, surfaces are the MiscArea items of the site-improvement
                // collection. Their material cost and bid price come from SiteImprovementCost, and
                // the installation price is the item's own cost.
                Brimeto.Vce.Gem.SiteImprovementMaterialCollection sConstructionMaterialCollection = Brimeto.Vce.Gem.TakeoffSettings.ProvideSiteImprovementMaterialCollection(pProject);
                foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn iSnapIn in sConstructionMaterialCollection)
                {
                    Brimeto.Vce.Data.Construction.Materials.MiscArea miscMaterial = (iSnapIn as Brimeto.Vce.Data.Construction.Materials.MiscArea);
                    if ((miscMaterial != null))
                    {
                        SurfaceMaterialItem surfMaterialItem = new SurfaceMaterialItem();
                        surfMaterialItem.UserCategory = miscMaterial.UserCategory;
                        surfMaterialItem.Name = miscMaterial.Name;
                        Brimeto.Vce.UI.ConstructionReports.SiteImprovementCost surface = new Brimeto.Vce.UI.ConstructionReports.SiteImprovementCost(pProject, miscMaterial);
                        surfMaterialItem.MeasurementUnit = UnitsHelper.GetAreaSuffix(pProject, miscMaterial.AreaType);
                        surfMaterialItem.MaterialUnitCost = string.Format("{0} / {1}", surface.Cost, surfMaterialItem.MeasurementUnit);
                        surfMaterialItem.InstallationPrice = string.Format("{0} / {1}", miscMaterial.Cost, surfMaterialItem.MeasurementUnit);
                        surfMaterialItem.BidUnitPrice = string.Format("{0} / {1}", surface.BidPrice, surfMaterialItem.MeasurementUnit);
                        surfMaterialItem.MaterialLayerIndex = 0;
                        surfMaterialItem.IsMaterial = false;
                        surfaceMaterialList.Add(surfMaterialItem);
                        // Layers are emitted in array order, each one after its surface's header
                        // row.
                        Brimeto.Vce.Data.Construction.Materials.MiscAreaMaterialLayer[] layers = miscMaterial.MaterialLayers;
                        int materialLayerIndex = 1;
                        for (int layerIndx = 0; (layerIndx < layers.Length); layerIndx = (layerIndx + 1))
                        {
                            Brimeto.Vce.Data.Construction.Materials.MiscAreaMaterialLayer myLayer = layers[layerIndx];
                            surfMaterialItem = new SurfaceMaterialItem();
                            surfMaterialItem.Name = miscMaterial.Name;
                            surfMaterialItem.UserCategory = miscMaterial.UserCategory;
                            surfMaterialItem.IsMaterial = true;
                            // A material id of 0 means the layer has no material and gets an empty
                            // name. Any other id indexes constructionMaterialCollection.
                            if ((myLayer.Material != (uint)(0)))
                            {
                                Brimeto.Vce.Data.Construction.Materials.MaterialBase materialObj = (this.constructionMaterialCollection[myLayer.Material] as Brimeto.Vce.Data.Construction.Materials.MaterialBase);
                                surfMaterialItem.MaterialName = MapLayers.GetMaterialName(materialObj);
                            }
                            else
                            {
                                surfMaterialItem.MaterialName = "";
                            }
                            // The counter restarts at 1 for each surface, so the indices number
                            // layers within one surface.
                            surfMaterialItem.MaterialLayerIndex = materialLayerIndex++;
                            surfMaterialItem.MaterialLayerName = myLayer.Name;
                            // Thickness text is produced by the shared thickness formatter from
                            // the layer depth.
                            surfMaterialItem.MaterialThickness = QuantityBase.GetThicknessString(pProject, myLayer.Depth, true);
                            surfaceMaterialList.Add(surfMaterialItem);
                        }
                    }
                }
            }
            else
            {
                if ((this._msifile != null))
                {
                    if ((this._msifile.ErrorMessage.Length == 0))
                    {
                        // The site-improvement node is walked by this method and by the two linear
                        // lists and the count list. Each one keeps only its own node kind.
                        System.Xml.XmlNode myXMLNodeA = this._msifile.FindType(MSIType.SiteImprovement);
                        if ((myXMLNodeA != null))
                        {
                            foreach (System.Xml.XmlNode childNode in myXMLNodeA.ChildNodes)
                            {
                                string userCategory = MSILibrary.Get(childNode, "name");
                                foreach (System.Xml.XmlNode grandChildNode in childNode.ChildNodes)
                                {
                                    // Only Area nodes become surfaces here.
                                    if ((grandChildNode.Name == MSILibrary.GetDataTypeName(MSIDataType.Area)))
                                    {
                                        SurfaceMaterialItem surfMaterialItem = new SurfaceMaterialItem();
                                        Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX libNodeX = new Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX(grandChildNode);
                                        // "areaUnit" must name an AreaType member, or Enum.Parse
                                        // throws out of ShowReport.
                                        Brimeto.Vce.Interfaces.Units.AreaType areaUnit = ((Brimeto.Vce.Interfaces.Units.AreaType)(Enum.Parse(typeof(Brimeto.Vce.Interfaces.Units.AreaType), libNodeX.Get("areaUnit"))));
                                        // The material cost is derived from the layers, and the
                                        // bid price is that cost plus the node's own installation
                                        // cost; for example, 3.25 + 4 gives 7.25.
                                        double surfaceMaterialUnitCost = this.GetLayerMaterialsUnitCost(grandChildNode, areaUnit);
                                        double installationPrice = libNodeX.GetDbl("cost");
                                        double totalBidPrice = surfaceMaterialUnitCost + installationPrice;
                                        surfMaterialItem.Name = libNodeX.Get("name");
                                        surfMaterialItem.UserCategory = userCategory;
                                        surfMaterialItem.MeasurementUnit = UnitsHelper.GetAreaSuffix(pProject, areaUnit);
                                        surfMaterialItem.MaterialUnitCost = string.Format("{0} / {1}", surfaceMaterialUnitCost, surfMaterialItem.MeasurementUnit);
                                        surfMaterialItem.InstallationPrice = string.Format("{0} / {1}", installationPrice, surfMaterialItem.MeasurementUnit);
                                        surfMaterialItem.BidUnitPrice = string.Format("{0} / {1}", totalBidPrice, surfMaterialItem.MeasurementUnit);
                                        surfMaterialItem.MaterialLayerIndex = 0;
                                        surfMaterialItem.IsMaterial = false;
                                        surfaceMaterialList.Add(surfMaterialItem);
                                        int materialLayerIndex = 1;
                                        // Each child of an area node is a layer.
                                        foreach (System.Xml.XmlNode greatGrandChildNode in grandChildNode.ChildNodes)
                                        {
                                            SurfaceMaterialItem lItem = new SurfaceMaterialItem();
                                            Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX libNodeXL = new Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX(greatGrandChildNode);
                                            lItem.Name = surfMaterialItem.Name;
                                            lItem.UserCategory = userCategory;
                                            lItem.IsMaterial = true;
                                            // The layer material is shown as "category/name" with
                                            // no spaces, unlike the " / " used by the linear
                                            // lists.
                                            lItem.MaterialName = libNodeXL.Get("materialCategory") + "/" + libNodeXL.Get("materialName");
                                            lItem.MaterialLayerIndex = materialLayerIndex++;
                                            lItem.MaterialLayerName = libNodeXL.Get("name");
                                            lItem.MaterialThickness = QuantityBase.GetThicknessString(pProject, libNodeXL.GetDbl("thickness"), true);
                                            surfaceMaterialList.Add(lItem);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("SurfaceMaterialSet", surfaceMaterialList));
        }
        
        /// <summary>
        /// Adds "MiscLinearWithCrossSectionAreaMaterialSet", with one row per linear item that also
        /// has a cross-section area, priced per linear unit.
        /// </summary>
        private void PopulateMiscLinearXSectionList(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            System.Collections.Generic.List<MiscLinearXSectionItem> linearList = new System.Collections.Generic.List<MiscLinearXSectionItem>();
            Brimeto.Vce.Core.Components.Project pProject = ((Brimeto.Vce.Core.Components.Project)(this.Project));
            if ((this.projectOrLibrary == ProjectOrLibrary.Project))
            {
                Brimeto.Vce.Gem.SiteImprovementMaterialCollection sConstructionMaterialCollection =
                        Brimeto.Vce.Gem.TakeoffSettings.ProvideSiteImprovementMaterialCollection(pProject);
                foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn iSnapIn in sConstructionMaterialCollection)
                {
                    // Only MiscLinearWithCrossSectionArea snap-ins produce rows here.
                    Brimeto.Vce.Data.Construction.Materials.MiscLinearWithCrossSectionArea miscMaterial =
                            (iSnapIn as Brimeto.Vce.Data.Construction.Materials.MiscLinearWithCrossSectionArea);
                    if ((miscMaterial != null))
                    {
                        MiscLinearXSectionItem surfMaterialItem = new MiscLinearXSectionItem();
                        surfMaterialItem.UserCategory = miscMaterial.UserCategory;
                        surfMaterialItem.Name = miscMaterial.Name;
                        Brimeto.Vce.UI.ConstructionReports.SiteImprovementCost surface =
                                new Brimeto.Vce.UI.ConstructionReports.SiteImprovementCost(pProject, miscMaterial);
                        surfMaterialItem.MeasurementUnit =
                                UnitsHelper.GetLinearSuffix(pProject, miscMaterial.LinearType);
                        surfMaterialItem.MaterialUnitCost = string.Format("{0} / {1}", surface.Cost, surfMaterialItem.MeasurementUnit);
                        surfMaterialItem.InstallationPrice = string.Format("{0} / {1}", miscMaterial.Cost, surfMaterialItem.MeasurementUnit);
                        surfMaterialItem.BidUnitPrice = string.Format("{0} / {1}", surface.BidPrice, surfMaterialItem.MeasurementUnit);
                        Brimeto.Vce.Data.Construction.Materials.MaterialBase materialObj = null;
                        // A material id of 0, or a null material collection, leaves materialObj
                        // null before it is passed to GetMaterialName.
                        if (((0 != miscMaterial.Material) 
                                    && (constructionMaterialCollection != null)))
                        {
                            materialObj = (this.constructionMaterialCollection[miscMaterial.Material] as Brimeto.Vce.Data.Construction.Materials.MaterialBase);
                        }
                        string areaUnit = UnitsHelper.GetAreaSuffix(pProject, miscMaterial.AreaType);
                        surfMaterialItem.Material = MapLayers.GetMaterialName(materialObj);
                        // Cross-section text is the stored value followed by the area suffix, for
                        // example "1.5 <suffix>".
                        surfMaterialItem.CrossSectionalArea =
                                string.Format("{0} {1}", miscMaterial.CrossSectionArea, areaUnit);
                        linearList.Add(surfMaterialItem);
                    }
                }
            }
            else
            {
                if ((this._msifile != null))
                {
                    if ((this._msifile.ErrorMessage.Length == 0))
                    {
                        System.Xml.XmlNode myXMLNodeA = this._msifile.FindType(MSIType.SiteImprovement);
                        if ((myXMLNodeA != null))
                        {
                            foreach (System.Xml.XmlNode childNode in myXMLNodeA.ChildNodes)
                            {
                                string userCategory = MSILibrary.Get(childNode, "name");
                                foreach (System.Xml.XmlNode grandChildNode in childNode.ChildNodes)
                                {
                                    // Only Linear_X nodes are read here.
                                    if ((grandChildNode.Name == MSILibrary.GetDataTypeName(MSIDataType.Linear_X)))
                                    {
                                        MiscLinearXSectionItem surfMaterialItem = new MiscLinearXSectionItem();
                                        Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX libNodeX = new Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX(grandChildNode);
                                        string materialCategory = libNodeX.Get("materialCategory");
                                        string materialName = libNodeX.Get("materialName");
                                        // Both unit values must name enum members, or Enum.Parse
                                        // throws out of ShowReport.
                                        Brimeto.Vce.Interfaces.Units.LinearType linearVolumeUnit = ((Brimeto.Vce.Interfaces.Units.LinearType)(Enum.Parse(typeof(Brimeto.Vce.Interfaces.Units.LinearType), libNodeX.Get("linearVolumeUnit"))));
                                        Brimeto.Vce.Interfaces.Units.AreaType areaUnit = ((Brimeto.Vce.Interfaces.Units.AreaType)(Enum.Parse(typeof(Brimeto.Vce.Interfaces.Units.AreaType), libNodeX.Get("areaUnit"))));
                                        double swatchDamageArea = libNodeX.GetDbl("area");
                                        // The material cost comes from GetSwatchDamageCost using
                                        // the node's area and units. The bid price adds the node's
                                        // own cost, so 20 + 5 gives 25.
                                        double materialCost = GetSwatchDamageCost(materialCategory, materialName, swatchDamageArea, linearVolumeUnit, areaUnit);
                                        double surfaceMaterialUnitCost = libNodeX.GetDbl("cost");
                                        double totalBidPrice = materialCost + surfaceMaterialUnitCost;
                                        surfMaterialItem.Name = libNodeX.Get("name");
                                        surfMaterialItem.UserCategory = userCategory;
                                        surfMaterialItem.Material = materialCategory + " / " + materialName;
                                        string areaUnitLabel = UnitsHelper.GetAreaSuffix(pProject, areaUnit);
                                        surfMaterialItem.CrossSectionalArea = string.Format("{0} {1}", swatchDamageArea, areaUnitLabel);
                                        surfMaterialItem.MeasurementUnit = UnitsHelper.GetLinearSuffix(pProject, linearVolumeUnit);
                                        surfMaterialItem.MaterialUnitCost = string.Format("{0} / {1}", materialCost, surfMaterialItem.MeasurementUnit);
                                        surfMaterialItem.InstallationPrice = string.Format("{0} / {1}", surfaceMaterialUnitCost, surfMaterialItem.MeasurementUnit);
                                        surfMaterialItem.BidUnitPrice = string.Format("{0} / {1}", totalBidPrice, surfMaterialItem.MeasurementUnit);
                                        linearList.Add(surfMaterialItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("MiscLinearWithCrossSectionAreaMaterialSet", linearList));
        }
        
        /// <summary>
        /// Cost of a library material per one _linearType unit. A missing material gives 0, and
        /// materials not priced by length return their raw cost. For a length-priced material,
        /// length is how many _linearType units one cost unit holds, so a cost of 12 with one cost
        /// unit equal to 3 target units gives 4. A zero length keeps the raw cost, and any
        /// conversion error gives 0.
        /// </summary>
        double GetMiscLinearMaterialSwatchCost(string _userCategory, string _materialName, Brimeto.Vce.Interfaces.Units.LinearType _linearType)
        {
            double materialSwatchCost = 0.0;
            Brimeto.Vce.Data.Construction.Materials.MaterialCost materialCost = this.GetUnitCostFromConstructionMaterialCollection(_userCategory, _materialName);
            if ((materialCost == null))
            {
                return materialSwatchCost;
            }
            materialSwatchCost = materialCost.MaterialCostValue;
            if ((materialCost.MaterialUnit == Brimeto.Vce.Interfaces.Construction.MaterialUnit.Linear))
            {
                try
                {
                    double length = ((Brimeto.Vce.Units.Linear)(base.Project.Units.Linear)).Convert(materialCost.CostLinearType, 1.0, _linearType);
                    if ((System.Math.Abs(length) > 0))
                    {
                        materialSwatchCost = (materialSwatchCost / length);
                    }
                }
                catch (System.Exception )
                {
                    materialSwatchCost = 0.0;
                }
            }
            return materialSwatchCost;
        }
        
        /// <summary>
        /// Adds "MiscLinearMaterialSet", with one row per plain linear item. Unlike the other
        /// lists, a null site-improvement collection in project mode returns before the data source
        /// is added, so no dataset of that name is registered in that case.
        /// </summary>
        private void PopulateMiscLinearsList(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            System.Collections.Generic.List<MiscLinearItem> linearList = new System.Collections.Generic.List<MiscLinearItem>();
            Brimeto.Vce.Core.Components.Project pProject = ((Brimeto.Vce.Core.Components.Project)(this.Project));
            if ((this.projectOrLibrary == ProjectOrLibrary.Project))
            {
                Brimeto.Vce.Gem.SiteImprovementMaterialCollection sConstructionMaterialCollection = Brimeto.Vce.Gem.TakeoffSettings.ProvideSiteImprovementMaterialCollection(pProject);
                if ((sConstructionMaterialCollection == null))
                {
                    return;
                }
                foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn iSnapIn in sConstructionMaterialCollection)
                {
                    // Only MiscLinear snap-ins produce rows here.
                    Brimeto.Vce.Data.Construction.Materials.MiscLinear miscMaterial = (iSnapIn as Brimeto.Vce.Data.Construction.Materials.MiscLinear);
                    if ((miscMaterial != null))
                    {
                        MiscLinearItem surfMaterialItem = new MiscLinearItem();
                        surfMaterialItem.UserCategory = miscMaterial.UserCategory;
                        surfMaterialItem.Name = miscMaterial.Name;
                        Brimeto.Vce.UI.ConstructionReports.SiteImprovementCost surface = new Brimeto.Vce.UI.ConstructionReports.SiteImprovementCost(pProject, miscMaterial);
                        surfMaterialItem.MeasurementUnit = UnitsHelper.GetLinearSuffix(pProject, miscMaterial.LinearType);
                        surfMaterialItem.MaterialUnitCost = string.Format("{0} / {1}", surface.Cost, surfMaterialItem.MeasurementUnit);
                        surfMaterialItem.InstallationPrice = string.Format("{0} / {1}", miscMaterial.Cost, surfMaterialItem.MeasurementUnit);
                        surfMaterialItem.BidUnitPrice = string.Format("{0} / {1}", surface.BidPrice, surfMaterialItem.MeasurementUnit);
                        Brimeto.Vce.Data.Construction.Materials.MaterialBase materialObj = null;
                        // Material stays null when the id is 0 or the material collection is null.
                        if ((0 != miscMaterial.Material))
                        {
                            if ((constructionMaterialCollection != null))
                            {
                                materialObj = (this.constructionMaterialCollection[miscMaterial.Material] as Brimeto.Vce.Data.Construction.Materials.MaterialBase);
                                surfMaterialItem.Material = MapLayers.GetMaterialName(materialObj);
                            }
                        }
                        linearList.Add(surfMaterialItem);
                    }
                }
            }
            else
            {
                if ((this._msifile != null))
                {
                    if ((this._msifile.ErrorMessage.Length == 0))
                    {
                        System.Xml.XmlNode myXMLNodeA = this._msifile.FindType(MSIType.SiteImprovement);
                        if ((myXMLNodeA != null))
                        {
                            foreach (System.Xml.XmlNode childNode in myXMLNodeA.ChildNodes)
                            {
                                string userCategory = MSILibrary.Get(childNode, "name");
                                foreach (System.Xml.XmlNode grandChildNode in childNode.ChildNodes)
                                {
                                    // Only Linear nodes are read here; Linear_X nodes go to the
                                    // cross-section list.
                                    if ((grandChildNode.Name == MSILibrary.GetDataTypeName(MSIDataType.Linear)))
                                    {
                                        MiscLinearItem surfMaterialItem = new MiscLinearItem();
                                        Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX libNodeX = new Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX(grandChildNode);
                                        string materialCategory = libNodeX.Get("materialCategory");
                                        string materialName = libNodeX.Get("materialName");
                                        Brimeto.Vce.Interfaces.Units.LinearType linearVolumeUnit = ((Brimeto.Vce.Interfaces.Units.LinearType)(Enum.Parse(typeof(Brimeto.Vce.Interfaces.Units.LinearType), libNodeX.Get("linearVolumeUnit"))));
                                        // The bid price is the library material cost per linear
                                        // unit plus the node's own cost.
                                        double materialCost = GetMiscLinearMaterialSwatchCost(materialCategory, materialName, linearVolumeUnit);
                                        double surfaceMaterialUnitCost = libNodeX.GetDbl("cost");
                                        double totalBidPrice = materialCost + surfaceMaterialUnitCost;
                                        surfMaterialItem.Name = libNodeX.Get("name");
                                        surfMaterialItem.UserCategory = userCategory;
                                        surfMaterialItem.Material = materialCategory + " / " + materialName;
                                        surfMaterialItem.MeasurementUnit = UnitsHelper.GetLinearSuffix(pProject, linearVolumeUnit);
                                        surfMaterialItem.MaterialUnitCost = string.Format("{0} / {1}", materialCost, surfMaterialItem.MeasurementUnit);
                                        surfMaterialItem.InstallationPrice = string.Format("{0} / {1}", surfaceMaterialUnitCost, surfMaterialItem.MeasurementUnit);
                                        surfMaterialItem.BidUnitPrice = string.Format("{0} / {1}", totalBidPrice, surfMaterialItem.MeasurementUnit);
                                        linearList.Add(surfMaterialItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("MiscLinearMaterialSet", linearList));
        }
        
        /// <summary>
        /// Adds "MiscCountMaterialSet", with one row per counted item showing only a bid price as
        /// "&lt;price&gt; each". In project mode the price is SiteImprovementCost.BidPrice. In
        /// library mode it is the node's own cost, with no material cost added.
        /// </summary>
        private void PopulateMiscCountsList(Microsoft.Reporting.WinForms.ReportViewer reportViewer)
        {
            System.Collections.Generic.List<MiscCountItem> countList = new System.Collections.Generic.List<MiscCountItem>();
            Brimeto.Vce.Core.Components.Project pProject = ((Brimeto.Vce.Core.Components.Project)(this.Project));
            if ((this.projectOrLibrary == ProjectOrLibrary.Project))
            {
                Brimeto.Vce.Gem.SiteImprovementMaterialCollection sConstructionMaterialCollection = Brimeto.Vce.Gem.TakeoffSettings.ProvideSiteImprovementMaterialCollection(pProject);
                foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn iSnapIn in sConstructionMaterialCollection)
                {
                    Brimeto.Vce.Data.Construction.Materials.MiscCount miscMaterial = (iSnapIn as Brimeto.Vce.Data.Construction.Materials.MiscCount);
                    if ((miscMaterial != null))
                    {
                        MiscCountItem surfMaterialItem = new MiscCountItem();
                        surfMaterialItem.UserCategory = miscMaterial.UserCategory;
                        surfMaterialItem.Name = miscMaterial.Name;
                        Brimeto.Vce.UI.ConstructionReports.SiteImprovementCost surface = new Brimeto.Vce.UI.ConstructionReports.SiteImprovementCost(pProject, miscMaterial);
                        surfMaterialItem.BidUnitPrice = string.Format("{0} each", surface.BidPrice);
                        countList.Add(surfMaterialItem);
                    }
                }
            }
            else
            {
                if ((this._msifile != null))
                {
                    if ((this._msifile.ErrorMessage.Length == 0))
                    {
                        System.Xml.XmlNode myXMLNodeA = this._msifile.FindType(MSIType.SiteImprovement);
                        if ((myXMLNodeA != null))
                        {
                            foreach (System.Xml.XmlNode childNode in myXMLNodeA.ChildNodes)
                            {
                                string userCategory = MSILibrary.Get(childNode, "name");
                                foreach (System.Xml.XmlNode grandChildNode in childNode.ChildNodes)
                                {
                                    // Only Count nodes are read here.
                                    if ((grandChildNode.Name == MSILibrary.GetDataTypeName(MSIDataType.Count)))
                                    {
                                        MiscCountItem surfMaterialItem = new MiscCountItem();
                                        Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX libNodeX = new Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX(grandChildNode);
                                        surfMaterialItem.Name = libNodeX.Get("name");
                                        surfMaterialItem.UserCategory = userCategory;
                                        double surfaceMaterialUnitCost = libNodeX.GetDbl("cost");
                                        surfMaterialItem.BidUnitPrice = string.Format("{0} each", surfaceMaterialUnitCost);
                                        countList.Add(surfMaterialItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("MiscCountMaterialSet", countList));
        }
        
        /// <summary>
        /// Builds the report parameters: six header and footer flags, each "True" or "False" from
        /// bool.ToString, followed by the source flag, the path and the project GUID. Each name
        /// must match a parameter declared in the RDLC definition.
        /// </summary>
        private System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter> CreateParameterList()
        {
            System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter> paramList = new System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter>(new Microsoft.Reporting.WinForms.ReportParameter[] {
                        new Microsoft.Reporting.WinForms.ReportParameter("ShowProjectImage", base.ReportHeader.ShowProjectInformation.ToString()),
                        new Microsoft.Reporting.WinForms.ReportParameter("ShowCompanyName", base.ReportHeader.ShowUserInformation.ToString()),
                        new Microsoft.Reporting.WinForms.ReportParameter("ShowCompanyImage", base.ReportHeader.ShowCompanyInformation.ToString()),
                        new Microsoft.Reporting.WinForms.ReportParameter("ShowUserName", base.ReportFooter.ShowCurrentDate.ToString()),
                        new Microsoft.Reporting.WinForms.ReportParameter("ShowPageNumber", base.ReportFooter.ShowProjectName.ToString()),
                        new Microsoft.Reporting.WinForms.ReportParameter("ShowDateTime", base.ReportFooter.ShowApplicationName.ToString())});
            // The flag is "True" in project mode and "False" for any other source value.
            bool projectLibrarySentinel = (this.projectOrLibrary == ProjectOrLibrary.Project);
            paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("projectLibrarySentinel", projectLibrarySentinel.ToString()));
            // The path can carry the library load error text added in ShowReport.
            paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("projectLibraryPath", this.projectLibraryPath));
            paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("projectGuid", ((Brimeto.Vce.Core.Components.Project)(this.Project)).Guid.ToString()));
            return paramList;
        }
        
        #region Nested type: EarthenMaterialItem
        
        /// <summary>
        /// Row bound to the earthen dataset. The report reads these public properties by name, so
        /// renaming one breaks the RDLC binding. All values are preformatted strings.
        /// </summary>
        class EarthenMaterialItem
        {
            private string _userCategory;
            private string _name;
            private string _shrinkage;
            private string _bulkage;
            private string _compaction;
            /// <summary>
            /// "R,G,B" text, or null when the material had no color.
            /// </summary>
            private string _color;
            private string _reportedMeasurementUnit;
            private string _borrowCost;
            private string _horizontalSize;
            private string _verticalSize;
            
            public string UserCategory
            {
                get
                {
                    return _userCategory;
                }
                set
                {
                    _userCategory = value;
                }
            }
            
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
            
            public string Shrinkage
            {
                get
                {
                    return _shrinkage;
                }
                set
                {
                    _shrinkage = value;
                }
            }
            
            public string Bulkage
            {
                get
                {
                    return _bulkage;
                }
                set
                {
                    _bulkage = value;
                }
            }
            
            public string Compaction
            {
                get
                {
                    return _compaction;
                }
                set
                {
                    _compaction = value;
                }
            }
            
            public string Color
            {
                get
                {
                    return _color;
                }
                set
                {
                    _color = value;
                }
            }
            
            public string ReportedMeasurementUnit
            {
                get
                {
                    return _reportedMeasurementUnit;
                }
                set
                {
                    _reportedMeasurementUnit = value;
                }
            }
            
            public string BorrowCost
            {
                get
                {
                    return _borrowCost;
                }
                set
                {
                    _borrowCost = value;
                }
            }
            
            public string HorizontalSize
            {
                get
                {
                    return _horizontalSize;
                }
                set
                {
                    _horizontalSize = value;
                }
            }
            
            public string VerticalSize
            {
                get
                {
                    return _verticalSize;
                }
                set
                {
                    _verticalSize = value;
                }
            }
        }
        #endregion
        
        #region Nested type: NativeMaterialItem
        
        /// <summary>
        /// Row bound to the native dataset, read by property name like the other row types.
        /// </summary>
        class NativeMaterialItem
        {
            private string _userCategory;
            private string _name;
            /// <summary>
            /// Holds the category name produced by ConvertCostFromProjectToLibrary.
            /// </summary>
            private string _measurementBasis;
            private string _color;
            private string _supplementalMeasurementUnit;
            /// <summary>
            /// Either "-" or "&lt;units&gt; = &lt;factor&gt; &lt;user unit&gt;".
            /// </summary>
            private string _supplementConversionFactor;
            private string _reportedMeasurementUnit;
            private string _procurmentUnitCost;
            private string _horizontalSize;
            private string _verticalSize;
            
            public string UserCategory
            {
                get
                {
                    return _userCategory;
                }
                set
                {
                    _userCategory = value;
                }
            }
            
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
            
            public string MeasurementBasis
            {
                get
                {
                    return _measurementBasis;
                }
                set
                {
                    _measurementBasis = value;
                }
            }
            
            public string Color
            {
                get
                {
                    return _color;
                }
                set
                {
                    _color = value;
                }
            }
            
            public string SupplementalMeasurementUnit
            {
                get
                {
                    return _supplementalMeasurementUnit;
                }
                set
                {
                    _supplementalMeasurementUnit = value;
                }
            }
            
            public string SupplementalConversionFactor
            {
                get
                {
                    return _supplementConversionFactor;
                }
                set
                {
                    _supplementConversionFactor = value;
                }
            }
            
            public string ReportedMeasurementUnit
            {
                get
                {
                    return _reportedMeasurementUnit;
                }
                set
                {
                    _reportedMeasurementUnit = value;
                }
            }
            
            public string ProcurementUnitCost
            {
                get
                {
                    return _procurmentUnitCost;
                }
                set
                {
                    _procurmentUnitCost = value;
                }
            }
            
            public string HorizontalSize
            {
                get
                {
                    return _horizontalSize;
                }
                set
                {
                    _horizontalSize = value;
                }
            }
            
            public string VerticalSize
            {
                get
                {
                    return _verticalSize;
                }
                set
                {
                    _verticalSize = value;
                }
            }
        }
        #endregion
        
        #region Nested type: SurfaceMaterialItem
        
        /// <summary>
        /// Row type shared by surface header rows and layer rows. Header rows fill the price
        /// fields, with IsMaterial false and index 0. Layer rows fill the material, layer name and
        /// thickness, with IsMaterial true and an index starting at 1.
        /// </summary>
        class SurfaceMaterialItem
        {
            private string _userCategory;
            private string _name;
            private string _measurementUnit;
            private string _materialUnitCost;
            private string _installationPrice;
            private string _bidUnitPrice;
            /// <summary>
            /// Distinguishes layer rows (true) from surface header rows (false).
            /// </summary>
            private bool _isMaterial;
            private string _materialName;
            private string _materialLayerName;
            private int _materialLayerIndex;
            private string _materialThickness;
            
            public string UserCategory
            {
                get
                {
                    return _userCategory;
                }
                set
                {
                    _userCategory = value;
                }
            }
            
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
            
            public string MeasurementUnit
            {
                get
                {
                    return _measurementUnit;
                }
                set
                {
                    _measurementUnit = value;
                }
            }
            
            public string MaterialUnitCost
            {
                get
                {
                    return _materialUnitCost;
                }
                set
                {
                    _materialUnitCost = value;
                }
            }
            
            public string InstallationPrice
            {
                get
                {
                    return _installationPrice;
                }
                set
                {
                    _installationPrice = value;
                }
            }
            
            public string BidUnitPrice
            {
                get
                {
                    return _bidUnitPrice;
                }
                set
                {
                    _bidUnitPrice = value;
                }
            }
            
            public bool IsMaterial
            {
                get
                {
                    return _isMaterial;
                }
                set
                {
                    _isMaterial = value;
                }
            }
            
            public string MaterialName
            {
                get
                {
                    return _materialName;
                }
                set
                {
                    _materialName = value;
                }
            }
            
            public string MaterialLayerName
            {
                get
                {
                    return _materialLayerName;
                }
                set
                {
                    _materialLayerName = value;
                }
            }
            
            public int MaterialLayerIndex
            {
                get
                {
                    return _materialLayerIndex;
                }
                set
                {
                    _materialLayerIndex = value;
                }
            }
            
            public string MaterialThickness
            {
                get
                {
                    return _materialThickness;
                }
                set
                {
                    _materialThickness = value;
                }
            }
        }
        #endregion
        
        #region Nested type: MiscLinearXSectionItem
        
        /// <summary>
        /// Row bound to the cross-section linear dataset, read by property name.
        /// </summary>
        class MiscLinearXSectionItem
        {
            private string _userCategory;
            private string _name;
            private string _measurementUnit;
            private string _materialUnitCost;
            private string _installationPrice;
            private string _bidUnitPrice;
            /// <summary>
            /// Value followed by the area suffix.
            /// </summary>
            private string _crossSectionalArea;
            private string _material;
            
            public string UserCategory
            {
                get
                {
                    return _userCategory;
                }
                set
                {
                    _userCategory = value;
                }
            }
            
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
            
            public string MeasurementUnit
            {
                get
                {
                    return _measurementUnit;
                }
                set
                {
                    _measurementUnit = value;
                }
            }
            
            public string MaterialUnitCost
            {
                get
                {
                    return _materialUnitCost;
                }
                set
                {
                    _materialUnitCost = value;
                }
            }
            
            public string InstallationPrice
            {
                get
                {
                    return _installationPrice;
                }
                set
                {
                    _installationPrice = value;
                }
            }
            
            public string BidUnitPrice
            {
                get
                {
                    return _bidUnitPrice;
                }
                set
                {
                    _bidUnitPrice = value;
                }
            }
            
            public string CrossSectionalArea
            {
                get
                {
                    return _crossSectionalArea;
                }
                set
                {
                    _crossSectionalArea = value;
                }
            }
            
            public string Material
            {
                get
                {
                    return _material;
                }
                set
                {
                    _material = value;
                }
            }
        }
        #endregion
        
        #region Nested type: MiscLinearItem
        
        /// <summary>
        /// Row bound to the plain linear dataset. Material stays null in project mode when no
        /// material is assigned.
        /// </summary>
        class MiscLinearItem
        {
            private string _userCategory;
            private string _name;
            private string _measurementUnit;
            private string _materialUnitCost;
            private string _installationPrice;
            private string _bidUnitPrice;
            private string _material;
            
            public string UserCategory
            {
                get
                {
                    return _userCategory;
                }
                set
                {
                    _userCategory = value;
                }
            }
            
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
            
            public string MeasurementUnit
            {
                get
                {
                    return _measurementUnit;
                }
                set
                {
                    _measurementUnit = value;
                }
            }
            
            public string MaterialUnitCost
            {
                get
                {
                    return _materialUnitCost;
                }
                set
                {
                    _materialUnitCost = value;
                }
            }
            
            public string InstallationPrice
            {
                get
                {
                    return _installationPrice;
                }
                set
                {
                    _installationPrice = value;
                }
            }
            
            public string BidUnitPrice
            {
                get
                {
                    return _bidUnitPrice;
                }
                set
                {
                    _bidUnitPrice = value;
                }
            }
            
            public string Material
            {
                get
                {
                    return _material;
                }
                set
                {
                    _material = value;
                }
            }
        }
        #endregion
        
        #region Nested type: MiscCountItem
        
        /// <summary>
        /// Row bound to the count dataset; it carries only the category, the name and the
        /// "&lt;price&gt; each" text.
        /// </summary>
        class MiscCountItem
        {
            private string _userCategory;
            private string _name;
            private string _bidUnitPrice;
 
            public string UserCategory
            {
                get
                {
                    return _userCategory;
                }
                set
                {
                    _userCategory = value;
                }
            }
            
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
            
            public string BidUnitPrice
            {
                get
                {
                    return _bidUnitPrice;
                }
                set
                {
                    _bidUnitPrice = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Report Properties
        /// </summary>
        private class MaterialAndSiteImprovementReportProperties : Brimeto.Vce.ReportEngine.ReportProperties
        {
            #region Declarations
            /// <summary>
            /// Property-grid entry for the material source; Save copies its value back to the
            /// report.
            /// </summary>
            Brimeto.Vce.Interfaces.ProjectSettings.PGObjectData _PGOProjectOrLibrary;
            #endregion

            /// <summary>
            /// Removes the base automatic display options and report selection entries. It then
            /// adds a single enum property initialized from the report's current projectOrLibrary
            /// and displayed through EnumConverter. Changing the property marks the page dirty so
            /// that Save runs.
            /// </summary>
            public MaterialAndSiteImprovementReportProperties(Brimeto.Vce.ReportEngine.ReportBase report) : 
                    base(report)
            {
                Remove(this.m_PGOAutomaticDisplayOptions);
                System.Collections.Generic.List<Brimeto.Vce.Interfaces.ProjectSettings.PGObjectData> list = new System.Collections.Generic.List<Brimeto.Vce.Interfaces.ProjectSettings.PGObjectData>();
                System.Collections.Generic.List<System.Attribute> attributes = new System.Collections.Generic.List<System.Attribute>();
                Remove(this.m_PGOReportSelection); // because Material and Site improvement report does not generate a selection set
                // Assemble object attributes
                attributes.Add(new System.ComponentModel.TypeConverterAttribute(typeof(Brimeto.Properties.EnumConverter)));
                this._PGOProjectOrLibrary = new Brimeto.Vce.Interfaces.ProjectSettings.PGObjectData(((MaterialAndSiteImprovementReport)(this.m_Report)).projectOrLibrary, AssemblyContext.GetResourceString("ProjectLibrary", true), AssemblyContext.GetResourceString("MaterialSource", true), "", attributes, false);
                list.Add(this._PGOProjectOrLibrary);
                this._PGOProjectOrLibrary.ValueChangeEvent += new Brimeto.Vce.Interfaces.ProjectSettings.PGObjectData.ValueChangeEventDelegate(this.OnProjectOrLibraryChanged);
                this.AddPropertyObjects(list);
            }
            
            /// <summary>
            /// A change only marks the page dirty; the report keeps its old source until Save.
            /// </summary>
            private void OnProjectOrLibraryChanged(object sender)
            {
                base.SetDirty();
            }
            
            /// <summary>
            /// Copies the chosen source to the report and persists it as an int under "Library",
            /// the option the report constructor reads, then runs the base save. ShowReport reads
            /// the field, so the new source takes effect on the next render.
            /// </summary>
            protected override bool Save()
            {
                ((MaterialAndSiteImprovementReport)(this.m_Report)).projectOrLibrary = ((MaterialAndSiteImprovementReport.ProjectOrLibrary)(this._PGOProjectOrLibrary.Value));
                Brimeto.DiskIO.OptionsManager.SetValue("Library", ((int)(((MaterialAndSiteImprovementReport)(this.m_Report)).projectOrLibrary)));
                return base.Save();
            }
        }
        /// <summary>
        /// Stored as ints in the "Library" option, so renumbering the members would change the
        /// meaning of saved settings. Project reads the project's material collections; Library
        /// reads the MSILibrary file at the takeoff settings path.
        /// </summary>
        public enum ProjectOrLibrary : int {
            Project = 0,
            Library = 1,
        }
    }
}
