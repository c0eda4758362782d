/*
 * Defines an abstract scored area entity built from polygon outlines and child condition items. It
 * saves and loads its layer, fill, child visibility, polygons, area and score, and draws itself
 * through the graphics cache of the nearest view up its site chain. It can also add a centred text
 * label. On calculate notifications it groups its valid child conditions by classification and
 * severity, turns each group into a density against the area and looks up a deduct value. It
 * reduces those values to a maximum corrected deduct value, sets the score to PciMax minus it, and
 * picks a fill colour from score bands. Property changes go through nested transaction commands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.DataBinding.Validation;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Core.TransactionHelpers;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Core.UnitServices;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
    public abstract partial class PciBase : EntityContainerBase, IRepresentGraphically, ICanPopulateGraphicsCache, IName, ICanMarkGraphicsDirty, ICanHideChildItems
    {
        public abstract string Name { get; }
        public abstract bool VisualizeEntityLabels { get; }
        public abstract PciChildItemType ChildItemType { get; }

        public abstract IEnumerable<T> GetConditionsEnumerable<T>();

        #region Outer
        /// <summary>
        /// Starts on the default layer id. WriteBody passes this same id as the fallback to
        /// AddComponentIfValid.
        /// </summary>
        private uint m_Layer = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);
        private byte m_FillTransparency = 0;
        private System.Drawing.Color m_FillColor = Color.White;
        private bool m_ChildsVisible;
        /// <summary>
        /// Each array is one polygon outline. Reads return a read-only wrapper, and appending goes
        /// through the AppendPolygonPoints command.
        /// </summary>
        private List<Point3D[]> m_PolygonPoints = new List<Point3D[]>();

        protected PciBase(uint serialNumber) : base(serialNumber)
        {
        }

        /// <summary>
        /// Like the other setters below, this one does nothing when the value is unchanged.
        /// Otherwise it hands the new value to a transaction command, so the field is written by
        /// the command's SetValue and not here.
        /// </summary>
        public uint Layer
        {
            get { return this.m_Layer; }
            set
            {
                if (this.m_Layer != value)
                    ExecuteTransactionCommand(new ChangeLayer(this, value));
            }
        }

        public byte FillTransparency
        {
            get { return this.m_FillTransparency; }
            set
            {
                // Validation runs only for a changed value and before the command is issued, so a
                // rejected value throws ValidationException and leaves nothing on the transaction
                // collector.
                if (this.m_FillTransparency != value)
                {
                    ThrowIfInvalid(ValidityOfFillTransparency(value));
                    this.ExecuteTransactionCommand(new ChangeFillTransparency(this, value));
                }
            }
        }

        public Color FillColor
        {
            get { return this.m_FillColor; }
            set
            {
                if (this.m_FillColor != value)
                    ExecuteTransactionCommand(new ChangeFillColor(this, value));
            }
        }

        /// <summary>
        /// Virtual, so derived entities can change how the flag is read or set. The
        /// ChangeChildsVisible command redraws the children and raises ChildsVisibleUpdated once
        /// the value is applied.
        /// </summary>
        public virtual bool ChildsVisible
        {
            get
            {
                return this.m_ChildsVisible;
            }
            set
            {
                if (this.m_ChildsVisible != value)
                {
                    this.ExecuteTransactionCommand(new ChangeChildsVisible(this, value));
                }
            }
        }

        public IReadOnlyCollection<Point3D[]> PolygonPoints { get { return this.m_PolygonPoints.AsReadOnly(); } }

        private double m_Area = 0;
        /// <summary>
        /// Public setter, but CalculatePciScore reads m_Area directly as the denominator of every
        /// distress density, so changing the area changes the next computed score.
        /// </summary>
        public double Area
        {
            get { return this.m_Area; }
            set
            {
                if (this.m_Area != value)
                    this.ExecuteTransactionCommand(new ChangeArea(this, value));
            }
        }

        private int m_PciScore = 0;
        /// <summary>
        /// The setter is private, so the score changes only through CalculateAndSetPciScore or when
        /// ReadBody loads it.
        /// </summary>
        public int PciScore
        {
            get { return this.m_PciScore; }
            private set
            {
                if (this.m_PciScore != value)
                    this.ExecuteTransactionCommand(new ChangePciScore(this, value));
            }
        }

        /// <summary>
        /// Sums only the positive CutFillVolume values of conditions that implement IHasVolume.
        /// Conditions of other types are left out by GetConditionsEnumerable.
        /// </summary>
        public double TotalFillVolume
        {
            get { return this.GetConditionsEnumerable<IHasVolume>().Where(cond => cond.CutFillVolume > 0).Sum(cond => cond.CutFillVolume); }
        }

        /// <summary>
        /// Sums only the negative values, so the result is zero or negative. For example, volumes
        /// of 5, -3 and -2 give -5 here and 5 for TotalFillVolume.
        /// </summary>
        public double TotalCutVolume
        {
            get { return this.GetConditionsEnumerable<IHasVolume>().Where(cond => cond.CutFillVolume < 0).Sum(cond => cond.CutFillVolume); }
        }

        /// <summary>
        /// Raised by ChangeChildsVisible after the children and this entity have been marked for
        /// redraw.
        /// </summary>
        public event EventHandler ChildsVisibleUpdated;
        #endregion

        #region Overrides of SnapInData
        protected virtual bool VisualizeEntity => true;

        public override string Description => this.Name;

        public override void Message(NotificationMessage Msg, object obj)
        {
            switch (Msg)
            {
                case NotificationMessage.NM_ReasonForCalculate:
                case NotificationMessage.NM_Calculate:
                    // Both calculate messages carry NMCalculateEventArgs. The score is recomputed
                    // unless the reason includes the LocalData_XML flag or equals
                    // ChangedNonBlockData exactly. The layer, fill colour, transparency and
                    // child-visibility commands report ChangedNonBlockData, which this check
                    // leaves out of rescoring.
                    var reason = ((NMCalculateEventArgs)obj).Reason;
                    if (((reason & ReasonForCalculate.LocalData_XML) == 0) && (reason != ReasonForCalculate.ChangedNonBlockData))
                    {
                        this.CalculateAndSetPciScore();
                        this.SetColorBasedOnPciScore();
                    }
                    // Redraw is queued for every calculate message, even when the score was not
                    // recomputed.
                    this.MarkGraphicsDirty();
                    break;
                case NotificationMessage.NM_ItemChanged:
                    // Here obj is the serial of the changed item. Redraw only when that item is
                    // this entity's own layer, since its visibility and snapping come from that
                    // layer.
                    if ((uint)obj == this.m_Layer)
                        this.MarkGraphicsDirty();
                    break;
            }

            base.Message(Msg, obj);
        }
        #endregion

        #region Overrides of EntityContainerBase
        public override void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
            // The snapshot command is issued before the base deletion runs, and its Unexecute
            // reads the saved body back.
            transactionManager.Do(new DeleteStateCmd(this));
            base.DeleteState(concordance, transactionManager);
        }

        /// <summary>
        /// Writes a nested structure: one sub-sink per polygon, each holding one sub-sink per point
        /// with X, Y and Z. ReadPolygonPoints expects exactly this layout.
        /// </summary>
        private static void WritePolygonPoints(List<Point3D[]> polygonPoints, IPersistentComponentSink sink)
        {
            var arraySinks = new IPersistentComponentSink[polygonPoints.Count];
            for (int i = 0; i < arraySinks.Length; ++i)
            {
                var arraySink = sink.NewSubSink();
                WritePolygonPointArray(polygonPoints[i], arraySink);

                // This must last so it doesn't flush the sink immediately
                arraySinks[i] = arraySink;
            }
            sink.AddValue(PciPropertyName.PolygonPoints, arraySinks);
        }

        private static void WritePolygonPointArray(Point3D[] polygonPoints, IPersistentComponentSink sink)
        {
            var sinks = new IPersistentComponentSink[polygonPoints.Length];
            for (int i = 0; i < sinks.Length; ++i)
            {
                var pointSink = sink.NewSubSink();
                WritePolygonPoint(polygonPoints[i], pointSink);
                // This must last so it doesn't flush the sink immediately
                sinks[i] = pointSink;
            }
            sink.AddValue(PciPropertyName.PolygonPointArray, sinks);
        }

        private static void WritePolygonPoint(Point3D pciPoint, IPersistentComponentSink sink)
        {
            sink.AddValue(PciPropertyName.PciPointX, pciPoint.X);
            sink.AddValue(PciPropertyName.PciPointY, pciPoint.Y);
            sink.AddValue(PciPropertyName.PciPointZ, pciPoint.Z);
        }

        /// <summary>
        /// Rebuilds the list in the same order it was written. An empty saved array gives an empty
        /// list.
        /// </summary>
        private static List<Point3D[]> ReadPolygonPoints(IPersistentComponentSource source)
        {
            List<Point3D[]> rtnval;
            var polygonPointArrays = (IPersistentComponentSource[])source.GetArray(PciPropertyName.PolygonPoints);
            rtnval = new List<Point3D[]>();
            for (int i = 0; i < polygonPointArrays.Length; i++)
            {
                rtnval.Add(ReadPolygonPointArray(polygonPointArrays[i]));
            }
            return rtnval;
        }

        private static Point3D[] ReadPolygonPointArray(IPersistentComponentSource source)
        {
            IPersistentComponentSource[] pointSources = (IPersistentComponentSource[])source.GetArray(PciPropertyName.PolygonPointArray);
            Point3D[] rtnval = new Point3D[pointSources.Length];
            for (int i = 0; i < pointSources.Length; i++)
            {
                var pointSource = pointSources[i];
                rtnval[i] = new Point3D(pointSource.GetDouble(PciPropertyName.PciPointX),
                                        pointSource.GetDouble(PciPropertyName.PciPointY),
                                        pointSource.GetDouble(PciPropertyName.PciPointZ));
            }
            return rtnval;
        }

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            // FillTransparency is stored as an int and narrowed back to a byte. FillColor is
            // stored as a packed ARGB int and rebuilt with Color.FromArgb.
            m_Layer = source.GetComponent(PciPropertyName.Layer);
            m_FillTransparency = (byte)source.GetInt32(PciPropertyName.FillTransparency);
            base.ReadBody(concordance, transactionManager, source);
            m_ChildsVisible = source.GetBoolean(PciPropertyName.ChildsVisible);
            // Replaces the list instance rather than filling it, so any earlier PolygonPoints
            // wrapper still sees the old list.
            m_PolygonPoints = ReadPolygonPoints(source);
            m_Area = source.GetDouble(PciPropertyName.Area);
            m_PciScore = source.GetInt32(PciPropertyName.PciScore);
            m_FillColor = Color.FromArgb(source.GetInt32(PciPropertyName.FillColor));
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            // Writes the same properties ReadBody reads. The base body is written last here but
            // read in the middle there.
            sink.AddComponentIfValid(PciPropertyName.Layer, m_Layer, unchecked((uint)InvariantComponentIds.DefaultLayer));
            sink.AddValue(PciPropertyName.FillTransparency, (int)m_FillTransparency);
            sink.AddValue(PciPropertyName.FillColor, m_FillColor.ToArgb());
            sink.AddValue(PciPropertyName.ChildsVisible, m_ChildsVisible);
            WritePolygonPoints(m_PolygonPoints, sink);
            sink.AddValue(PciPropertyName.Area, m_Area);
            sink.AddValue(PciPropertyName.PciScore, m_PciScore);
            base.WriteBody(concordance, sink);
        }

        public override void SetSite(object site)
        {
            base.SetSite(site);
            // Queues a redraw once attached. Before a site exists, GetViewSite returns null and
            // MarkGraphicsDirty does nothing.
            MarkGraphicsDirty();
        }
        public override void ClearSite()
        {
            // Looked up before base.ClearSite, while the site chain can still reach the view that
            // holds this entity in its cache.
            var viewSite = this.GetViewSite();
            if (viewSite != null)
                viewSite.RemoveFromGraphicsCache(SerialNumber);

            base.ClearSite();
        }
        #endregion Overrides of EntityBase

        #region Implementation of IRepresentGraphically
        public bool CanTransform => true;

        public bool AllowPicking(IRenderingFilter filter)
        {
            // Picking follows the Snappable flag of the filter's override for this entity's layer.
            var layer = filter.GetLayerOverride(m_Layer);
            return layer.Snappable;
        }

        public bool IsVisible(IRenderingFilter filter)
        {
            // The entity is hidden whenever the filter hides the linear imitation type. Only after
            // that is the layer's own visibility checked.
            if (filter.GetImitationTypeOverride(ImitationTypeAdministrator.LinearTypeHandle).Visible == false)
                return false;

            return filter.GetLayerOverride(m_Layer).Visible;
        }

        public ResultsOfTransform Transform(TransformData transform)
        {
            // Reports NotDone, so a transform leaves the entity unchanged.
            return ResultsOfTransform.NotDone;
        }

        // We are not a snappable entity by default
        public Point3D[] GetSnapPoints(ICoordinateSystemDefinition csd, SnapMode mode, Point3D pickPoint, Point3D lastPoint)
        {
            return new Point3D[0];
        }

        public PolySeg[] GetIntersectionPolysegs()
        {
            // Returns an empty array, so nothing intersects against this entity.
            return new PolySeg[0];
        }

        /// <summary>
        /// Adds this entity first, then recurses into each child that can fill the cache, so a
        /// whole subtree of labels and conditions is registered in one call.
        /// </summary>
        public void PopulateGraphicsCache(IGraphicsCacheFiller requestingCache)
        {
            requestingCache.AddToGraphicsCache(this.SerialNumber);
            foreach (ICanPopulateGraphicsCache child in this.OfType<ICanPopulateGraphicsCache>())
            {
                child.PopulateGraphicsCache(requestingCache);
            }
        }
        #endregion

        #region Override of ICanMarkGraphicsDirty
        /// <summary>
        /// Does nothing when no view is up the site chain. Otherwise it adds the serial to the
        /// view's graphics cache, which is how redraw is requested throughout this class.
        /// </summary>
        public void MarkGraphicsDirty()
        {
            var site = this.GetViewSite();
            if (site == null)
                return;
            site.AddToGraphicsCache(this.SerialNumber);
        }
        #endregion

        #region Public API
        public void AddPolygonPoints(IEnumerable<Point3D> points)
        {
            // The points are copied into an array here, and the command clones that array again,
            // so a lazy or reused input sequence cannot change what gets appended.
            this.ExecuteTransactionCommand(new AppendPolygonPoints(this, points.ToArray()));
        }

        public void CreateCadLabel()
        {
            // With no polygons there is nothing to centre on or size from, and no label is
            // created.
            if (this.PolygonPoints.Count == 0)
                return;
            
            double area = 0;
            Point3D ptCenter = new Point3D(0, 0, 0);

            // Sums the polygon areas and adds up the centroids. Each centroid's Z is lifted to the
            // top of its polygon's bounding box, so the label sits at the highest point rather
            // than the mean height.
            foreach(var points in this.PolygonPoints)
            {
                var polySeg = new PolySeg();
                polySeg.Add(points);

                polySeg.Area(out var polyArea, out var centroid, out var side);
                          
                area += polyArea;

                var boundingBox = polySeg.BoundingBox;
                centroid.Z = boundingBox.ptMax.Z;
                ptCenter += centroid;
            }
            // Plain average of the centroids, not weighted by area. For example, centroids (0,0)
            // and (10,4) with top Z values 2 and 6 give (5,2,4).
            ptCenter = new Point3D(ptCenter.X / this.PolygonPoints.Count, ptCenter.Y / this.PolygonPoints.Count, ptCenter.Z / this.PolygonPoints.Count);

            // Text height grows with the square root of the total area, so the label scales with
            // the linear size of the region.
            double textHeight = CommonCalc.HeightDivisorForMText * Math.Sqrt(area);

            MText mText = Add<MText>();
            mText.AttachPoint = AttachmentPoint.MiddleCenter;
            mText.Point0 = ptCenter;
            mText.Height = textHeight;
            mText.TextString = Name;
            mText.Visible = VisualizeEntityLabels;
            var pciCollection = GetPciCollection();
            var labelLayerSerial = pciCollection.LabelLayerSerial;
            // Uses the collection's label layer only when its serial resolves to a Layer. A zero
            // serial, or one pointing at another kind of component, falls back to this entity's
            // layer.
            if (labelLayerSerial != 0 && MyConcordance.Lookup(labelLayerSerial) is Brimeto.Vce.Core.Components.Layer)
                mText.Layer = labelLayerSerial;
            else
                mText.Layer = Layer;
            var textStyleSerial = pciCollection.TextStyleSerial;
            // The style is applied only when the serial resolves to a TextStyle. Its flip, width,
            // oblique and white-out settings are copied onto the text as well as the style serial.
            if (textStyleSerial != 0 && MyConcordance.Lookup(textStyleSerial) is TextStyle textStyle)
            {
                mText.TextStyleSerial = textStyle.SerialNumber;

                mText.AutoFlip = textStyle.AutoFlip;
                mText.WidthFactor = textStyle.WidthFactor;
                mText.ObliqueAngle = textStyle.ObliqueAngle;
                mText.AddWhiteOut = textStyle.WhiteOut;
            }
        }
        #endregion

        #region Private Helper Functions
        /// <summary>
        /// Walks up through GetSite, returning the first site that is an IViewSite. It returns null
        /// when the chain ends or reaches a site that is not an IProjectEntity.
        /// </summary>
        private IViewSite GetViewSite()
        {
            var parent = GetSite() as IProjectEntity;
            while(!(parent is IViewSite))
            {
                if (parent == null)
                    return null;

                parent = parent.GetSite() as IProjectEntity;
            }

            return parent as IViewSite;
        }

        /// <summary>
        /// Same walk as GetViewSite, but stops at the enclosing PciCollection, or returns null if
        /// none is found.
        /// </summary>
        public PciCollection GetPciCollection()
        {
            var parent = GetSite() as IProjectEntity;
            while (!(parent is PciCollection))
            {
                if (parent == null)
                    return null;

                parent = parent.GetSite() as IProjectEntity;
            }

            return parent as PciCollection;
        }

        /// <summary>
        /// One entry per classification and severity pair, holding the summed quantity of that
        /// pair's conditions.
        /// </summary>
        private class DistressGroup
        {
            public PciAllClassificationType Classification { get; set; }
            public PciSeverityLevel Severity { get; set; }
            public double DistressQuantityInFeet { get; set; }
            public double DistressQuantityInDisplay { get; set; }
            public Unit DistressQuantityUnit { get; set; }
        }

        /// <summary>
        /// Uses only conditions that report IsValid, grouped by classification and severity.
        /// Quantities in feet and metres are summed per group. The seed unit is replaced at each
        /// step, so the group keeps the display unit of its last condition. No valid conditions
        /// gives an empty list.
        /// </summary>
        private List<DistressGroup> OnCalculateStreamlineDistressValues()
        {
            return this.GetConditionsEnumerable<ICanBeUsedInPciScoreCalculation>()
                .Where(cond => cond.IsValid)
                .GroupBy(condition => (condition.AllClassificationType, condition.SeverityLevel),
                condition => (condition.GetDistressQuantity(Unit.Foot),
                              condition.GetDistressQuantity(Unit.Meter),
                              condition.DistressDisplayUnit),
                (key, quantities) =>
                {
                    var (DistressQuantityInFeet, DistressQuantityInMeter, DistressQuantityUnit) = quantities.Aggregate(
                                                (0d, 0d, default(Unit)),
                                                (sum, val) => (sum.Item1 + val.Item1, sum.Item2 + val.Item2, val.Item3));

                    return new DistressGroup
                    {
                        Classification = key.AllClassificationType,
                        Severity = key.SeverityLevel,
                        DistressQuantityInFeet = DistressQuantityInFeet,
                        DistressQuantityInDisplay = DistressQuantityInMeter,
                        DistressQuantityUnit = DistressQuantityUnit
                    };
                })
                .ToList();
        }

        /// <summary>
        /// One step of the corrected-deduct calculation: the values used, how many exceeded
        /// MAX_DV_FOR_CDV, their total and the corrected value looked up for them.
        /// </summary>
        public class CDVCalculationData
        {
            public List<double> DeductValues { get; set; }
            public int GreaterThan2Count { get; set; }
            public double CDV { get; set; }
            public double Total { get; set; }
        }

        /// <summary>
        /// Full breakdown returned by CalculatePciScore, so callers can show the intermediate
        /// groups and steps as well as the final score.
        /// </summary>
        public class PciCalculationData
        {
            public List<CDVCalculationData> CDVCalculationData { get; set; }
            public List<ConditionGroupData> ConditionGroups { get; set; }
            public double MaxCDV { get; set; }
            public int PciScore { get; set; }
        }

        public class ConditionGroupData
        {
            public PciAllClassificationType Classification { get; set; }
            public PciSeverityLevel Severity { get; set; }
            public double DistressQuantityInDisplay { get; set; }
            public double DistressDensityInDisplay { get; set; }
            public double DeductValue { get; set; }
        }

        /// <summary>
        /// With at most one value above MAX_DV_FOR_CDV, the corrected value is just the plain sum
        /// of all deduct values. In that case one step is recorded with an empty DeductValues list,
        /// and an empty input gives 0.
        /// </summary>
        private (double maxCDV, List<CDVCalculationData> data) OnCalculateCorrectedDeductValue(List<double> deductValues)
        {
            var greaterThan2Count = deductValues.Count(val => val > DistressValue.MAX_DV_FOR_CDV);
            if (greaterThan2Count <= 1)
            {
                var sum = deductValues.Sum();
                return (sum, new List<CDVCalculationData>{ new CDVCalculationData
                {
                    DeductValues = new List<double>(),
                    GreaterThan2Count = greaterThan2Count,
                    CDV = sum,
                    Total = sum
                }});
            }

            // Sorts the caller's list in place, largest first. The count of values kept, m, then
            // depends on the largest deduct value and is capped at NUM_DVS_CDV_FORMULA_MAX.
            deductValues.Sort((a, b) => b.CompareTo(a));
            double m = DistressValue.NUM_DVS_CDV_FORMULA + (DistressValue.NUM_DVS_CDV_FORMULA_MULTIPLIER * (CommonCalc.PciMax - deductValues.First()));
            m = Math.Min(m, DistressValue.NUM_DVS_CDV_FORMULA_MAX);

            int i = 0;
            // m is rounded down when m modulo NUM_DVS_CDV_FORMULA is below MIN_DV_FOR_CDV, and
            // rounded up otherwise. Take returns fewer values if the list is shorter.
            if (m % DistressValue.NUM_DVS_CDV_FORMULA < DistressValue.MIN_DV_FOR_CDV)
            {
                i = (int)m;
            }
            else
            {
                i = (int)m + 1;
            }

            var deductValuesToConsider = deductValues.Take(i).ToList();

            // When rounding up kept more values than m, the last kept value is scaled by m modulo
            // NUM_DVS_CDV_FORMULA rather than counted in full.
            if (deductValuesToConsider.Count > m)
            {
                var remainder = m % DistressValue.NUM_DVS_CDV_FORMULA;
                deductValuesToConsider[deductValuesToConsider.Count - 1] *= remainder;
            }

            var total = deductValuesToConsider.Sum();
            greaterThan2Count = deductValuesToConsider.Count(val => val > DistressValue.MAX_DV_FOR_CDV);

            var cdvCalculations = new List<double>();
            var cdvInfo = new List<CDVCalculationData>();
            double replacedValue = 0;
            // Each pass records the corrected value for the current count and total. It then
            // lowers the smallest value still above MAX_DV_FOR_CDV to that limit and decrements
            // the count. The loop's update step uses the replaced value to adjust the total, so
            // with three values above the limit the table is queried with counts 3, 2 and 1.
            for (; greaterThan2Count >= 1; total = total - replacedValue + DistressValue.MAX_DV_FOR_CDV)
            {
                var cdv = PciDeductValueTable.CalculateCorrectedDeductValue(greaterThan2Count, total);
                cdvCalculations.Add(cdv);
                cdvInfo.Add(new CDVCalculationData{
                                                    DeductValues = new List<double>(deductValuesToConsider), 
                                                    GreaterThan2Count = greaterThan2Count,
                                                    CDV = cdv,
                                                    Total = total
                                                });
                var i0 = deductValuesToConsider.FindLastIndex((val) => val > DistressValue.MAX_DV_FOR_CDV);
                replacedValue = deductValuesToConsider[i0];
                deductValuesToConsider[i0] = DistressValue.MAX_DV_FOR_CDV;
                greaterThan2Count -= 1;
            }
            // The largest corrected value over all passes is the one used for the score.
            var maxCDV = cdvCalculations.Max();
            return (maxCDV, cdvInfo);
        }

        private double GetSqFtFromDisplayUnit(double val, Unit distanceUnit = Unit.Foot)
        {
            // A default unit, as left by the Aggregate seed when a group has no display unit, is
            // treated as feet.
            if (distanceUnit == default(Unit))
                distanceUnit = Unit.Foot;
            return this.GetProject().Units.Area.Convert(val, distanceUnit.ToAreaUnit());
        }

        public PciCalculationData CalculatePciScore()
        {
            // Create a collection of condition groups
            var conditionGroups = OnCalculateStreamlineDistressValues().Select(condition =>
            {
                // Density is the group's quantity in feet over the entity area in square feet,
                // times ValueToPercentage. This is the density passed to the deduct table. The
                // display density uses the group's own unit and is only reported.
                var val = GetSqFtFromDisplayUnit(this.m_Area);
                var distressQuantity = condition.DistressQuantityInFeet / val * CommonCalc.ValueToPercentage;
                var distressQuantityDisplay = condition.DistressQuantityInDisplay / GetSqFtFromDisplayUnit(this.m_Area, condition.DistressQuantityUnit) * CommonCalc.ValueToPercentage;
                var dv = PciDeductValueTable.CalculateDeductValue(condition.Classification, condition.Severity, distressQuantity);

                return new ConditionGroupData
                {
                    Classification = condition.Classification,
                    Severity = condition.Severity,
                    DistressQuantityInDisplay = condition.DistressQuantityInDisplay,
                    DistressDensityInDisplay = distressQuantityDisplay,
                    DeductValue = dv
                };
            }).ToList();

            var (maxCdv, calculationData) = OnCalculateCorrectedDeductValue(conditionGroups.Select(grp => grp.DeductValue).ToList());
            // Math.Round defaults to banker's rounding, so an exact half such as 72.5 becomes 72
            // and 73.5 becomes 74.
            var pci = (int)Math.Round(CommonCalc.PciMax - maxCdv);

            return new PciCalculationData
            {
                ConditionGroups = conditionGroups,
                CDVCalculationData = calculationData,
                MaxCDV = maxCdv,
                PciScore = pci
            };
        }

        internal void CalculateAndSetPciScore()
        {
            var calculatedScore = CalculatePciScore();
            // Goes through the private setter, so a transaction command is issued only when the
            // score actually changes.
            PciScore = calculatedScore.PciScore;
        }

        private void SetColorBasedOnPciScore()
        {
            // Each band uses a strict greater-than, so a score equal to a threshold falls into the
            // next lower band. A score at or below RatingPointsForSerious gets DarkGray. The
            // colour is set through FillColor, so it is recorded as a transaction.
            if (m_PciScore > CommonCalc.RatingPointsForGood)
                FillColor = Color.DarkGreen;
            else if (m_PciScore > CommonCalc.RatingPointsForSatisfactory)
                FillColor = Color.LightGreen;
            else if (m_PciScore > CommonCalc.RatingPointsForFair)
                FillColor = Color.Yellow;
            else if (m_PciScore > CommonCalc.RatingPointsForPoor)
                FillColor = Color.IndianRed;
            else if (m_PciScore > CommonCalc.RatingPointsForVeryPoor)
                FillColor = Color.Red;
            else if (m_PciScore > CommonCalc.RatingPointsForSerious)
                FillColor = Color.DarkRed;
            else FillColor = Color.DarkGray;
        }

        private void ThrowIfInvalid(Validity validity)
        {
            if (!(bool)validity)
                throw new ValidationException(validity.Problem);
        }

        private Validity ValidityOfFillTransparency(byte fillTransparency)
        {
            // Returns a failing Validity naming the property and the range message when the value
            // exceeds 255, and a default Validity otherwise.
            var maximumAllowedTransparency = (byte)255;
            return fillTransparency > maximumAllowedTransparency
                ? new Validity(false, nameof(FillTransparency), StringTable.PciBase_FillTransparencyValidRange)
                : new Validity();
        }

        private void ExecuteTransactionCommand(ITransactionCommand command)
        {
            // The single path by which this class issues property changes, through the transaction
            // collector of this entity.
            this.GetTransactionCollector().Do(command);
        }

        /// <summary>
        /// Exposes FillTransparency to queries as readable and writable, with written values cast
        /// to byte. PciScore is exposed as read-only.
        /// </summary>
        protected class PciBaseQueryFieldCollection : FieldDefinitionCollection
        {
            public PciBaseQueryFieldCollection() : base()
            {
                base.AddField(StringTable.PciBase_FillTransparency, InvariantFieldIds.FillTransparency, ColorTypeDescriptor.Instance, obj => ((PciBase)obj).FillTransparency, (obj, value) => ((PciBase)obj).FillTransparency = (byte)value, typeof(PciBase));
                base.AddField(StringTable.PciBase_PCIScore, InvariantFieldIds.PciScore, IntTypeDescriptor.Instance, obj => ((PciBase)obj).PciScore, typeof(PciBase));
            }
        }

        /// <summary>
        /// Each command below swaps one backing field through GetValue and SetValue, which the
        /// generic base uses to apply and revert it. ChangePciScore and ChangeArea keep the base's
        /// calculation reason and its no-op redraw.
        /// </summary>
        [Serializable]
        class ChangePciScore : PciBaseTransactionCmd<int>
        {
            public ChangePciScore(PciBase entity, int value) : base(entity, value) { }
            protected override int GetValue(PciBase unique)
            {
                return unique.m_PciScore;
            }

            protected override void SetValue(PciBase unique, int value)
            {
                unique.m_PciScore = value;
            }
        }

        [Serializable]
        class ChangeArea : PciBaseTransactionCmd<double>
        {
            public ChangeArea(PciBase entity, double value) : base(entity, value) { }
            protected override double GetValue(PciBase unique)
            {
                return unique.m_Area;
            }

            protected override void SetValue(PciBase unique, double value)
            {
                unique.m_Area = value;
            }
        }

        [Serializable]
        class ChangeLayer : PciBaseTransactionCmd<uint>
        {
            public ChangeLayer(PciBase entity, uint value) : base(entity, value) { }
            protected override uint GetValue(PciBase unique)
            {
                return unique.m_Layer;
            }

            protected override void SetValue(PciBase unique, uint value)
            {
                unique.m_Layer = value;
            }

            /// <summary>
            /// Reporting ChangedNonBlockData keeps a layer change from triggering a score
            /// recalculation in Message.
            /// </summary>
            protected override ReasonForCalculate CalculationReason()
            {
                return ReasonForCalculate.ChangedNonBlockData;
            }
        }

        [Serializable]
        class ChangeFillColor : PciBaseTransactionCmd<Color>
        {
            public ChangeFillColor(PciBase entity, Color value) : base(entity, value) { }
            protected override Color GetValue(PciBase unique)
            {
                return unique.m_FillColor;
            }

            protected override void SetValue(PciBase unique, Color value)
            {
                unique.m_FillColor = value;
            }

            protected override ReasonForCalculate CalculationReason()
            {
                return ReasonForCalculate.ChangedNonBlockData;
            }

            /// <summary>
            /// Overrides the base no-op, so a colour change redraws this entity right away.
            /// </summary>
            protected override void MarkGraphicsDirty(PciBase unique)
            {
                unique.MarkGraphicsDirty();
            }
        }

        [Serializable]
        class ChangeFillTransparency : PciBaseTransactionCmd<byte>
        {
            public ChangeFillTransparency(PciBase entity, byte value) : base(entity, value) { }
            protected override byte GetValue(PciBase unique)
            {
                return unique.m_FillTransparency;
            }

            protected override void SetValue(PciBase unique, byte value)
            {
                unique.m_FillTransparency = value;
            }

            protected override ReasonForCalculate CalculationReason()
            {
                return ReasonForCalculate.ChangedNonBlockData;
            }

            protected override void MarkGraphicsDirty(PciBase unique)
            {
                unique.MarkGraphicsDirty();
            }
        }

        [Serializable]
        partial class AppendPolygonPoints : ITransactionCommand
        {
            /// <summary>
            /// Keeps the entity's serial rather than a reference, and a cloned copy of the points,
            /// so later writes to the caller's array cannot alter what this command appends.
            /// </summary>
            private readonly uint m_PciBaseSerial;
            private readonly Point3D[] m_PolygonPoints;
            private bool m_IsDirty = false;

            public AppendPolygonPoints(PciBase pciBase, Point3D[] polygonPoints)
            {
                this.m_PciBaseSerial = pciBase.SerialNumber;
                this.m_PolygonPoints = (Point3D[])polygonPoints.Clone();
            }
        }

        [Serializable]
        class ChangeChildsVisible : PciBaseTransactionCmd<bool>
        {
            public ChangeChildsVisible(PciBase entity, bool value) : base(entity, value) { }
            protected override bool GetValue(PciBase unique)
            {
                return unique.m_ChildsVisible;
            }

            protected override void SetValue(PciBase unique, bool value)
            {
                unique.m_ChildsVisible = value;
            }

            protected override ReasonForCalculate CalculationReason()
            {
                return ReasonForCalculate.ChangedNonBlockData;
            }

            /// <summary>
            /// Children are marked first, then this entity, and only then is ChildsVisibleUpdated
            /// raised, so handlers see the redraw already requested.
            /// </summary>
            protected override void MarkGraphicsDirty(PciBase unique)
            {
                foreach (ICanMarkGraphicsDirty child in unique.OfType<ICanMarkGraphicsDirty>())
                {
                    child.MarkGraphicsDirty();
                }
                unique.MarkGraphicsDirty();
                unique.ChildsVisibleUpdated?.Invoke(unique, EventArgs.Empty);
            }
        }

        [Serializable]
        private abstract class PciBaseTransactionCmd<T> : GenericTransactionCommand<PciBase, T>
        {
            public PciBaseTransactionCmd(PciBase entity, T value) : base(entity, value) { }
            protected override void SetDirty(PciBase unique, bool dirty)
            {
                // Every typed command records the dirty flag on the entity through this shared
                // override.
                unique.m_IsDirty = dirty;
            }

            /// <summary>
            /// No redraw by default. Only the commands that change appearance override this.
            /// </summary>
            protected override void MarkGraphicsDirty(PciBase unique) { }
        }

        [Serializable]
        class DeleteStateCmd : ITransactionCommand
        {
            /// <summary>
            /// Holds the serialised body between Execute and Unexecute, and is set back to null
            /// once undo has restored it.
            /// </summary>
            private StreamBuffer m_SerializationBuffer = null;
            private readonly uint m_SerialNumber;

            public DeleteStateCmd(PciBase pciBase)
            {
                m_SerialNumber = pciBase.SerialNumber;
            }
            public void Execute(IConcordanceAccess concordanceAccess)
            {
                // Execute takes the snapshot with the same WriteBody used for saving, so the body
                // is kept in its persisted form.
                var component = concordanceAccess[m_SerialNumber] as PciBase;
                m_SerializationBuffer = new StreamBuffer(component.GetType(), component.SerialNumber);
                component.WriteBody(concordanceAccess, m_SerializationBuffer);
                component.MarkGraphicsDirty();
            }
            public void Unexecute(IConcordanceAccess concordanceAccess)
            {
                var component = concordanceAccess[m_SerialNumber] as PciBase;
                var transactionCollector = concordanceAccess[1].GetTransactionCollector();
                // Restores every field through ReadBody from the snapshot, then drops the buffer
                // and queues a redraw.
                component.ReadBody(concordanceAccess, transactionCollector, m_SerializationBuffer);
                m_SerializationBuffer = null;
                component.MarkGraphicsDirty();
            }
        }
        #endregion
    }
}
