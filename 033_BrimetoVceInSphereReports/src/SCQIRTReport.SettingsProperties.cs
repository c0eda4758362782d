/*
 * Builds the property-grid entries for the SCQIRT report settings, reads the current values back,
 * and writes them to storage. CreatePropertyList creates one PGObjectData per setting and seeds it
 * from the matching property getter. Each getter prefers the in-memory entry and otherwise reads
 * reportSettings, so values loaded from storage become the grid's starting values. Every entry
 * marks the collection dirty when it changes, and most also run a range validator. Save copies the
 * entries' values back under fixed storage keys, so CreatePropertyList must have run before Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.DisplaySettings;
using Brimeto.Vce.UI.Wrapper.TypeConverters;
using Brimeto.Properties;
using ReportStrings = Brimeto.Vce.InSphere.Reports.StringTable;

namespace Brimeto.Vce.InSphere.Reports
{
    /// <summary>
    /// report summarizing information and a selection of quality indicators.
    /// </summary>
    public partial class SCQIRTReport : ReportBase, IReportContext
    {
        /// <summary>
        /// Holds the settings specific to SCQIRT
        /// </summary>
        public partial class ScqirtReportSettings
            : PGObjectCollection
        {
            /// <summary>
            /// Creates the eleven settings entries, wires their change and validation handlers, and
            /// registers them with the base collection. Each entry is seeded by reading its
            /// property getter before the backing field is assigned. While that field is still
            /// null, the getter falls back to reportSettings, so a first call starts from the
            /// stored values. If the method runs again, the getter instead returns the value held
            /// by the previous entry.
            /// </summary>
            internal void CreatePropertyList(Project proj)
            {
                // Horizontal and vertical lists hold the same two attributes, a linear-value
                // converter and the project container. Keeping two lists lets the horizontal and
                // vertical entries get different attributes later without touching each other.
                var hzAttrs = new List<Attribute>();
                var vtAttrs = new List<Attribute>();

                hzAttrs.Add(new TypeConverterAttribute(typeof(LinearValueConverter)));
                hzAttrs.Add(new ProjectContainerAttribute(proj));
                vtAttrs.Add(new TypeConverterAttribute(typeof(LinearValueConverter)));
                vtAttrs.Add(new ProjectContainerAttribute(proj));

                // PDOP is a plain ratio, so its entry gets a unitless double converter instead of
                // the linear one used for distances.
                var uniDoubleAttrs = new List<Attribute>();
                uniDoubleAttrs.Add(new TypeConverterAttribute(typeof(UnitlessDoubleValueConverter)));
                uniDoubleAttrs.Add(new ProjectContainerAttribute(proj));

                // The boolean entry uses the Brimeto.Properties converter, fully qualified so it
                // is not confused with System.ComponentModel.BooleanConverter, which the using
                // directives also bring into scope.
                var boolAttrs = new List<Attribute>();
                boolAttrs.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.BooleanConverter)));
                boolAttrs.Add(new ProjectContainerAttribute(proj));


                // Observation-count entries take no attribute list, unlike the tolerance entries
                // further down.
                numObsForCtlShotData = new PGObjectData(NumObsForCtlShot,
                ReportStrings.Brimeto_Vce_InSphere_Reports_NumObsForCtlShot_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_NumObsForCtlShot_Description, string.Empty);
                numObsForCtlShotData.ValueChangeEvent += OnSettingValueChanged;
                // Each entry subscribes OnSettingValueChanged first. Any handler added later
                // through SetupValueChangeEvent is appended after it on the same event.
                numObsForCtlShotData.ValidateValueEvent += ValidateObservationCount;


                numObsForRapidShotData = new PGObjectData(NumObsForRapidShot,
                ReportStrings.Brimeto_Vce_InSphere_Reports_NumObsForRapidShot_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_NumObsForRapidShot_Description, string.Empty);
                numObsForRapidShotData.ValueChangeEvent += OnSettingValueChanged;
                numObsForRapidShotData.ValidateValueEvent += ValidateObservationCount;


                numObsForCheckShotData = new PGObjectData(NumObsForCheckShot,
                ReportStrings.Brimeto_Vce_InSphere_Reports_NumObsForCheckShot_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_NumObsForCheckShot_Description, string.Empty);
                numObsForCheckShotData.ValueChangeEvent += OnSettingValueChanged;
                // The check-shot count has its own validator method, but its rule is the same as
                // ValidateObservationCount: only negative values are rejected.
                numObsForCheckShotData.ValidateValueEvent += ValidateCheckShotObservationCount;


                numObsForTopoShotData = new PGObjectData(NumObsForTopoShot,
                ReportStrings.Brimeto_Vce_InSphere_Reports_NumObsForTopoShot_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_NumObsForTopoShot_Description, string.Empty);
                numObsForTopoShotData.ValueChangeEvent += OnSettingValueChanged;
                numObsForTopoShotData.ValidateValueEvent += ValidateObservationCount;

                // The proximity tolerance shares hzAttrs with the horizontal precision entries, so
                // it is shown with the same linear converter. It is checked by
                // ValidateProximityValue.
                proximityCheckToleranceData = new PGObjectData(ProximityCheckTolerance,
                ReportStrings.Brimeto_Vce_InSphere_Reports_ProximityCheckTolerance_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_ProximityCheckTolerance_Description, string.Empty,
                hzAttrs);
                proximityCheckToleranceData.ValueChangeEvent += OnSettingValueChanged;
                proximityCheckToleranceData.ValidateValueEvent += ValidateProximityValue;

                ctlHzToleranceData = new PGObjectData(CtlPointHzPrecisionTolerance,
                ReportStrings.Brimeto_Vce_InSphere_Reports_CtlPointHzPrecisionTolerance_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_CtlPointHzPrecisionTolerance_Description, string.Empty,
                hzAttrs);
                ctlHzToleranceData.ValueChangeEvent += OnSettingValueChanged;
                ctlHzToleranceData.ValidateValueEvent += ValidateToleranceValue;


                // Vertical precision entries take vtAttrs. The field names end in Setting rather
                // than Data, but they are the same PGObjectData kind as the others.
                ctlPointVtPrecisionSetting = new PGObjectData(CtlPointVtPrecisionTolerance,
                ReportStrings.Brimeto_Vce_InSphere_Reports_CtlPointVtPrecisionTolerance_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_CtlPointVtPrecisionTolerance_Description, string.Empty,
                vtAttrs);
                ctlPointVtPrecisionSetting.ValueChangeEvent += OnSettingValueChanged;
                ctlPointVtPrecisionSetting.ValidateValueEvent += ValidateToleranceValue;


                topoHzToleranceData = new PGObjectData(TopoPointHzPrecisionTolerance,
                ReportStrings.Brimeto_Vce_InSphere_Reports_TopoPointHzPrecisionTolerance_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_TopoPointHzPrecisionTolerance_Description, string.Empty,
                hzAttrs);
                topoHzToleranceData.ValueChangeEvent += OnSettingValueChanged;
                topoHzToleranceData.ValidateValueEvent += ValidateToleranceValue;


                topoPointVtPrecisionSetting = new PGObjectData(TopoPointVtPrecisionTolerance,
                ReportStrings.Brimeto_Vce_InSphere_Reports_TopoPointVtPrecisionTolerance_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_TopoPointVtPrecisionTolerance_Description, string.Empty,
                vtAttrs);
                topoPointVtPrecisionSetting.ValueChangeEvent += OnSettingValueChanged;
                topoPointVtPrecisionSetting.ValidateValueEvent += ValidateToleranceValue;


                pdopToleranceData = new PGObjectData(PDOPTolerance,
                ReportStrings.Brimeto_Vce_InSphere_Reports_PDOPTolerance_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_PDOPTolerance_Description, string.Empty,
                uniDoubleAttrs);
                pdopToleranceData.ValueChangeEvent += OnSettingValueChanged;
                pdopToleranceData.ValidateValueEvent += ValidatePdopValue;


                // The boolean entry has no ValidateValueEvent handler, so any value the grid
                // supplies is accepted.
                listControlPointsData = new PGObjectData(ListControlPointsInPointDerivation,
                ReportStrings.Brimeto_Vce_InSphere_Reports_ListControlPointsInPointDerivation_Name,
                ReportStrings.Brimeto_Vce_InSphere_Reports_ListControlPointsInPointDerivation_Description, string.Empty, boolAttrs);
                listControlPointsData.ValueChangeEvent += OnSettingValueChanged;

                // The order of this list, not the creation order above, is the order the entries
                // are handed to AddPropertyObjects. Tolerances come first here, then observation
                // counts, proximity and the boolean.
                var objects = new List<IPGObject>();

                objects.Add(ctlHzToleranceData);
                objects.Add(ctlPointVtPrecisionSetting);
                objects.Add(topoHzToleranceData);
                objects.Add(topoPointVtPrecisionSetting);
                objects.Add(pdopToleranceData);
                objects.Add(numObsForCtlShotData);
                objects.Add(numObsForCheckShotData);
                objects.Add(numObsForTopoShotData);
                objects.Add(numObsForRapidShotData);
                objects.Add(proximityCheckToleranceData);
                objects.Add(listControlPointsData);

                AddPropertyObjects(objects);
            }

            /// <summary>
            /// Adds a caller's handler to every entry that exists, alongside the built-in
            /// dirty-flag handler. Because of the null checks, calling this before
            /// CreatePropertyList subscribes nothing, and entries created afterwards will not carry
            /// the handler. Delegate += does not skip duplicates, so calling it twice makes d run
            /// twice per change.
            /// </summary>
            internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate d)
            {
                if (numObsForCtlShotData != null)
                {
                    numObsForCtlShotData.ValueChangeEvent += d;
                }
                if (ctlHzToleranceData != null)
                {
                    ctlHzToleranceData.ValueChangeEvent += d;
                }
                if (ctlPointVtPrecisionSetting != null)
                {
                    ctlPointVtPrecisionSetting.ValueChangeEvent += d;
                }
                if (topoHzToleranceData != null)
                {
                    topoHzToleranceData.ValueChangeEvent += d;
                }
                if (topoPointVtPrecisionSetting != null)
                {
                    topoPointVtPrecisionSetting.ValueChangeEvent += d;
                }
                if (pdopToleranceData != null)
                {
                    pdopToleranceData.ValueChangeEvent += d;
                }
                if (numObsForCheckShotData != null)
                {
                    numObsForCheckShotData.ValueChangeEvent += d;
                }
                if (proximityCheckToleranceData != null)
                {
                    proximityCheckToleranceData.ValueChangeEvent += d;
                }
                if (numObsForTopoShotData != null)
                {
                    numObsForTopoShotData.ValueChangeEvent += d;
                }
                if (numObsForRapidShotData != null)
                {
                    numObsForRapidShotData.ValueChangeEvent += d;
                }
                if (listControlPointsData != null)
                {
                    listControlPointsData.ValueChangeEvent += d;
                }
            }

            // the value changes, set the dirty variable
            private void OnSettingValueChanged(object value)
            {
                this.SetDirty();
            }

            /// <summary>
            /// Unboxes the value as int, so it must be a boxed int or the cast throws. Zero and
            /// every positive count are accepted.
            /// </summary>
            private bool ValidateObservationCount(object sender, object value)
            {
                if ((int)value < 0)
                    return false;
                return true;
            }

            private bool ValidateCheckShotObservationCount(object sender, object value)
            {
                if ((int)value < 0)
                    return false;
                return true;
            }

            /// <summary>
            /// Rejects NaN and negative values and accepts zero. The value must be a boxed double,
            /// or the unboxing cast throws.
            /// </summary>
            private bool ValidateToleranceValue(object sender, object value)
            {
                if (double.IsNaN((double)value))
                    return false;
                if ((double)value < 0.0)
                    return false;
                return true;
            }

            /// <summary>
            /// Same rule as ValidateToleranceValue: NaN and negative PDOP values fail, and zero
            /// passes.
            /// </summary>
            private bool ValidatePdopValue(object sender, object value)
            {
                if (double.IsNaN((double)value))
                    return false;
                if ((double)value < 0.0)
                    return false;
                return true;
            }

            /// <summary>
            /// The proximity tolerance uses the same rule again. Because the three double
            /// validators are separate methods, each entry's rule can be changed on its own.
            /// </summary>
            private bool ValidateProximityValue(object sender, object value)
            {
                if (double.IsNaN((double)value))
                    return false;
                if ((double)value < 0.0)
                    return false;
                return true;
            }

            // Saves the full collection of settings properties to storage
            protected override bool Save()
            {
                // The base Save runs before the entry values are added, so whatever it does comes
                // first. Every field here is dereferenced without a null check, so each entry must
                // already exist.
                base.Save();

                // The storage key strings must match the ones the getters read back. For example,
                // NumObsForCtlShot reads "numOccupationsCtlShot", which is written here. Renaming
                // a key on one side only would make the getter's storage fallback read a different
                // key.
                reportSettings.Add("numOccupationsCtlShot", (int)numObsForCtlShotData.Value);
                reportSettings.Add("numOccupationsCheckShot", (int)numObsForCheckShotData.Value);
                reportSettings.Add("numOccupationsRapidShot", (int)numObsForRapidShotData.Value);
                reportSettings.Add("numOccupationsTopoShot", (int)numObsForTopoShotData.Value);
                reportSettings.Add("PDOPTolerance", (double)pdopToleranceData.Value);
                reportSettings.Add("proximityCheckTolerance", (double)proximityCheckToleranceData.Value);
                reportSettings.Add("ctlPointHzPrecTolerance", (double)ctlHzToleranceData.Value);
                reportSettings.Add("ctlPointVtPrecTolerance", (double)ctlPointVtPrecisionSetting.Value);
                reportSettings.Add("topoPointHzPrecTolerance", (double)topoHzToleranceData.Value);
                reportSettings.Add("topoPointVtPrecTolerance", (double)topoPointVtPrecisionSetting.Value);
                // Each stored value is unboxed to the type the matching getter expects: int for
                // the counts, double for the tolerances, bool for the list flag.
                reportSettings.Add("listControlPointsInPointDerivation", (bool)listControlPointsData.Value);

                // Always reports success; the result of base.Save is not used.
                return true;
            }

            // Accessors for specific properties; each check to see if the value is in memory and gets that, otherwise it returns the property from storage.
            public int NumObsForCtlShot
            {
                // Once CreatePropertyList has run, this returns the entry's possibly edited,
                // unsaved value instead of the stored one. For example, if the user types 3 in the
                // grid before saving, the getter returns 3 even though storage still holds the old
                // count.
                get
                {
                    if (numObsForCtlShotData != null)
                        return (int)numObsForCtlShotData.Value;
                    return reportSettings.GetInt32("numOccupationsCtlShot");
                }
            }

            public int NumObsForCheckShot
            {
                get
                {
                    if (numObsForCheckShotData != null)
                        return (int)numObsForCheckShotData.Value;
                    return reportSettings.GetInt32("numOccupationsCheckShot");
                }
            }

            public int NumObsForTopoShot
            {
                get
                {
                    if (numObsForTopoShotData != null)
                        return (int)numObsForTopoShotData.Value;
                    return reportSettings.GetInt32("numOccupationsTopoShot");
                }
            }

            public int NumObsForRapidShot
            {
                get
                {
                    if (numObsForRapidShotData != null)
                        return (int)numObsForRapidShotData.Value;
                    return reportSettings.GetInt32("numOccupationsRapidShot");
                }
            }

            /// <summary>
            /// PDOP comes from the "PDOPTolerance" key, the only key here that starts with
            /// capitals, and it must match Save exactly.
            /// </summary>
            public double PDOPTolerance
            {
                get
                {
                    if (pdopToleranceData != null)
                        return (double)pdopToleranceData.Value;
                    return (double)reportSettings.GetDouble("PDOPTolerance");
                }
            }

            public double ProximityCheckTolerance
            {
                get
                {
                    if (proximityCheckToleranceData != null)
                        return (double)proximityCheckToleranceData.Value;
                    return (double)reportSettings.GetDouble("proximityCheckTolerance");
                }
            }

            /// <summary>
            /// Horizontal control tolerance maps to ctlHzToleranceData and the
            /// "ctlPointHzPrecTolerance" key. Its value is in the units handled by
            /// LinearValueConverter on the grid side.
            /// </summary>
            public double CtlPointHzPrecisionTolerance
            {
                get
                {
                    if (ctlHzToleranceData != null)
                        return (double)ctlHzToleranceData.Value;
                    return (double)reportSettings.GetDouble("ctlPointHzPrecTolerance");
                }
            }

            public double CtlPointVtPrecisionTolerance
            {
                get
                {
                    if (ctlPointVtPrecisionSetting != null)
                        return (double)ctlPointVtPrecisionSetting.Value;
                    return (double)reportSettings.GetDouble("ctlPointVtPrecTolerance");
                }
            }

            public double TopoPointHzPrecisionTolerance
            {
                get
                {
                    if (topoHzToleranceData != null)
                        return (double)topoHzToleranceData.Value;
                    return (double)reportSettings.GetDouble("topoPointHzPrecTolerance");
                }
            }

            /// <summary>
            /// No setter exists on these properties, so values change only through the grid entries
            /// and reach storage only when Save runs.
            /// </summary>
            public double TopoPointVtPrecisionTolerance
            {
                get
                {
                    if (topoPointVtPrecisionSetting != null)
                        return (double)topoPointVtPrecisionSetting.Value;
                    return (double)reportSettings.GetDouble("topoPointVtPrecTolerance");
                }
            }
        }
    }
}
