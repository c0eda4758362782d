using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Construction;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Gem;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;

namespace Takeoff.Reports
{
    /// <summary>
    /// Top soil quantity report line.
    /// </summary>
    class TopsoilQuantity : QuantityBase
    {
        #region Constructor

        /// <summary>
        /// Create a TopsoilQuantity for the given input.
        /// </summary>
        /// <param name="area">The area of the region this quantity represents.</param>
        /// <param name="feature">The SnapIn entity containing the outline that created the region this quantity represents.</param>
        /// <param name="isRemoval">True if this is a removal quantity instead of a replacement quantity.</param>
        /// <param name="project">The project.</param>
        /// <param name="surfaceArea">The surface area of the region this quantity represents.</param>
        /// <param name="planimetricArea">The planimetric area of the region this quantity represents if the surface model is sloping, otherwise equal to the area.</param>
        /// <param name="scope">The reporting scope.</param>
        public TopsoilQuantity(double area, ISnapIn feature, bool isRemoval,
            Brimeto.Vce.Core.Components.Project project, double surfaceArea, double planimetricArea,
            ITakeoffReportCommandViewModel scope)
            : base(project)
        {
            TakeoffEntity takeoffEntity;
            _isSiteSummary = scope != null;
            m_area = area;
            _planimetricArea = planimetricArea;
            _surfaceArea = surfaceArea;
            m_ClipType = ClippingType.None;
            _feature = feature;
            _isRemoval = isRemoval;
            takeoffEntity = new TakeoffEntity(_feature);
            AddEntity(takeoffEntity);
            TopsoilQuantity.GetFilterParametersForTopsoil(project, _feature, isRemoval,
                out _surfaceName, out _range, out _thickness);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Accessor for the topsoil thickness value.
        /// </summary>
        public double Thickness
        {
            get
            {
                return _thickness;
            }
        }

        /// <summary>
        /// Reset the quantity.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            m_area = 0d;
        }

        private static string GetNameForItem(ISnapIn item)
        {
            string name;
            name = "";
            if (((item as LinearEntity)) != null)
            {
                name = (((item as LinearEntity)) as LinearEntity2).Name;
            }
            else if (((item as LinearEntity2)) != null)
            {
                name = (((item as LinearEntity2))).Name;
            }
            else if (((item as AlignmentBase)) != null)
            {
                name = (((item as AlignmentBase))).Name;
            }
            if (name.Length == 0)
            {
                name = AssemblyContext.GetResourceString("108301", true);
            }

            return name;
        }

        /// <summary>
        /// Get the filter parameters to be used when doing quantity summations.
        /// </summary>
        /// <param name="project">The project in which the features reside.</param>
        /// <param name="item">The topsoil boundary SnapIn entity.</param>
        /// <param name="isRemoval">True for removal quantity, false for replacement quantity.</param>
        /// <param name="name">The name of the topsoil boundary.</param>
        /// <param name="area">The area enclosed by the topsoil boundary.</param>
        /// <param name="thickness">The depth of the topsoil.</param>
        private static void GetFilterParametersForTopsoil(Brimeto.Vce.Core.Components.Project project,
            ISnapIn item, bool isRemoval, out string name, out double area, out double thickness)
        {
            name = "";
            IPolyseg polyseg;
            area = 0.0;
            thickness = 0.0;
            PolySeg polyLine;
            Point3D centroid;
            Side offsetSide;
            TakeoffSettings settings;
            string tempKey;

            if (null == item)
            {
                return;
            }

            // get the name of the topsoil surface
            name = TopsoilQuantity.GetNameForItem(item);

            // get the area of the corresponding region
            polyseg = item as IPolyseg;
            if (null != polyseg)
            {
                polyLine = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
                if (null != polyLine)
                {
                    polyLine.Area(out area, out centroid, out offsetSide);
                }
            }

            // get the thickness assigned to the topsoil
            tempKey = isRemoval ? TopsoilSurface.TopsoilStripDepthAttributeKey : TopsoilSurface.TopsoilReplacementDepthAttributeKey;
            IDictionary<string, object> attributes = item.UserAttributes();
            if (attributes.ContainsKey(tempKey))
            { 
                thickness = (double)attributes[tempKey];
                return;
            }
            if (attributes.ContainsKey(TopsoilSurface.TopsoilDepthAttributeKey))
            {
                thickness = (double)attributes[TopsoilSurface.TopsoilDepthAttributeKey];
                return;
            }
            
            settings = TakeoffSettings.ProvideObject(project);
            thickness = (isRemoval) ? settings.TopsoilRemovalDepth : settings.TopsoilReplacementDepth;
        }

