/*
 * Creates and maintains the report surfaces a takeoff needs inside a project's world view, and
 * records their serial numbers in the project's takeoff settings. CreateSurfaces makes sure an
 * Existing and a Design layer surface exist, reusing the ones the settings point to or adding new
 * ones. BuildSurfaces reads the settings and caches the site improvements. Then, inside one
 * transaction, it adds or removes the subgrade and topsoil report surfaces each category needs,
 * rebuilds the layer surfaces, chains the surface references and links the over-excavation and
 * strata surfaces. The private helpers share m_settings and m_siteImprovements, so they rely on
 * BuildSurfaces having filled both first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Data.Construction.Takeoff;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    public partial class TakeoffSurface
    {
        #region CONSTANTS

        /// <summary>Kind of report surface</summary>
        private enum ReportSurfaceType
        {
            /// <summary>Layer surface</summary>
            Base,
            /// <summary>Subgrade surface</summary>
            Subgrade,
            /// <summary>Topsoil surface</summary>
            Topsoil
        }

        #endregion

        #region FIELDS

        /// <summary>Project</summary>
        private Project m_project;
        /// <summary>Active world view</summary>
        protected IMemberManagement m_WorldView;
        /// <summary>Takeoff settings</summary>
        private TakeoffSettings m_settings;
        /// <summary>List of site improvements</summary>
        private List<TakeoffSiteImprovement> m_siteImprovements;

        #endregion

        #region CTOR

        /// <summary>Initialize</summary>
        public TakeoffSurface(Project project)
        {
            // A null project is kept as it is, and the world view is then left unset;
            // CreateSurfaces checks for this and returns at once.
            m_project = project;
            if (project != null)
            {
                // Every serial-number lookup, add and remove in this class goes through this
                // world-view container.
                m_WorldView = project.GetMemberContainer(MandatoryContainers.WorldView);
            }
        }

        #endregion

        #region PUBLIC API

        /// <summary>Create surfaces</summary>
        public void CreateSurfaces()
        {
            // Without a project there is neither a transaction manager nor a world view, so
            // nothing can be created.
            if (m_project == null) return;

            ITransactionControl transaction = m_project.TransactionManager;

            // The begin and end marks bracket the work, so creating both layer surfaces is
            // recorded as one Major command with a localized label.
            transaction.AddBeginMark(CommandGranularity.Major,
                                  AssemblyContext.GetResourceString("UIStrCommandCreateReportSurfaces1", true));
            // Commit is reached only if both ProvideSurface calls return; an ArgumentException or
            // ApplicationException from them leaves the block before it.
            using (TransactMethodCall call = new TransactMethodCall((ITransactionCollector)transaction))
            {
                // create layers
                ProvideSurface(LayerSurfaceCategory.Existing);

                // Existing comes first, then Design. Each call either returns the layer the
                // settings already point to or creates one and writes its serial into the
                // settings.
                ProvideSurface(LayerSurfaceCategory.Design);

                // commit the transaction
                call.Commit();
            }

            transaction.AddEndMark(CommandGranularity.Major);
        }

        /// <summary>Build surfaces</summary>
        public void BuildSurfaces()
        {
            // The settings are stored in m_settings because every helper called below reads and
            // writes them. The method stops if none can be provided.
            m_settings = TakeoffSettings.ProvideObject(m_project);
            if (m_settings == null) return;

            // get the layers
            LayerSurface existingLayer = null;
            // A serial of zero means no surface is selected. A nonzero serial that does not
            // resolve to a LayerSurface also leaves the layer null.
            if (m_settings.ExistingSurface != 0)
            {
                existingLayer = m_WorldView.Lookup(m_settings.ExistingSurface) as LayerSurface;
            }

            LayerSurface finishLayer = null;
            if (m_settings.DesignSurface != 0)
            {
                finishLayer = m_WorldView.Lookup(m_settings.DesignSurface) as LayerSurface;
            }
            // Nothing is built when neither category has a layer surface, for example when both
            // settings are zero. The site improvement cache must be filled next, before
            // CreateSurface, because its ModelsNeed checks iterate that list.
            if (existingLayer == null && finishLayer == null) return;

            // cache list of site improvements
            InitSiteImprovementList();

            // build the surfaces
            ITransactionControl transaction = m_project.TransactionManager;

            transaction.AddBeginMark(CommandGranularity.Major,
                AssemblyContext.GetResourceString("UIStrCommandBuildReportSurfaces1", true));
            using(TransactMethodCall call = new TransactMethodCall((ITransactionCollector)transaction))
            {
                // set the layers to rebuild
                Model3D existingSurface = null;
                // Only the Existing call keeps its result: the topsoil surface that CreateSurface
                // returns, or null, is later handed to SetSubGradeInformation. The report surfaces
                // are set up before the layer itself is rebuilt.
                if (existingLayer != null)
                {
                    existingSurface = CreateSurface(LayerSurfaceCategory.Existing);
                    existingLayer.BuildSurface();
                }

                if (finishLayer != null)
                {
                    // The Design topsoil surface returned here is discarded; only the Existing one
                    // takes part in the strata link below.
                    CreateSurface(LayerSurfaceCategory.Design);
                    finishLayer.BuildSurface();
                }
                // Runs after both categories are handled, so the over-excavation surface picks up
                // the current existing and design serials from the settings.
                UpdateSubSurfaceHierarchy();

                // Called even when existingLayer is null; in that case it only clears the strata
                // reference of the given topsoil surface.
                SetSubGradeInformation(existingLayer, existingSurface);

                // commit the transaction
                call.Commit();
            }

            transaction.AddEndMark(CommandGranularity.Minor);
        }

        #endregion

        #region DOCUMENTATION LAYER SURFACES

        /// <summary>Find the surface for a given category. If no active surface is defined, create one.</summary>
        private LayerSurface ProvideSurface(LayerSurfaceCategory category)
        {
            // sanity check
            if(category != LayerSurfaceCategory.Existing && category != LayerSurfaceCategory.Design)
            {
                // Only Existing and Design have a slot in the settings, so any other category is
                // rejected before the settings are touched.
                throw new ArgumentException();
            }
            
            // check the active one
            TakeoffSettings settings = TakeoffSettings.ProvideObject(m_project);
            // The settings slot for the category is read first; zero means no active layer has
            // been chosen.
            uint lookup = (category == LayerSurfaceCategory.Existing) ? settings.ExistingSurface : settings.DesignSurface;
            if (lookup != 0)
            {
                // A stored serial that no longer resolves to a LayerSurface falls through to
                // creating a new layer.
                if (m_WorldView.Lookup(lookup) is LayerSurface layer)
                {
                    // found a user-defined active one
                    return layer;
                }
            }

            // create new one, assign to settings
            LayerSurface newLayer = CreateLayerSurface(category);
            if(newLayer == null)
            {
                // A null result means the world view refused the add or returned another type.
                // Throwing here keeps the settings from being pointed at a serial with no layer
                // behind it.
                throw new ApplicationException(@"Failed to create new layer surface.");
            }
            if(category == LayerSurfaceCategory.Existing)
            {
                // Writing the serial back makes the next call return this layer instead of
                // creating another one.
                settings.ExistingSurface = newLayer.SerialNumber;
            }
            else
            {
                settings.DesignSurface = newLayer.SerialNumber;
            }

            return newLayer;
        }

        /// <summary>Create a new surface and add it to the world view.</summary>
        private LayerSurface CreateLayerSurface(LayerSurfaceCategory category)
        {
            // validate
            IModel3D newSurface = (IModel3D)m_WorldView.Add(typeof(LayerSurface).GUID);
            // Both failure cases return null, and ProvideSurface turns that into its own
            // exception.
            if(newSurface == null)
            {
                return null;
            }
            if(!(newSurface is LayerSurface layer3d))
            {
                return null;
            }

            // set properties
            layer3d.SurfaceLayerCategory = category;
            layer3d.RebuildMethod = SurfaceRebuildMethod.Manual;
            string theName;
            // The localized base name is trimmed and then made unique within the world view by
            // GetUniqueName before it is assigned.
            theName = AssemblyContext.GetResourceString((category == LayerSurfaceCategory.Design) ? "UIStrLayerSurfaceLsDn1" : "UIStrLayerSurfaceLsEx1", true).Trim();
            layer3d.Name = Model3D.GetUniqueName(theName, newSurface, (WorldView)m_WorldView);
            // Existing layers are unclassified and green, while design layers are
            // County-classified and blue. No other category reaches here because ProvideSurface
            // filters them out.
            switch (category)
            {
                case LayerSurfaceCategory.Existing:
                    layer3d.Classification = SurfaceClassification.Unclassified;
                    layer3d.Color = Color.Green;
                    break;
                case LayerSurfaceCategory.Design:
                    layer3d.Classification = SurfaceClassification.County;
                    layer3d.Color = Color.Blue;
                    break;
            }

            layer3d.Mode = DisplayMode.All;

            AssemblyContext.GetResourceString("UIStrPlanViewShowLayerSurface1", true);
            return layer3d;
        }

        #endregion

        #region SUBSURFACED HIERARCHY

        /// <summary>Clear the strata reference of a topsoil surface.</summary>
        private void ResolveIntrisicSubSubsurfaceRelations(Model3D subSurface)
        {
            // Any model that is not a TopsoilSurface, including null, is left untouched.
            TopsoilSurface subsurf2 = subSurface as TopsoilSurface;
            if(subsurf2 == null) return;
            // Zero is the serial value this class uses for no reference.
            subsurf2.ReferenceStrataSurfaceSerialNumber = 0;
        }

        /// <summary>Determine and set the reference information for the subgrade on the subsurface subplus, if any.</summary>
        private void SetSubGradeInformation(LayerSurface layerSurface, Model3D subSurface)
        {
            // Early bailout
            bool flag = false;
            // Every early exit except the one after a failed DepthSurface cast clears the
            // topsoil's strata reference. This way a stale link does not survive when a
            // precondition fails.
            if(m_settings == null || layerSurface == null)
            {
                ResolveIntrisicSubSubsurfaceRelations(subSurface);
                return;
            }
            TakeoffSettings.StrataSurfaceInfo[] strataSurfaces = m_settings.StrataSurfaces;
            if(strataSurfaces == null || strataSurfaces.Length < 1)
            {
                ResolveIntrisicSubSubsurfaceRelations(subSurface);
                return;
            }

            // get the surface
            uint id = strataSurfaces[0].Surface;
            // Only the first strata entry is used, and its surface must still be present in the
            // world view.
            if(!m_WorldView.Contains(id))
            {
                ResolveIntrisicSubSubsurfaceRelations(subSurface);
                return;
            }
            DepthSurface target = m_WorldView.Lookup(id) as DepthSurface;
            if(target == null) return;

            // set the reference
            target.ReferenceSurfaceSerialNumber = layerSurface.SerialNumber;

            // Make sure things are good on the topsoil and its landscape treatment.
            TopsoilSurface tss = subSurface as TopsoilSurface;
            // The topsoil is linked to the strata surface only when four things all hold. It must
            // be a TopsoilSurface, a default cut material must be set, that serial must resolve in
            // the concordance to an EarthenMaterial, and that material's class type must be
            // Invalid.
            if (tss != null && m_settings.DefaultMaterialCut != 0 && 
                m_project.Concordance.Lookup(m_settings.DefaultMaterialCut) is EarthenMaterial backsidePlusTopsoil && 
                backsidePlusTopsoil.ClassType == MaterialClassType.Invalid)
            {
                flag = true;
                tss.ReferenceStrataSurfaceSerialNumber = target.SerialNumber;
            }
            // The flag records whether the link was made; if it was not, the reference is cleared
            // instead.
            if (!flag)
            {
                ResolveIntrisicSubSubsurfaceRelations(subSurface);
            }
        }

        /// <summary>Cache site improvements list</summary>
        private void InitSiteImprovementList()
        {
            // The list is rebuilt on every call, so improvements added or removed since the last
            // build are taken into account.
            m_siteImprovements = new List<TakeoffSiteImprovement>();

            // Each snap-in in the world view is checked, and only TakeoffSiteImprovement instances
            // are kept.
            foreach (ISnapIn snapIn in m_WorldView)
            {
                if(snapIn is TakeoffSiteImprovement site) 
                    m_siteImprovements.Add(site);
            }
        }

        /// <summary>Update hierarchy between existing/design subsurface</summary>
        private void UpdateSubSurfaceHierarchy()
        {
            // checked for empty list
            UserSelection overExcavationObjects = (UserSelection)m_settings.OverExcavationObjects;
            // With no over-excavation objects, the stored surface serial is set to zero and
            // nothing else happens. This assignment is outside the try, so the finally below does
            // not undo it.
            if (overExcavationObjects == null || overExcavationObjects.Count == 0)
            {
                m_settings.OverExcavateSurface = 0;
                return;
            }

            // remember the current surface, restored afterwards
            uint ovsurf = m_settings.OverExcavateSurface;
            // The finally block writes the saved serial back. Any serial assigned to
            // OverExcavateSurface inside the try therefore lasts only while the references below
            // are being set.
            try
            {
                // pick up the active surface from the settings
                if (OverExcavationSettingsCollection.OverExcavationSettingsCollectionExists(m_project))
                {
                    var sActiveOverExSurface = OverExcavationSettingsCollection.ProvideOverExcavationSettingsCollection(m_project, false);
                    if (sActiveOverExSurface != null)
                    {
                        // When a collection exists, its active surface serial replaces the stored
                        // one for the rest of this method.
                        m_settings.OverExcavateSurface = sActiveOverExSurface.ActiveOverExcavationSurfaceSerial;
                    }
                }

                // create / update
                OverExcavationSurface ovsurface;
                // A positive serial is looked up; if it does not resolve to an
                // OverExcavationSurface, ovsurface is null and no references are written.
                if (m_settings.OverExcavateSurface > 0)
                {
                    ovsurface = m_WorldView.Lookup(m_settings.OverExcavateSurface) as OverExcavationSurface;
                }
                else
                {
                    string desiredName = AssemblyContext.GetResourceString("OverExcavationSurfaceBasename1", true);
                    string actualName = Model3D.GetUniqueName(desiredName, null, m_WorldView);
                    // A new surface is added only when the localized base name is still free. If
                    // GetUniqueName returned a different name, no surface is created and ovsurface
                    // stays null.
                    if (actualName == desiredName)
                    {
                       ovsurface = m_WorldView.Add(typeof(OverExcavationSurface).GUID) as OverExcavationSurface;
                       ovsurface.Name = actualName;
                       m_settings.OverExcavateSurface = ovsurface.SerialNumber;
                       ovsurface.Mode = DisplayMode.Full;
                    }
                    else
                    {
                       ovsurface = null;
                    }
                }

                // update references
                if (ovsurface != null)
                {
                    // The existing and finish references come from the settings through
                    // SurfaceFor, and the strata reference comes from the strata limit setting.
                    ovsurface.ReferenceExistingSurfaceSerialNumber = SurfaceFor(LayerSurfaceCategory.Existing);
                    ovsurface.ReferenceFinishSurfaceSerialNumber = SurfaceFor(LayerSurfaceCategory.Design);
                    ovsurface.ReferenceStrataSurfaceSerialNumber = m_settings.OverExcavateStrataLimitSurface;
                }
            }
            finally
            {
                m_settings.OverExcavateSurface = ovsurf;
            }
        }

        /// <summary>Check for subbase existence</summary>
        private bool ModelsNeedSDSurface(LayerSurfaceCategory category)
        {
            // First check: a subgrade surface is needed if any layer of this category maps to a
            // nonzero material serial that resolves to TakeoffLayerMaterials with a positive
            // depth.
            foreach (KeyValuePair<uint, uint> pair in LayerSurface.GetSurfaceLayers(m_project, category))
            {
                if (pair.Value != 0U && 
                    m_project.Concordance.Lookup(pair.Value) is TakeoffLayerMaterials layerMaterials && 
                    layerMaterials.Depth > 0.0)
                {
                    return true;
                }
            }

            SiteImprovementMaterialCollection materials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(m_project);
            foreach (TakeoffSiteImprovement siteImprovement in m_siteImprovements)
            {
                // Improvements without a material, of another category, or whose material is not
                // in the collection are skipped.
                if (siteImprovement.MaterialProperties <= 0U || siteImprovement.SurfaceLayerCategory != category || 
                    !materials.Contains(siteImprovement.MaterialProperties)) continue;
                ISiteImprovementMaterial siteImprovementMaterial = materials[siteImprovement.MaterialProperties];
                // A MiscArea needs the surface when its own depth is positive, or when the
                // improvement adjusts depth within the layer by a positive amount. For example,
                // depth 0 with a WithinLayer adjustment of 0.5 returns true.
                if (siteImprovementMaterial is MiscArea miscArea)
                {
                    // check layer thickness (materials cut or fill)
                    if (miscArea.Depth > 0.0)
                    {
                        return true;
                    }
                    if (siteImprovement.DepthAdjustmentMethod == TopsoilLandscapeDepthAdjustmentMethod.WithinLayer && 
                        siteImprovement.DepthAdjustment > 0.0)
                    {
                        return true;
                    }
                }

                // check strata depths
                if (siteImprovementMaterial is NonspecificSubgrade && 
                    siteImprovement.DepthAdjustmentMethod == TopsoilLandscapeDepthAdjustmentMethod.WithinLayer && 
                    siteImprovement.DepthAdjustment > 0.0)
                {
                    return true;
                }
            }
            // Returns false only when no layer and no improvement met any condition, which
            // includes the case of an empty cached list.
            return false;
        }

        /// <summary>Check for subplus existence</summary>
        private bool ModelsNeedSDPlusSurface(LayerSurfaceCategory category)
        {
            // pick up all site improvements
            SiteImprovementMaterialCollection siCollection = TakeoffSettings.ProvideSiteImprovementMaterialCollection(m_project);
            // Returns true as soon as one improvement of this category has a material in the
            // collection that is a TopsoilLandscape; material depth plays no part here.
            foreach (TakeoffSiteImprovement siteImprovement in m_siteImprovements)
            {
                // should have a material component
                if (siteImprovement.MaterialProperties <= 0U || siteImprovement.SurfaceLayerCategory != category || 
                    !siCollection.Contains(siteImprovement.MaterialProperties) || 
                    !(siCollection[siteImprovement.MaterialProperties] is TopsoilLandscape))
                {
                    continue;
                }

                return true;
            }
            return false;
        }

        /// <summary>Return whatever the active surface is for a given breakline category and hierarchical type, if any.</summary>
        private uint ProvideActiveBreaklineSurface(LayerSurfaceCategory category, ReportSurfaceType surfaceType)
        {
            // Zero is returned for categories other than Existing and Design, matching the meaning
            // of no surface.
            uint result = 0U;

            // get raw data
            if (category != LayerSurfaceCategory.Existing)
            {
                if (category != LayerSurfaceCategory.Design)
                {
                    return 0U;
                }
                
                // get design data
                switch (surfaceType)
                {
                    // For example, Design with Subgrade returns DesignSubgradeSurface, and
                    // Existing with Topsoil returns ExistingSubPlusTopsoilSurface.
                    case ReportSurfaceType.Base:     result = m_settings.DesignSurface;             break;
                    case ReportSurfaceType.Subgrade: result = m_settings.DesignSubgradeSurface;     break;
                    case ReportSurfaceType.Topsoil:  result = m_settings.DesignSubPlusTopsoilSurface; break;
                }
            }
            else
            {
                // get existing data
                switch (surfaceType)
                {
                    case ReportSurfaceType.Base:     result = m_settings.ExistingSurface;           break;
                    case ReportSurfaceType.Subgrade: result = m_settings.ExistingSubgradeSurface;   break;
                    case ReportSurfaceType.Topsoil:  result = m_settings.ExistingSubPlusTopsoilSurface; break;
                }
            }

            return result;
        }

        /// <summary>Retrieve the surface selection from the settings.</summary>
        private uint SurfaceFor(LayerSurfaceCategory category)
        {
            // Delegates to TakeoffSettings.GetSurface using the cached settings, so BuildSurfaces
            // must have set m_settings.
            return TakeoffSettings.GetSurface(m_settings, category);
        }

        /// <summary>Set the active surface for a given category and snapin type.</summary>
        private void SetActiveBreaklineSurface(LayerSurfaceCategory category, ReportSurfaceType surfaceType, uint value)
        {
            // sanity check category
            if(category != LayerSurfaceCategory.Existing)
            {
                // Other categories are ignored, mirroring ProvideActiveBreaklineSurface so the
                // reader and the writer use the same slots.
                if (category != LayerSurfaceCategory.Design) return;
                
                // Design data
                switch (surfaceType)
                {
                    case ReportSurfaceType.Base:
                        m_settings.DesignSurface = value;
                        break;
                    case ReportSurfaceType.Subgrade:
                        m_settings.DesignSubgradeSurface = value;
                        break;
                    case ReportSurfaceType.Topsoil:
                        m_settings.DesignSubPlusTopsoilSurface = value;
                        break;
                }
            }
            else
            {
                // Existing data
                switch (surfaceType)
                {
                    case ReportSurfaceType.Base:
                        m_settings.ExistingSurface = value;
                        break;
                    case ReportSurfaceType.Subgrade:
                        m_settings.ExistingSubgradeSurface = value;
                        break;
                    case ReportSurfaceType.Topsoil:
                        m_settings.ExistingSubPlusTopsoilSurface = value;
                        break;
                }
            }
        }

        /// <summary>Finds an existing report surface, if any, or creates a new one as needed.</summary>
        private Model3D CreateSurface(LayerSurfaceCategory category)
        {
            // This stays null unless the topsoil surface is needed; the subgrade surface is never
            // returned.
            Model3D reportElementSurface = null;

            uint serialExsurf = ProvideActiveBreaklineSurface(category, ReportSurfaceType.Subgrade);
            // The subgrade surface is created only when it is needed and no serial is recorded
            // yet. A recorded serial is kept as it is, even if the world view no longer contains
            // it.
            if (ModelsNeedSDSurface(category))
            {
                if (serialExsurf <= 0U)
                {
                    // create the subgrade report surface
                    CreateBroodlineReportSurface(category, ReportSurfaceType.Subgrade);
                }
            }
            else if (serialExsurf > 0U)
            {
                // this one should not exist.
                if (m_WorldView.Contains(serialExsurf))
                {
                    // When the surface is no longer needed, it is removed from the world view if
                    // present, and its slot is zeroed so a later build creates it again if needed.
                    m_WorldView.Remove(serialExsurf);
                }

                SetActiveBreaklineSurface(category, ReportSurfaceType.Subgrade, 0U);
            }

            // repeat for subplus
            serialExsurf = ProvideActiveBreaklineSurface(category, ReportSurfaceType.Topsoil);
            // The topsoil surface follows the same rule, except that an existing one is also
            // looked up so it can be returned.
            if (ModelsNeedSDPlusSurface(category))
            {
                if (serialExsurf <= 0U)
                {
                    reportElementSurface = CreateBroodlineReportSurface(category, ReportSurfaceType.Topsoil);
                }
                else if (m_WorldView.Contains(serialExsurf))
                {
                    // A recorded serial that is missing from the world view leaves the result null
                    // and does not create the surface again.
                    reportElementSurface = m_WorldView.Lookup(serialExsurf) as Model3D;
                }
            }
            else if (serialExsurf > 0U)
            {
                // should not exist
                if (m_WorldView.Contains(serialExsurf))
                {
                    m_WorldView.Remove(serialExsurf);
                }

                // The zeroed slot lets a later build create the topsoil surface again if it
                // becomes needed.
                SetActiveBreaklineSurface(category, ReportSurfaceType.Topsoil, 0U);
            }

            // check for subgrade dependencies on subplus existence
            CheckSubgradeSubPlus(category);

            // get the subplus surface if needed
            return reportElementSurface;
        }

        /// <summary>If a subgrade surface exists, check the dependency on the subplus and update accordingly.</summary>
        private void CheckSubgradeSubPlus(LayerSurfaceCategory category)
        {
            // The reference chain starts at the layer surface serial for this category.
            uint referenceSerial = ProvideActiveBreaklineSurface(category, ReportSurfaceType.Base);

            // the subgrade refers to the layer surface
            uint subgradeSerial = ProvideActiveBreaklineSurface(category, ReportSurfaceType.Subgrade);
            if (subgradeSerial > 0U)
            {
                // A serial that does not resolve to a SubgradeSurface is skipped, so the topsoil
                // then points at the layer surface.
                if (m_WorldView.Lookup(subgradeSerial) is SubgradeSurface subgradeSurface)
                {
                    if (subgradeSurface.ReferenceSurfaceSerialNumber != referenceSerial)
                    {
                        subgradeSurface.ReferenceSurfaceSerialNumber = referenceSerial;
                    }
                    // Example: with layer 10, subgrade 20 and topsoil 30, the subgrade refers to
                    // 10 and the topsoil to 20. If the subgrade slot is 0, the topsoil refers to
                    // 10.
                    referenceSerial = subgradeSerial;
                }
            }

            // the topsoil refers to the subgrade, if any, else to the layer surface
            uint topsoilSerial = ProvideActiveBreaklineSurface(category, ReportSurfaceType.Topsoil);
            // The reference is written only when it differs from the current value.
            if (topsoilSerial > 0U &&
                m_WorldView.Lookup(topsoilSerial) is TopsoilSurface topsoilSurface &&
                topsoilSurface.ReferenceSurfaceSerialNumber != referenceSerial)
            {
                topsoilSurface.ReferenceSurfaceSerialNumber = referenceSerial;
            }
        }

        /// <summary>Create surface for report notation</summary>
        private Model3D CreateBroodlineReportSurface(LayerSurfaceCategory category, ReportSurfaceType surfaceType)
        {
            // create the surface of the requested type
            Model3D model;
            if(surfaceType == ReportSurfaceType.Topsoil)
            {
                model = (Model3D)m_WorldView.Add(typeof(TopsoilSurface).GUID);
                // A failed add returns null before the settings are touched, so no slot records a
                // missing surface.
                if(model == null) return model;
                ((TopsoilSurface)model).SurfaceLayerCategory = category;
            }
            else
            {
                model = (Model3D)m_WorldView.Add(typeof(SubgradeSurface).GUID);
                if (model == null) return model;
                ((SubgradeSurface)model).SurfaceLayerCategory = category;
            }

            // store the active resource
            SetActiveBreaklineSurface(category, surfaceType, model.SerialNumber);

            // apply notation color when creating a new surface.
            string str = "";
            // Existing subgrade and topsoil surfaces are both State-classified and orange. The
            // design topsoil is red and the design subgrade white, both Design-classified.
            if(category == LayerSurfaceCategory.Existing)
            {
                if(surfaceType == ReportSurfaceType.Topsoil)
                {
                    str = "UIStrLayerSurfaceExTs1";
                    model.Classification = SurfaceClassification.State;
                    model.Color = Color.Orange;
                }
                else
                {
                    str = "UIStrLayerSurfaceExSg1";
                    model.Classification = SurfaceClassification.State;
                    model.Color = Color.Orange;
                }
            }
            else
            {
                if (surfaceType == ReportSurfaceType.Topsoil)
                {
                    str = "UIStrLayerSurfaceDnTs1";
                    model.Classification = SurfaceClassification.Design;
                    model.Color = Color.Red;
                }
                else
                {
                    str = "UIStrLayerSurfaceDnSg1";
                    model.Classification = SurfaceClassification.Design;
                    model.Color = Color.White;
                }
            }

            // The localized name is made unique within the world view before it is assigned, and
            // the surface is shown in All display mode.
            string translate = AssemblyContext.GetResourceString(str, true);
            model.Name = Model3D.GetUniqueName(translate, model, (WorldView)m_WorldView);
            model.Mode = DisplayMode.All;

            return model;
        }

        #endregion
    }
}
