/*
 * Adds four nested pieces to FinishedSurfaceReport. PerBoundaryData gets tolerance text and a
 * pass/fail verdict per boundary. A property-grid group exposes seven report options and copies
 * edits back into the report's fields. A fixed elevation color palette copies its arrays in and
 * out. A helper takes and restores the layer, color, weight and visibility of drawing entities. In
 * the grid group, each PGObjectData wraps one report field; its value-change handler writes the
 * edited value back and calls SetDirty, and Save copies every value once more before the base
 * save. RetainedEntityData instances can only come from CreateFromEntity, which gives
 * RevertToEntity the values it puts back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using Stream = System.IO.Stream;
using System.ComponentModel;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Q = GARTEBEX.ViewModel.Localization.Strings;
using Brimeto.Vce.UI.Controls.PropertyGrid.Entry;
using GARTEBEX.ViewModel.Calculators;
using System.Drawing;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.ForeignCad;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedSurfaceReport : ReportBase
    {
        public partial class PerBoundaryData
        {
            /// <summary>
            /// Builds the display text for the average tolerance from the two bounds, where NaN
            /// means that bound is not set. When both are set and exactly equal, one value is shown
            /// through ToStandardEleavtionToleranceString using its absolute value; for example,
            /// Max = Min = 0.02 gives a single string for 0.02. Max 0.03 and Min -0.03 are not
            /// equal, so they take the two-line form.
            /// </summary>
            public string AverageToleranceString
            {
                get
                {
                    if (double.IsNaN(Setting.MaxAverageTolerance) is false)
                    {
                        if (double.IsNaN(Setting.MinAverageTolerance) is false)
                        {
                            if (Setting.MaxAverageTolerance == Setting.MinAverageTolerance)
                            {
                                return ToStandardEleavtionToleranceString(Math.Abs(Setting.MaxAverageTolerance));
                            }
                        }
                    }

                    // Reached when one bound is NaN or both are set but differ; the checks below
                    // are tried in turn and the first match wins.
                    if (double.IsNaN(Setting.MaxAverageTolerance) is false)
                    {
                        if (double.IsNaN(Setting.MinAverageTolerance) is false)
                        {
                            // Both bounds are set and differ: the maximum is written on the first
                            // line and the minimum on the second.
                            return $"{ToElevationString(Setting.MaxAverageTolerance)}{Environment.NewLine}{ToElevationString(Setting.MinAverageTolerance)}";
                        }
                    }

                    if (double.IsNaN(Setting.MaxAverageTolerance) is false)
                    {
                        return $"{ToElevationString(Setting.MaxAverageTolerance)}";
                    }
                    if (double.IsNaN(Setting.MinAverageTolerance) is false)
                    {
                        return $"{ToElevationString(Setting.MinAverageTolerance)}";
                    }

                    // With neither bound set, the text is empty.
                    return string.Empty;
                }
            }

            /// <summary>
            /// Checks the average against only one bound, chosen by its side of NearZero. Averages
            /// at or above NearZero are tested against MaxAverageTolerance and lower ones against
            /// MinAverageTolerance, and a NaN bound puts no limit on that side. Example: Max 0.03
            /// with Average 0.04 fails; Min -0.03 with Average -0.05 fails; Average -0.05 with Min
            /// NaN passes. A NaN Average fails both side tests and so returns true.
            /// </summary>
            public bool JudgeAverage
            {
                get
                {
                    if (Average >= NearZero)
                    {
                        if (double.IsNaN(Setting.MaxAverageTolerance) is false)
                        {
                            if (Average > Setting.MaxAverageTolerance)
                            {
                                return false;
                            }
                        }
                    }
                    if (Average < NearZero)
                    {
                        if (double.IsNaN(Setting.MinAverageTolerance) is false)
                        {
                            if (Average < Setting.MinAverageTolerance)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
            }

            /// <summary>
            /// The result is computed only on the first read and then returned from _judge. Later
            /// changes to Setting or the measured values do not change it.
            /// </summary>
            public bool Judge
            {
                get
                {
                    if (_isJudged)
                    {
                        return _judge;
                    }
                    // The flag is set before the checks run, so a read made while they are still
                    // running returns _judge as it stands.
                    _isJudged = true;
                    // All five checks must pass for true; the && chain stops at the first failing
                    // check, so later checks are not evaluated once one returns false.
                    if (JudgeAverage)
                    {
                        if (JudgeMaximumDiff)
                        {
                            if (JudgeMinimumDiff)
                            {
                                if (JudgeNumOfPoints)
                                {
                                    if (JudgeRejectedPointNum)
                                    {
                                        _judge = true;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    _judge = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// Property-grid model for this report: starts from the common ReportProperties entries,
        /// removes those this report does not use and adds its own content-style and boolean option
        /// entries.
        /// </summary>
        private class PGPropertyObjectGroup : ReportProperties
        {
            private PGObjectData PGOFinishedSurface;
            private PGObjectData PGODistributionTable;
            private PGObjectData PGOOriginalData;
            private PGObjectData PGOInspectionTable;
            private PGObjectData PGODesignCoordinates;
            private PGObjectData PGOColorMapping;
            private PGObjectData PGOTextsInHeatmap;
            /// <summary>
            /// Each PGObjectData is created with the report field's current value, so the grid
            /// opens on the report's present settings.
            /// </summary>
            public PGPropertyObjectGroup(ReportBase report) : base(report)
            {
                //###Report specific
                //Remove unnecessary properties
                Remove(m_PGOAutomaticDisplayOptions);
                Remove(m_PGOReportFooter);
                Remove(m_PGOShowViewFloated);

                //template　Selection
                Remove(m_PGOReportSelection);

                //save report content to disk
                Remove(m_PGOSaveReportDataToDisk);

                Remove(m_PGOReportHeader);

                {
                    CommonReportResources rs = new CommonReportResources();

                    //ContentStyles
                    List<Attribute> atts = new List<Attribute>();
                    // The content-style entry gets its own converter list, separate from the
                    // boolean entries below.
                    atts.Add(new TypeConverterAttribute(typeof(ReportContentStyleTypeConverter)));
                    PGOFinishedSurface = new PGObjectData(((FinishedSurfaceReport)m_Report).m_Style, rs.ContentStyleName, rs.ContentStyleDescription, "", atts, false);
                    PGOFinishedSurface.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(Value_ContentStyles);
                }
                // One list instance is passed to every boolean entry. The distribution-table entry
                // is created while it holds only the ShowHide converter; the BooleanConverter is
                // added afterwards, so the entries after it are given a list holding both
                // converters.
                List<Attribute> boolAtts = new List<Attribute>();
                {
                    //Distribution table
                    boolAtts.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.ShowHide_BooleanConverter)));
                    PGODistributionTable = new PGObjectData(((FinishedSurfaceReport)m_Report).m_ShowDistributionTable,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_ShowDistributionTable_Name,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_ShowDistributionTable_Description,
                        "", boolAtts, false);
                    PGODistributionTable.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(Value_DistributionTable);
                }
                boolAtts.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.BooleanConverter)));
                {
                    //original data
                    PGOOriginalData = new PGObjectData(((FinishedSurfaceReport)m_Report).m_OutputTest,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_OutputOriginalData_Name,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_OutputOriginalData_Description,
                        "", boolAtts, false);
                    PGOOriginalData.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(Value_OriginalData);
                }
                {
                    //frequency table
                    PGODesignCoordinates = new PGObjectData(((FinishedSurfaceReport)m_Report).m_OutputFrequencyTable,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_OutputFrequencyTable_Name,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_OutputFrequencyTable_Description,
                        "", boolAtts, false);
                    PGODesignCoordinates.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(Value_OutputFrequencyTable);
                }
                {
                    //input inspectDat data
                    PGOInspectionTable = new PGObjectData(((FinishedSurfaceReport)m_Report).m_OutputInspectData,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_OutputInspectData_Name,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_OutputInspectData_Description,
                        "", boolAtts, false);
                    PGOInspectionTable.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(Value_OutputInspectionTable);
                }
                {
                    //ColorMapping
                    PGOColorMapping = new PGObjectData(((FinishedSurfaceReport)m_Report).m_EnlargeHeatmapArea,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_EnlargeHeatmapArea_Name,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_EnlargeHeatmapArea_Description,
                        "", boolAtts, false);
                    PGOColorMapping.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(Value_OutputColorMapping);
                }
                {
                    //TextsInHeatmap
                    PGOTextsInHeatmap = new PGObjectData(((FinishedSurfaceReport)m_Report).m_OutputTextsInHeatmap,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_OutputTextsInHeatmap_Name,
                        StrongTypedStringTable.FinishedSurfaceReport_Options_OutputTextsInHeatmap_Description,
                        "", boolAtts, false);
                    PGOTextsInHeatmap.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(Value_TextsInHeatmap);
                }
                {
                    // The hand-off order differs from the construction order: the inspection-data
                    // entry is placed before the original-data entry.
                    List<PGObjectData> pgos = new List<PGObjectData>();
                    pgos.Add(PGOFinishedSurface);
                    pgos.Add(PGODistributionTable);
                    pgos.Add(PGOInspectionTable);
                    pgos.Add(PGOOriginalData);
                    pgos.Add(PGODesignCoordinates);

                    pgos.Add(PGOColorMapping);
                    pgos.Add(PGOTextsInHeatmap);
                    AddPropertyObjects(pgos);
                }
            }

            /// <summary>
            /// Each handler reads the entry's Value rather than the value argument, casts it to the
            /// field's type and stores it in the report. It then calls SetDirty so the change is
            /// recorded; a Value of another type makes the cast throw.
            /// </summary>
            private void Value_ContentStyles(object value)
            {
                ((FinishedSurfaceReport)m_Report).m_Style = (ReportContentStyles)PGOFinishedSurface.Value;

                SetDirty();
            }
            private void Value_DistributionTable(object value)
            {
                ((FinishedSurfaceReport)m_Report).m_ShowDistributionTable = (bool)PGODistributionTable.Value;

                SetDirty();
            }
            private void Value_OutputInspectionTable(object value)
            {
                ((FinishedSurfaceReport)m_Report).m_OutputInspectData = (bool)PGOInspectionTable.Value;

                SetDirty();
            }
            private void Value_OriginalData(object value)
            {
                ((FinishedSurfaceReport)m_Report).m_OutputTest = (bool)PGOOriginalData.Value;

                SetDirty();
            }
            private void Value_OutputFrequencyTable(object value)
            {
                ((FinishedSurfaceReport)m_Report).m_OutputFrequencyTable = (bool)PGODesignCoordinates.Value;

                SetDirty();
            }
            private void Value_OutputColorMapping(object value)
            {
                ((FinishedSurfaceReport)m_Report).m_EnlargeHeatmapArea = (bool)PGOColorMapping.Value;

                SetDirty();
            }
            private void Value_TextsInHeatmap(object value)
            {
                ((FinishedSurfaceReport)m_Report).m_OutputTextsInHeatmap = (bool)PGOTextsInHeatmap.Value;

                SetDirty();
            }
            /// <summary>
            /// Copies all seven grid values into the report again before the base save, so the
            /// fields match the grid even for an entry whose change event did not run.
            /// </summary>
            protected override bool Save()
            {
                ((FinishedSurfaceReport)m_Report).m_Style = (ReportContentStyles)PGOFinishedSurface.Value;
                ((FinishedSurfaceReport)m_Report).m_OutputTextsInHeatmap = (bool)PGOTextsInHeatmap.Value;
                ((FinishedSurfaceReport)m_Report).m_EnlargeHeatmapArea = (bool)PGOColorMapping.Value;
                ((FinishedSurfaceReport)m_Report).m_OutputTest = (bool)PGOOriginalData.Value;
                ((FinishedSurfaceReport)m_Report).m_OutputFrequencyTable = (bool)PGODesignCoordinates.Value;
                ((FinishedSurfaceReport)m_Report).m_OutputInspectData = (bool)PGOInspectionTable.Value;
                ((FinishedSurfaceReport)m_Report).m_ShowDistributionTable = (bool)PGODistributionTable.Value;
                return base.Save();
            }
        }

        /// <summary>
        /// Elevation palette holding a smooth flag, band limits and band colors; each array is
        /// cloned on the way in and on the way out, so no caller holds a reference to the stored
        /// arrays. The other interface members return fixed values: no areas, default limits, zero
        /// transparency, an empty name and not a difference model.
        /// </summary>
        internal class ColorMappingSettings : IElevationColorPalette
        {
            public ColorMappingSettings()
            {
                // Takes its starting smooth flag, bands and colors from GetDefaultElevationColors
                // through out parameters.
                GetDefaultElevationColors(out _ElevationDisplaySmooth, out _ElevationDisplayBands, out _ElevationDisplayColors);
            }

            /// <summary>
            /// Copies another palette; double and Color are value types, so cloning the arrays
            /// gives copies independent of src.
            /// </summary>
            public ColorMappingSettings(ColorMappingSettings src)
            {
                _ElevationDisplaySmooth = src._ElevationDisplaySmooth;
                _ElevationDisplayBands = (double[])src._ElevationDisplayBands.Clone();
                _ElevationDisplayColors = (Color[])src._ElevationDisplayColors.Clone();
            }

            private bool _ElevationDisplaySmooth;
            private double[] _ElevationDisplayBands;
            private Color[] _ElevationDisplayColors;

            /// <summary>
            /// Each read returns a fresh clone, so changing the returned array does not alter this
            /// palette, and every read allocates a new array.
            /// </summary>
            public double[] ElevationDisplayBands
            {
                get { return (double[])_ElevationDisplayBands.Clone(); }
            }
            public Color[] ElevationDisplayColors
            {
                get { return (Color[])_ElevationDisplayColors.Clone(); }
            }
            public bool ElevationDisplaySmooth
            {
                get { return _ElevationDisplaySmooth; }
            }
            /// <summary>
            /// Both arrays must be non-null, since Clone is called on them; the palette keeps
            /// copies, so later changes to the caller's arrays do not reach it.
            /// </summary>
            public void SetElevationDisplayBands(bool elevationDisplaySmooth, double[] elevationDisplayBands, Color[] elevationDisplayColors)
            {
                _ElevationDisplaySmooth = elevationDisplaySmooth;
                _ElevationDisplayBands = (double[])elevationDisplayBands.Clone();
                _ElevationDisplayColors = (Color[])elevationDisplayColors.Clone();
            }
            /// <summary>
            /// Returns false and leaves the min, max and area arrays untouched.
            /// </summary>
            public bool GetAreasByElevation(double[] min, double[] max, double[] area)
            {
                return false;
            }
            /// <summary>
            /// Both limits come back as default(Point3D); the method is virtual so a subclass can
            /// report real limits.
            /// </summary>
            public virtual void GetLimits(out Point3D min, out Point3D max)
            {
                min = default(Point3D);
                max = default(Point3D);
            }

            public int TransparencyPercentage
            {
                get
                {
                    return 0;
                }
            }
            public string Name
            {
                get
                {
                    return string.Empty;
                }
            }
            public bool IsDifferenceModel
            {
                get
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Holds the layer, color, weight and visibility of one entity so they can be written back
        /// later. The private constructor means CreateFromEntity is the only way to get an
        /// instance.
        /// </summary>
        private class RetainedEntityData
        {
            /// <summary>
            /// Defaults used when the entity is neither type handled below: color ByLayer.Color,
            /// weight 0 and visible, with the layer left at 0.
            /// </summary>
            private RetainedEntityData()
            {
                m_Color = ByLayer.Color;
                m_Weight = 0;
                m_Visible = true;
            }
            /// <summary>
            /// Applies the given display attributes to an entity, assigning each property only when
            /// it differs from the requested value. A ViewableEntity gets layer, color and
            /// visibility, and a weight only if it is also a LinearEntity. A Linestring gets layer,
            /// color and weight, and the visible argument is not applied in that branch. An entity
            /// of neither type is left unchanged.
            /// </summary>
            public static void SetupBoundaryEntity(ISnapIn entity, uint layer, System.Drawing.Color color, bool visible, int weight)
            {
                ViewableEntity ve = entity as ViewableEntity;
                if (ve != null)
                {
                    if (ve.Layer != layer)
                    {
                        ve.Layer = layer;
                    }
                    if (ve.Color != color)
                    {
                        ve.Color = color;
                    }

                    LinearEntity le = entity as LinearEntity;
                    if (le != null && le.Weight != weight)
                    {
                        le.Weight = weight;
                    }
                    if (ve.Visible != visible)
                    {
                        ve.Visible = visible;
                    }

                    // Returning here keeps the Linestring branch from running for an entity
                    // already handled as a ViewableEntity.
                    return;
                }

                Brimeto.Vce.Alignment.Linestring.Linestring ls = entity as Brimeto.Vce.Alignment.Linestring.Linestring;
                if (ls != null)
                {
                    if (ls.Layer != layer)
                    {
                        ls.Layer = layer;
                    }
                    if (ls.Color != color)
                    {
                        ls.Color = color;
                    }
                    if (ls.Weight != weight)
                    {
                        ls.Weight = weight;
                    }
                }
            }
            /// <summary>
            /// Takes the entity's current attributes into a new instance. For a ViewableEntity that
            /// is not a LinearEntity, the weight stays at the default 0. A Linestring is read for
            /// all four attributes, including Visible. For any other entity the constructor
            /// defaults are returned.
            /// </summary>
            public static RetainedEntityData CreateFromEntity(ISnapIn entity)
            {
                RetainedEntityData retEntData = new RetainedEntityData();

                // set up retained attributes from input entity
                LinearEntity le;
                Brimeto.Vce.Alignment.Linestring.Linestring ls;
                ViewableEntity ve = entity as ViewableEntity;
                if (ve != null)
                {
                    retEntData.m_Layer = ve.Layer;
                    retEntData.m_Color = ve.Color;
                    le = entity as LinearEntity;
                    if (le != null)
                    {
                        retEntData.m_Weight = le.Weight;
                    }
                    retEntData.m_Visible = ve.Visible;
                }
                else
                {
                    ls = entity as Brimeto.Vce.Alignment.Linestring.Linestring;
                    if (ls != null)
                    {
                        retEntData.m_Layer = ls.Layer;
                        retEntData.m_Color = ls.Color;
                        retEntData.m_Weight = ls.Weight;
                        retEntData.m_Visible = ls.Visible;
                    }
                }

                return retEntData;
            }
            /// <summary>
            /// Writes a snapshot back onto an entity with the same type tests as CreateFromEntity,
            /// assigning only the attributes that differ. In the Linestring branch, layer, color
            /// and weight are restored, while the visibility held in the snapshot is not written
            /// back.
            /// </summary>
            public static void RevertToEntity(ISnapIn entity, RetainedEntityData retEntData)
            {
                LinearEntity le;
                Brimeto.Vce.Alignment.Linestring.Linestring ls;
                ViewableEntity ve = entity as ViewableEntity;
                if (ve != null)
                {
                    if (ve.Layer != retEntData.m_Layer)
                    {
                        ve.Layer = retEntData.m_Layer;
                    }
                    if (ve.Color != retEntData.m_Color)
                    {
                        ve.Color = retEntData.m_Color;
                    }
                    le = entity as LinearEntity;
                    if (le != null)
                    {
                        if (le.Weight != retEntData.m_Weight)
                        {
                            le.Weight = retEntData.m_Weight;
                        }
                    }
                    if (ve.Visible != retEntData.m_Visible)
                    {
                        ve.Visible = retEntData.m_Visible;
                    }
                }
                else
                {
                    ls = entity as Brimeto.Vce.Alignment.Linestring.Linestring;
                    if (ls != null)
                    {
                        if (ls.Layer != retEntData.m_Layer)
                        {
                            ls.Layer = retEntData.m_Layer;
                        }
                        if (ls.Color != retEntData.m_Color)
                        {
                            ls.Color = retEntData.m_Color;
                        }
                        if (ls.Weight != retEntData.m_Weight)
                        {
                            ls.Weight = retEntData.m_Weight;
                        }
                    }
                }
            }

            /// <summary>
            /// Stays 0 when CreateFromEntity was given an entity of neither handled type.
            /// </summary>
            private uint m_Layer;
            private Color m_Color;
            private int m_Weight;
            private bool m_Visible;
        }
    }
}