        /// <summary>
        /// Placeholder for base override.
        /// </summary>
        /// <param name="takeoffEntity">Quantity to be added.</param>
        protected override void AddQuantities(TakeoffEntity takeoffEntity)
        {
        }

        /// <summary>
        /// Add a row to the quantity report.
        /// </summary>
        /// <param name="quantities">The quantities DataSet.</param>
        /// <param name="scopeName">The name of the boundary we are filtering with, for example a site earthwork object or a site name, if the report is in site scope.</param>
        /// <param name="surfaceName">The name of the topsoil boundary.</param>
        /// <param name="area">The area of the topsoil region.</param>
        /// <param name="thickness">The depth of the topsoil.</param>
        /// <param name="serialNumber">The unique serial number of the top soil entity.</param>
        /// <param name="isRemoval">True if this is a removal report, false for replacement.</param>
        /// <param name="surfaceArea">The surface area of the topsoil region.</param>
        /// <param name="planimetricArea">The planimetric area of the topsoil region.</param>
        private void AddRow(IQuantitiesDataSet quantities, string scopeName,
            string surfaceName, double area, double thickness, uint serialNumber,
            bool isRemoval, double surfaceArea, double planimetricArea)
        {
            DataRow quantityRow;
            DataTable quantityTable;
            if (isRemoval)
            {
                quantityTable = quantities.TopsoilStripping;
            }
            else
            {
                quantityTable = quantities.TopsoilReplacement;
            }

            quantityRow = quantityTable.NewRow();
            quantityRow[QuantitiesDataSet.TopsoilReplacementTableRow.ThicknessColumn.ColumnName] = thickness;
            quantityRow[QuantitiesDataSet.TopsoilReplacementTableRow.AreaColumn.ColumnName] = area;
            quantityRow[QuantitiesDataSet.TopsoilReplacementTableRow.ExistingLayerColumn.ColumnName] = surfaceName;
            quantityRow[QuantitiesDataSet.TopsoilReplacementTableRow.AreaPlanarColumn.ColumnName] = planimetricArea;
            quantityRow[QuantitiesDataSet.TopsoilReplacementTableRow.AreaProjectedColumn.ColumnName] = surfaceArea;
            quantityRow[QuantitiesDataSet.TopsoilReplacementTableRow.ScopeColumn.ColumnName] = scopeName;
            quantityRow[QuantitiesDataSet.TopsoilReplacementTableRow.ThicknessDisplayDetailsColumn.ColumnName] =
                AssemblyContext.GetResourceString("109454", true);

            if (!(thickness > 0.0001))
            {
                quantityRow[QuantitiesDataSet.TopsoilReplacementTableRow.ThicknessDisplayDetailsColumn.ColumnName] =
                    GetDisplayThickness(thickness, false);
            }

            quantityRow[QuantitiesDataSet.TopsoilReplacementTableRow.SerialNumberColumn.ColumnName] = serialNumber;

            quantityTable.Rows.Add(quantityRow);
        }

        /// <summary>
        /// Accumulate quantities by material type.
        /// </summary>
        /// <param name="takeoffEntities">Portion of the total list.</param>
        protected override void AccumulateQuantities(List<TakeoffEntity> takeoffEntities)
        {
        }

        /// <summary>
        /// Add the quantity to the report.
        /// </summary>
        /// <param name="quantities">The quantity report.</param>
        /// <param name="scopeName">The name of the boundary we are filtering with, for example a site earthwork object or a site name, if the report is in site scope.</param>
        public void AddQuantityToReport(IQuantitiesDataSet quantities, string scopeName)
        {
            // don't add feature if less than tolerance
            if (m_area < 0.001)
            {
                return;
            }
            if (_thickness < 0.01)
            {
                return;
            }
            if (!_isSiteSummary && (_thickness < 0.1))
            {
                return;
            }
            this.AddRow(quantities,
                scopeName,
                _surfaceName,
                m_area,
                (_thickness < 0.1 ? 0.0 : _thickness),
                _feature.SerialNumber,
                _isRemoval,
                _surfaceArea,
                _planimetricArea);
        }

        /// <summary>
        /// Add totals per topsoil boundary to the topsoil report.
        /// </summary>
        /// <param name="input">Table holding the quantity rows.</param>
        /// <param name="totals">Table receiving the total rows.</param>
        static private void CreateTotal(DataTable input, DataTable totals)
        {
            DataRow totalRow;
            OrderedDictionary totalRows;
            bool totalAlreadyExist;
            totalRows = new OrderedDictionary();
            TopsoilQuantity.TotalRow data;

            IEnumerator inputEnumerator = input.Rows.GetEnumerator();

            while (inputEnumerator.MoveNext())
            {
                DataRow inputRow = (DataRow)inputEnumerator.Current;
                uint serial = (uint)inputRow[QuantitiesDataSet.TopsoilReplacementTableRow.SerialNumberColumn.ColumnName];
                totalAlreadyExist = totalRows.Contains(serial);

                if (totalAlreadyExist)
                {
                    ((TopsoilQuantity.TotalRow)totalRows[serial]).Area += (double)inputRow[QuantitiesDataSet.TopsoilReplacementTableRow.AreaColumn.ColumnName];
                }
                else
                {
                    data = new TopsoilQuantity.TotalRow(
                        inputRow[QuantitiesDataSet.TopsoilReplacementTableRow.ExistingLayerColumn.ColumnName].ToString(),
                        (double)inputRow[QuantitiesDataSet.TopsoilReplacementTableRow.ThicknessColumn.ColumnName],
                        inputRow[QuantitiesDataSet.TopsoilReplacementTableRow.ThicknessDisplayDetailsColumn.ColumnName].ToString(),
                        (double)inputRow[QuantitiesDataSet.TopsoilReplacementTableRow.AreaColumn.ColumnName]);
                    totalRows.Add(serial, data);
                }
            }
            IDictionaryEnumerator totalRowsEnumerator = totalRows.GetEnumerator();
            while (totalRowsEnumerator.MoveNext())
            {
                System.Collections.DictionaryEntry totalItem = (System.Collections.DictionaryEntry)totalRowsEnumerator.Current;
                data = (TopsoilQuantity.TotalRow)totalItem.Value;
                totalRow = totals.NewRow();
                totalRow[QuantitiesDataSet.TotalTopsoilReplacementTableRow.ExistingLayerColumn.ColumnName] = data.Name;
                totalRow[QuantitiesDataSet.TotalTopsoilReplacementTableRow.ThicknessColumn.ColumnName] = data.Thickness;
                totalRow[QuantitiesDataSet.TotalTopsoilReplacementTableRow.ThicknessDisplayDetailsColumn.ColumnName] = data.DisplayThickness;
                totalRow[QuantitiesDataSet.TotalTopsoilReplacementTableRow.AreaColumn.ColumnName] = data.Area;
                totals.Rows.Add(totalRow);
            }
        }

        /// <summary>
        /// Add any total information to the report.
        /// </summary>
        /// <param name="quantities">The report data set.</param>
        static public void AddTotalsToReport(IQuantitiesDataSet quantities)
        {
            TopsoilQuantity.CreateTotal(quantities.TopsoilStripping, quantities.TotalTopsoilStripping);
            TopsoilQuantity.CreateTotal(quantities.TopsoilReplacement, quantities.TotalTopsoilReplacement);
        }

        private static int SmartCompare(TopsoilQuantity q1, TopsoilQuantity q2)
        {
            return Compare.SmartCompare(q1._surfaceName, q2._surfaceName);
        }

        /// <summary>
        /// Add quantities for the features in the supplied selection set. These will also be incorporated in an
        /// entire site report.
        /// </summary>
        /// <param name="quantities">The report data set.</param>
        /// <param name="userSelections">The set of all selected features. Each selected feature's region will be computed within its layer severable group.</param>
        /// <param name="category">The type of layer, such as soil and topsoil.</param>
        /// <param name="takeOffSettings">Settings to use for report.</param>
        /// <param name="project">The project.</param>
        /// <param name="scope">The reporting scope.</param>
        static public void AddTopsoilAreasToReport(IQuantitiesDataSet quantities,
            List<Brimeto.Vce.Core.Components.UserSelection> userSelections,
            Brimeto.Vce.Gem.LayerSurfaceCategory category,
            Brimeto.Vce.Gem.TakeoffSettings takeOffSettings,
            Brimeto.Vce.Core.Components.Project project,
            ITakeoffReportCommandViewModel scope)
        {
            IEnumerable<ISnapIn> features;
            double defaultThickness;
            string key;
            ISnapIn feature;
            TopsoilQuantity tmpQuantity;
            features = null;
            defaultThickness = 0;
            key = null;
            bool hasStrippingObjects, hasReplacementObjects;

            hasStrippingObjects = category == LayerSurfaceCategory.topsoil && takeOffSettings.TopsoilRemovalObjectsSerial != 0;
            hasReplacementObjects = category == LayerSurfaceCategory.topsoil_replace && takeOffSettings.TopsoilReplacementObjectsSerial != 0;

            if (hasStrippingObjects)
            {
                features = takeOffSettings.TopsoilRemovalObjects;
                defaultThickness = takeOffSettings.TopsoilRemovalDepth;
                key = TopsoilSurface.TopsoilStripDepthAttributeKey;
            }
            if (hasReplacementObjects)
            {
                features = takeOffSettings.TopsoilReplacementObjects;
                defaultThickness = takeOffSettings.TopsoilReplacementDepth;
                key = TopsoilSurface.TopsoilReplacementDepthAttributeKey;
            }

            // report nothing if we don't have anything to report
            if (features == null)
            {
                return;
            }
                      
            IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject(project);

            // create filter that contains thickness and serial number of each boundary
            SortedList<int, TopsoilArea> areaFilterPerFeature = new SortedList<int, TopsoilArea>();
            
            foreach (ISnapIn item in features)
            {
                if (item is IPolyseg)
                {
                    double value = defaultThickness;
                    IDictionary<string, object> attributes = item.UserAttributes();
                    if (attributes.ContainsKey(key))
                    {
                        value = (double)attributes[key];
                    }
                    else if (attributes.ContainsKey(TopsoilSurface.TopsoilDepthAttributeKey))
                    {
                        value = (double)attributes[TopsoilSurface.TopsoilDepthAttributeKey];
                    }
                    if (Math.Abs(value) > 10)
                    {
                        value = 0.0;
                    }

                    int tableKey = (int)(value * 10 + 0.5);
                    if (0 == tableKey)
                    {
                        tableKey = 0x7fffffff;
                    }
                    while (areaFilterPerFeature.ContainsKey(tableKey))
                    {
                        ++tableKey;
                    }
                    TopsoilArea surfData;
                    surfData.depth = value;
                    surfData.serial = item.SerialNumber;
                    
                    areaFilterPerFeature.Add(tableKey, surfData);
                }
            }

            // add surface information to our filter area (so we can then filter with the exact topsoil areas)
            RegionBuilder areaFilter = new RegionBuilder(true)
            {
                LinearErrorTolerance = 0.001,
                PolysegExtensionDistance = takeOffSettings.RegionBuilderGapTolerance,
                MinimumAllowableArea = 0.0008
            };

            foreach (ISnapIn item in features)
            {
                if (item is IPolyseg)
                {
                    PolySeg polytmp = (PolySeg)((IHorizontalPolyseg)(item)).ComputePolySeg().Clone();
                    if (polytmp.NumberOfNodes < 4)
                    {
                        continue;
                    }
                    polytmp = polytmp.Linearize(
                        settings.HorzProximityTolerance, 100.0, 100.0, null, false);
                    double area;
                    Point3D centroid;
                    Side offsetSide;
                    polytmp.LinearArea(false, true, out area, out centroid, out offsetSide);
                    if (double.IsNaN(area))
                    {
                        continue;
                    }
                    double value = defaultThickness;
                    IDictionary<string, object> attributes = item.UserAttributes();
                    if (attributes.ContainsKey(key))
                    {
                        value = (double)attributes[key];
                    }
                    else if (attributes.ContainsKey(TopsoilSurface.TopsoilDepthAttributeKey))
                    {
                        value = (double)attributes[TopsoilSurface.TopsoilDepthAttributeKey];
                    }
                    if (Math.Abs(value) > 10)
                    {
                        value = 0.0;
                    }
                    TopsoilArea surfData;
                    surfData.serial = item.SerialNumber;
                    surfData.depth = value;

                    int tableKey = areaFilterPerFeature.IndexOfValue(surfData);
                    if (tableKey == -1)
                    {
                        tableKey = 0;
                    }
                    uint filterSerialNumber = (uint)(tableKey + 1);

                    if (offsetSide == Side.RIGHT)
                    {
                        polytmp.UserDefinedAttributes.Add((uint)0);
                        polytmp.UserDefinedAttributes.Add(filterSerialNumber);
                    }
                    else
                    {
                        polytmp.UserDefinedAttributes.Add(filterSerialNumber);
                        polytmp.UserDefinedAttributes.Add((uint)0);
                    }
                    areaFilter.Add(polytmp);
                }
            }
            areaFilter.Build();

            // our filter is now complete

            // create a region AOI for this filter
            RegionAOI regionAOI = new RegionAOI(project, userSelections, areaFilter);
            bool removal = category == LayerSurfaceCategory.topsoil;
            Model3D existingTopsoilGem = project.Concordance.Lookup(takeOffSettings.ExistingSurface) as Model3D;

            // if no user selections then report for the whole site
            if (userSelections.Count > 0)
            {
                regionAOI.Build();

                // for each severable group with user features get their areas
                foreach (Brimeto.Vce.Core.Components.UserSelection currentUserSelection in userSelections)
                {
                    // get side >0 area and boundary areas
                    Dictionary<uint, double> areaDictionaryByFilterSerialNumber =
                        regionAOI.GetArea(currentUserSelection.SerialNumber);
                    Dictionary<uint, List<PolySeg>> polysegDictionaryByFilterSerialNumber =
                        regionAOI.GetAreaBoundary(currentUserSelection.SerialNumber);

                    List<TopsoilQuantity> unsortedList = new List<TopsoilQuantity>();

                    // for each serial number
                    foreach (uint key2 in areaDictionaryByFilterSerialNumber.Keys)
                    {
                        // get area for this serial number
                        double area = areaDictionaryByFilterSerialNumber[key2];
                        if (area <= 0)
                        {
                            continue;
                        }

                        // recompute planimetric area if desired
                        double planimetricArea = area;
                        double surfaceArea = area;
                        if (takeOffSettings.AlwaysOutputPlanarAndSurfaceArea)
                        {
                            List<PolySeg> areaBoundary = polysegDictionaryByFilterSerialNumber[key2];
                            TopsoilQuantity.GetAreasForTopsoil(existingTopsoilGem, areaBoundary,
                                takeOffSettings, project, settings, out planimetricArea, out surfaceArea);
                            if (Math.Abs(area - surfaceArea) > 0.0008 * area + 0.1)
                            {
                                if ((null != quantities) && (null != quantities.WarningTable))
                                {
                                    QuantitiesDataSet.WarningTableRow warningRow = quantities.WarningTable.NewWarningTableRow();
                                    warningRow.Message = string.Format(Strings.TakeoffEngine_TopsoilAreaMismatch,
                                        currentUserSelection.Name, existingTopsoilGem.Name);
                                    quantities.WarningTable.Rows.Add(warningRow);
                                }
                            }
                        }

                        TopsoilArea surfData = areaFilterPerFeature.Values[(int)key2 - 1];
                        feature = project.Concordance.Lookup(surfData.serial);

                        tmpQuantity = new TopsoilQuantity(area,
                            feature, removal, project, surfaceArea, planimetricArea, scope);

                        // add item to sorted list for output using built-in List sort with comparison function to del proc
                        unsortedList.Add(tmpQuantity);
                    }

                    // sort the list into ascending order
                    unsortedList.Sort(TopsoilQuantity.SmartCompare);

                    // output from the sorted list
                    foreach (TopsoilQuantity item in unsortedList)
                    {
                        item.AddQuantityToReport(quantities, currentUserSelection.Name);
                    }
                }
            }
            else
            {
                regionAOI.BuildSite();

                // get side >0 area
                Dictionary<uint, double> areaDictionaryByFilterSerialNumber = regionAOI.GetArea(0);
                Dictionary<uint, List<PolySeg>> polysegDictionaryByFilterSerialNumber =
                    regionAOI.GetAreaBoundary(0);

                string scopeName = AssemblyContext.GetResourceString("109941", true);
                List<TopsoilQuantity> unsortedList = new List<TopsoilQuantity>();
                // for each serial number
                foreach (uint key2 in areaDictionaryByFilterSerialNumber.Keys)
                {
                    // get area for this serial number
                    double area = areaDictionaryByFilterSerialNumber[key2];
                    if (area <= 0)
                    {
                        continue;
                    }

                    // recompute planimetric area if desired
                    double planimetricArea = 0.0;
                    double surfaceArea = 0.0;
                    if (takeOffSettings.AlwaysOutputPlanarAndSurfaceArea)
                    {
                        List<PolySeg> areaBoundary = polysegDictionaryByFilterSerialNumber[key2];
                        TopsoilQuantity.GetAreasForTopsoil(existingTopsoilGem, areaBoundary,
                            takeOffSettings, project, settings, out planimetricArea, out surfaceArea);
                        if (Math.Abs(area - surfaceArea) > 0.0008 * area + 0.1)
                        {
                            if ((null != quantities) && (null != quantities.WarningTable))
                            {
                                QuantitiesDataSet.WarningTableRow warningRow = quantities.WarningTable.NewWarningTableRow();
                                warningRow.Message = string.Format(Strings.TakeoffEngine_TopsoilAreaMismatch_EntireSite,
                                    existingTopsoilGem.Name);
                                quantities.WarningTable.Rows.Add(warningRow);
                            }
                        }
                    }

                    TopsoilArea surfData = areaFilterPerFeature.Values[(int)key2 - 1];
                    feature = project.Concordance.Lookup(surfData.serial);

                    tmpQuantity = new TopsoilQuantity(
                        area, feature, removal,
                        project, surfaceArea, planimetricArea, scope);

                    // add item to sorted list for output using built-in List sort with comparison function to del proc
                    unsortedList.Add(tmpQuantity);
                }

                // sort the list into ascending order
                unsortedList.Sort(TopsoilQuantity.SmartCompare);

                // output from the sorted list
                foreach (TopsoilQuantity item in unsortedList)
                {
                    item.AddQuantityToReport(quantities, scopeName);
                }
            }
        }

        /// <summary>
        /// Keeps the closed boundary segments, linearized and without zero length ones.
        /// </summary>
        /// <param name="region">Boundary segments.</param>
        /// <param name="settings">Model settings.</param>
        /// <returns>The cleaned boundary segments.</returns>
        private static List<PolySeg> CleanBoundarySegments(List<PolySeg> region, 
            IModel3DCompSettings settings)
        {
            List<PolySeg> ret = new List<PolySeg>();
            foreach (PolySeg seg in region)
            {
                if (!seg.IsClosed)
                {
                    continue;
                }
                PolySeg testseg = seg.Linearize(settings.HorzProximityTolerance,
                    settings.VertProximityTolerance,
                    settings.MaximumSegmentLength, 100, null, false, 0);
                testseg.DeleteZeroLengthSegments();
                if (testseg.IsZeroLength())
                {
                    continue;
                }
                ret.Add(testseg);
            }
            return ret;
        }

        /// <summary>
        /// Computes the planimetric and surface areas for a region within the given boundary.
        /// </summary>
        /// <param name="existingTopsoilGem">Existing topsoil gem.</param>
        /// <param name="boundary">Boundary for filter.</param>
        /// <param name="takeOffSettings">Setting to use.</param>
        /// <param name="project">Project.</param>
        /// <param name="settings">Model settings.</param>
        /// <param name="planimetricArea">Calculated planimetric area.</param>
        /// <param name="surfaceArea">Calcualted surface area.</param>
        private static void GetAreasForTopsoil(Model3D existingTopsoilGem,
            List<PolySeg> boundary, TakeoffSettings takeOffSettings,
            Brimeto.Vce.Core.Components.Project project, IModel3DCompSettings settings,
            out double planimetricArea, out double surfaceArea)
        {
            if (!takeOffSettings.AlwaysOutputPlanarAndSurfaceArea)
            {
                planimetricArea = 0.0;
                surfaceArea = 0.0;
                return;
            }
            // get rid of the open polysegs and any zero length ones
            boundary = CleanBoundarySegments(boundary, settings);
            if (boundary.Count < 1)
            {
                planimetricArea = 0.0;
                surfaceArea = 0.0;
                return;
            }
            Gem gem = CreateClippedGem(existingTopsoilGem, boundary, settings);
            GetAreas(existingTopsoilGem, gem, boundary, out surfaceArea, out planimetricArea);
        }

        private static bool GetAreas(Model3D existingTopsoilGem,
            Gem boundaryGem, List<PolySeg> boundary,
            out double surfaceArea, out double planimetricArea)
        {
            if (boundaryGem == null || boundary.Count < 1)
            {
                surfaceArea = 0.0;
                planimetricArea = 0.0;
                return false;
            }
            RegionBuilder boundaryRegion = new RegionBuilder()
            {
                LinearErrorTolerance = 0.001,
                PolysegExtensionDistance = 0.0,
                MinimumAllowableArea = 0.1
            };

            foreach (PolySeg seg in boundary)
            {
                boundaryRegion.Add(seg);
            }
            boundaryRegion.Build(EdgeMerging.eMergeEdges);

            if (boundaryRegion.Regions().Count < 1)
            {
                surfaceArea = 0.0;
                planimetricArea = 0.0;
                return false;
            }
            surfaceArea = 0.0;
            planimetricArea = 0.0;
            foreach (Region region in boundaryRegion.Regions())
            {
                GetAreasForTopsoilInner(existingTopsoilGem, boundaryGem,
                    region, false, ref surfaceArea, ref planimetricArea);
            }
            return true;
        }

        /// <summary>
        /// Computes the planimetric and surface areas for the given boundary/ existing surface
        /// </summary>
        /// <param name="existingTopsoilGem">Gem of the existing topsoil surface</param>
        /// <param name="boundaryGem">Gem of new topsoil surface used for comparison</param>
        /// <param name="region">Boundary of new topsoil surface</param>
        /// <param name="isHole">True if the region is a hole in its parent region.</param>
        /// <param name="surfaceArea">Computed surface area</param>
        /// <param name="planimetricArea">Cumputed planimetric area</param>
        private static void GetAreasForTopsoilInner(Model3D existingTopsoilGem,
            Gem boundaryGem, Region region, bool isHole,
            ref double surfaceArea, ref double planimetricArea)
        {
            PolySeg polyseg = region.AreaPolyseg();
            double paretmp, saretmp;
            bool ok = boundaryGem.GetAreas(polyseg, out saretmp, out paretmp, true);
            if (ok)
            {
                if (isHole)
                {
                    surfaceArea -= saretmp;
                    planimetricArea -= paretmp;
                }
                else
                {
                    surfaceArea += saretmp;
                    planimetricArea += paretmp;
                }

                foreach (Region child in region.ChildRegions())
                {
                    GetAreasForTopsoilInner(existingTopsoilGem, boundaryGem,
                        child, !isHole, ref surfaceArea, ref planimetricArea);
                }
            }
        }

        /// <summary>
        /// Create a gem which is clipped by the topsoil boundary.
        /// </summary>
        /// <param name="existingTopsoilGem">Existing tpsoil surface.</param>
        /// <param name="boundary">Boundary of desired area.</param>
        /// <param name="settings">Calculations settings.</param>
        /// <returns>The Gem.</returns>
        private static Gem CreateClippedGem(Model3D existingTopsoilGem, 
            List<PolySeg> boundary, IModel3DCompSettings settings)
        {
            Gem boundaryGem = existingTopsoilGem.Gem.Clone() as Gem;

            // suppress warnings from gem allow us to operate gem clipping
            boundaryGem.Flag2Vertices(false);
            boundaryGem.ClearWarnings();
            boundaryGem.TreatAllEdgesAsBreaklines();
            boundaryGem.IsLimited = false;

            foreach (PolySeg seg in boundary)
            {
                ModelBoundaries.ProfilePolyseg(existingTopsoilGem, 
                    boundaryGem, seg, false, false, 0, 0.0, null);
            }
            return boundaryGem;
        }

        /// <summary>
        /// Create a boundary gem and scaled boundary segments
        /// </summary>
        /// <param name="existingTopsoilGem">Existing topsoil.</param>
        /// <param name="boundary">Boundary for clipping.</param>
        /// <param name="settings">Model settings.</param>
        /// <param name="scaledBoundary">Adjusted boundary for clipping.</param>
        /// <returns>The Gem.</returns>
        private static Gem CreateClippedGem(Model3D existingTopsoilGem,
            List<PolySeg> boundary, IModel3DCompSettings settings,
            out List<PolySeg> scaledBoundary)
        {
            Gem boundaryGem = existingTopsoilGem.Gem.Clone() as Gem;
            scaledBoundary = new List<PolySeg>();
            
            foreach (PolySeg seg in boundary)
            {
                PolySeg polyseg = seg.Linearize(settings.HorzProximityTolerance,
                    settings.VertProximityTolerance,
                    settings.MaximumSegmentLength, 100,
                    null, false, 0);
                scaledBoundary.Add(polyseg);
                polyseg.DeleteZeroLengthSegments();
                polyseg.CompressRedundantNodes(0.1);
                List<Point3D> nodes = new List<Point3D>();

                foreach (Brimeto.Vce.Geometry.PolySeg.Node.Node node in polyseg.Nodes())
                {
                    nodes.Add(node.Point);
                }
                boundaryGem.AddDrapelines(false, nodes.ToArray(), nodes.Count);

            }
            boundaryGem.ReconstructSurfaceNotRemoveVertices();
            boundaryGem.RemoveTemporaryBreaklines();
            boundaryGem.ClearWarnings();
            boundaryGem.Compact();
            return boundaryGem;
        }

        /// <summary>
        /// Create a boundary gem.
        /// </summary>
        /// <param name="existingTopsoilGem">Existing topsoil.</param>
        /// <param name="boundary">Boundary for clipping.</param>
        /// <param name="settings">Model settings.</param>
        /// <returns>The Gem.</returns>
        private static Gem CreateClippedGem2(Model3D existingTopsoilGem,
            List<PolySeg> boundary, IModel3DCompSettings settings)
        {
            Gem boundaryGem = existingTopsoilGem.Gem.Clone() as Gem;

            foreach (PolySeg seg in boundary)
            {
                PolySeg polyseg = seg.Linearize(settings.HorzProximityTolerance,
                    settings.VertProximityTolerance,
                    settings.MaximumSegmentLength, 100, null, false, 0);
                polyseg.DeleteZeroLengthSegments();
                polyseg.CompressRedundantNodes(0.1);
                List<Point3D> nodes = new List<Point3D>();
                foreach (Brimeto.Vce.Geometry.PolySeg.Node.Node node in polyseg.Nodes())
                {
                    nodes.Add(node.Point);
                }
                boundaryGem.AddDrapelines(false, nodes.ToArray(), nodes.Count);

            }
            boundaryGem.ReconstructSurfaceNotRemoveVertices();
            boundaryGem.RemoveTemporaryBreaklines();
            boundaryGem.ClearWarnings();
            boundaryGem.Compact();
            return boundaryGem;
        }
        #endregion

        #region Internal Types

        private class TotalRow
        {
            private double _thickness;
            private string _displayThickness;
            private string _name;
            private double _area;

            public double Thickness
            {
                get
                {
                    return this._thickness;
                }
                set
                {
                    this._thickness = value;
                }
            }
            public string DisplayThickness
            {
                get
                {
                    return this._displayThickness;
                }
                set
                {
                    this._displayThickness = value;
                }
            }
            public string Name
            {
                get
                {
                    return this._name;
                }
                set
                {
                    this._name = value;
                }
            }
            public double Area
            {
                get
                {
                    return this._area;
                }
                set
                {
                    this._area = value;
                }
            }
        
            public TotalRow(string name, double thickness, string displayThickness, double area)
            {
                Name = name;
                Thickness = thickness;
                DisplayThickness = displayThickness;
                Area = area;
            }
        }
        private struct TopsoilArea
        {
            public double depth;
            public uint serial;
        }
        #endregion

        #region Member variables
        private readonly bool _isSiteSummary;
        private double m_area;
        private readonly double _surfaceArea;
        private readonly double _planimetricArea;
        private ISnapIn _feature;
        private readonly bool _isRemoval;
        private string _surfaceName;
        private readonly double _range;
        private readonly double _thickness;
        #endregion
    }
}
