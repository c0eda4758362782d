/*
 * Carries out the point extraction panel's steps: picking a layer per batch item, showing the tip
 * panel for the current state, single extraction at a picked point, batch extraction on a
 * background task, and creating the survey points. ahv waits on the analysis task agf before
 * extracting, so the rule set works on finished analysis. ahu disables the UI, records each
 * control's enabled state under a path key built by aht, and runs the batch work on age with bav
 * chained after it. ahw writes every accepted result inside one transaction between begin and end
 * marks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Autofac;
using Infragistics.Win.UltraWinExplorerBar;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.ComputationEngine2.SchemaHandlers;
using Brimeto.Vce.Features;
using Brimeto.Vce.Features.ReportData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Hoops.FenceModel;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Vce.Interfaces.Options;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.AttributeMapping;
using Brimeto.Vce.UI.Features;
using Brimeto.Vce.UI.Hoops;
using Point = Brimeto.Vce.Coordinates.Point;
// ReSharper disable AccessToDisposedClosure
// ReSharper disable AccessToStaticMemberViaDerivedType
// ReSharper disable LocalizableElement
namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    public partial class ExtractPointCmdUI : BaseCommands.CommandUI
    {
        /// <summary>
        /// Outside batch mode, or when there are no batch items, -1 is passed in place of the
        /// index.
        /// </summary>
        private void ahp(int index)
        {
            RuleSet ruleSet = SelectedRuleSet;
            if (ruleSet == null) return;
            ruleSet.SetLayerSerial(aed.Checked && ruleSet.BatchExtractionLength > 0 ? index : -1, akm);
        }

        /// <summary>
        /// Chooses the tip in priority order. With the picker focused: pending afn items show the
        /// extract tip; otherwise a valid extraction shows the add tip; otherwise existing manual
        /// points with the feature code show the manual QA tip; otherwise the tip is hidden. With
        /// the picker not focused, a visible aef shows the auto QA tip.
        /// </summary>
        private void ahq()
        {
            bool hasManualFeature = false;
            string text = null;
            if (ado.Focused)
            {
                if (afn.Count > 0)
                {
                    ab.Visible = true;
                    {
                        ayi.Text = StrongTypedStringTable.ExtractPointCmd_Extraction_Tip;
                        text = StrongTypedStringTable.ExtractPointCmd_ToolTip_ExtractButton;
                    }
                }
                else
                {
                    RuleSet ruleSet = SelectedRuleSet;
                    if (ruleSet != null && ruleSet.HasValidPosition && ruleSet.HasValidValues)
                    {
                        ab.Visible = true;
                        ayi.Text = string.IsNullOrEmpty(akl) ? StrongTypedStringTable.ExtractPointCmd_Add_Tip_Point : StrongTypedStringTable.ExtractPointCmd_Add_Tip_Feature;
                        text = StrongTypedStringTable.ExtractPointCmd_ToolTip_AddButton;
                    }
                    else
                    {
                        var featureCode = akl;
                        if (!string.IsNullOrEmpty(featureCode))
                        {
                            var project = cv;
                            // With no project, this returns early, leaving the tip panel and its
                            // tooltips as they were.
                            if (project == null) return;
                            hasManualFeature = PointCollection.ProvidePointCollection(project).OfType<Point>().Any(pt => pt.FieldCode == featureCode);
                        }

                        if (hasManualFeature)
                        {
                            ab.Visible = true;
                            ayi.Text = StrongTypedStringTable.ExtractPointCmd_QA_Tip_Manual;
                            text = StrongTypedStringTable.ExtractPointCmd_ToolTip_Manual_QA;
                        }
                        else
                        {
                            ab.Visible = false;
                        }
                    }
                }
            }
            else if (aef.Visible)
            {
                ab.Visible = true;
                ayi.Text = StrongTypedStringTable.ExtractPointCmd_QA_Tip_Auto;
                text = StrongTypedStringTable.ExtractPointCmd_ToolTip_Auto_QA;
            }
            else
            {
                ab.Visible = false;
            }

            // Every child of the tip panel gets the same tooltip text.
            if (ab.Visible)
            {
                foreach (Control control in ab.Controls)
                {
                    adx.SetToolTip(control, text);
                }
            }
        }

        /// <summary>
        /// BeginInvoke throws when the control has no window handle, so the call is skipped until
        /// one exists.
        /// </summary>
        private void ahr()
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(akf));
            }
        }

        /// <summary>
        /// Shows the current batch item's state in the three check boxes: Rejected checks aeg,
        /// Accepted checks aei, and any other state checks aeh. afl is true while the boxes change
        /// and false afterwards.
        /// </summary>
        private void ahs()
        {
            var ruleSet = SelectedRuleSet;
            if ((ruleSet != null) && (aed.Checked) && (ruleSet.BatchExtractionLength > 0) && (akk >= 0))
            {
                afl = true;
                {
                    var state = ruleSet.BatchExtractedPoints[akk].State;
                    if (state == RuleSet.StateType.Rejected)
                    {
                        aei.Checked = false;
                        aeh.Checked = false;
                        aeg.Checked = true;
                    }
                    else if (state == RuleSet.StateType.Accepted)
                    {
                        aeh.Checked = false;
                        aeg.Checked = false;
                        aei.Checked = true;
                    }
                    else
                    {
                        aeg.Checked = false;
                        aei.Checked = false;
                        aeh.Checked = true;
                    }

                    afl = false;
                }
            }
        }

        /// <summary>
        /// Builds a control's path from the top parent down, joining names with the separator that
        /// d.aou returns. Controls with the same path share one key in ahu's state dictionary, so
        /// the later one overwrites the earlier.
        /// </summary>
        private static string aht(Control control)
        {
            if (control == null)
            {
                return string.Empty;
            }

            if (control.Parent == null)
            {
                return control.Name;
            }

            return aht(control.Parent) + d.aou("", 58023) + control.Name;
        }

        /// <summary>
        /// Does nothing without a selected rule set. The group containers and extract-group
        /// children are disabled and their previous states recorded. The extract group's own
        /// container stays enabled, and afd stays enabled.
        /// </summary>
        private void ahu()
        {
            BAsyncTask bat = new BAsyncTask();
            bat.bar = this;
            bat.selectedRuleSet = SelectedRuleSet;

            if (bat.selectedRuleSet != null)
            {
                bat.mouseDisableToken = HoopsViewBase.GetMouseInputDisableToken();
                adb.DisableWholeUIExceptCommand();
                bat.previousControlState = new Dictionary<string, bool>();

                foreach (UltraExplorerBarGroup uebg in ade.Groups)
                {
                    bat.previousControlState[aht(uebg.Container)] = uebg.Container.Enabled;
                    uebg.Container.Enabled = false;
                }

                bat.extractGroup = ade.Groups["TableLayoutPanel1"];
                bat.extractGroup.Container.Enabled = true;

                foreach (Control c in bat.extractGroup.Container.Controls)
                {
                    bat.previousControlState[aht(c)] = c.Enabled;
                    c.Enabled = false;
                }

                Ok.Enabled = false;

                afd.Enabled = true;

                bat.selectedRuleSet.ClearBatchResults();

                iy();

                // age is replaced by the continuation, so Dispose and CloseCommand wait for both
                // the batch work and bav.
                age = Task.Run(bat.bas);

                bat.syncContext = adb.GetContext();

                age = age.ContinueWith(bat.bav);
            }
        }

        /// <summary>
        /// Extraction runs only for a 3D coordinate that is not at the origin. A pick at (0,0,0)
        /// just refreshes the tip.
        /// </summary>
        private void ahv()
        {
            RuleSet ruleSet = SelectedRuleSet;
            var coordinate = ado.Coordinate;
            if (ruleSet != null && coordinate.Is3D && (coordinate.X != 0 || coordinate.Y != 0 || coordinate.Z != 0))
            {
                // Prepare for extraction
                agk(true, false);
                kb.SetWarning(adn, string.Empty);
                using (new PostWaitCursor())
                {
                    // Waits for any analysis or rule-set loading queued on agf before extracting.
                    agf?.Wait();
                    ruleSet.DoExtraction(aff, coordinate);
                    agl();
                }
                afn.Clear();

                ahk(ruleSet);
                ahn();
                // A missing position or missing values leaves a failure warning on adn. The pick
                // is still reported to analytics.
                if (!ruleSet.HasValidPosition || !ruleSet.HasValidValues)
                {
                    kb.SetWarning(adn, StrongTypedStringTable.ExtractPointCmd_ExtractionFailed);
                }
                ado.Focus();

                var props = new Dictionary<string, string>
                {
                    {"Client Version", Application.ProductVersion},
                    {"Key", ruleSet.Key}
                };
                iy();
                dc.Report("Scanning","Automatic Extraction", JsonConvert.SerializeObject(props), AnalyticsReportLevel.Medium);
            }

            ahq();
        }

        /// <summary>
        /// Returns false, before any transaction mark is added, when ahx rejects the input.
        /// </summary>
        private bool ahw()
        {
            if (!ahx())
            {
                return false;
            }

            var ruleSet = SelectedRuleSet;
            var batchFlag = aed.Checked;
            var project = cv;

            var trans = (ITransactionControl)project.TransactionManager;
            trans.AddBeginMark(CommandGranularity.Coarse, Command.Caption, ((Brimeto.Sdk.UI.IBaseCommand)Command).Key, adt.Text.Trim());

            // Create Feature Event
            var currentEvents = new Dictionary<uint, FeatureCodeProcessingEvent>();

            //Unmapped Attributes
            var unmappedAttributes = aeb.GetDefaultUnmappedValues().ToList();

            var coords = PointCollection.ProvidePointCollection(project);
            using (var call = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)trans))
            {
                // Batch mode loops over every batch item and skips rejected ones; otherwise one
                // point is made. Each point takes the name in adt, and adt then moves to the next
                // name not yet in the point collection.
                for (var index = 0; index < (batchFlag ? ruleSet.BatchExtractionLength : 1); index++)
                {
                    if (batchFlag && ruleSet.BatchExtractedPoints != null && ruleSet.BatchExtractedPoints[index].State == RuleSet.StateType.Rejected)
                    {
                        continue;
                    }

                    var point = Point.CreatePoint(project, adt.Text.Trim());
                    adt.Text = Brimeto.Vce.Interfaces.Point.Helpers.Increment(adt.Text, coords);
                    var oc = ahz(batchFlag, ruleSet, index);
                    Coordinates.OfficeEnteredCoord.AddOfficeEnteredCoord(project, point, oc);

                    if (batchFlag)
                    {
                        point.Layer = ruleSet.GetLayerSerial(index, out _);
                        aeb.FeatureCode = (owner, context) => RoadOpeningCrossSectionProfile.AdditionalFeatureAttributes(project, ruleSet.GetLocalPoints(index, true, true), ruleSet.Key);
                        aeb.FeatureCodeObservation = (owner, context) => RoadOpeningCrossSectionProfile.AdditionalFeatureAttributes(project, ruleSet.GetLocalPoints(index, true, false), ruleSet.Key, projectIndex: true);
                    }
                    else
                    {
                        // Outside batch mode, the layer comes from the feature code's point layer,
                        // falling back to the rule set's default layer.
                        point.Layer = RuleSet.GetFcPointLayerSerial(akl) ?? ruleSet.DefaultLayerSerial;
                    }

                    var values = batchFlag ? ruleSet.GetBatchExtractedValues(index, true) : ruleSet.GetExtractedValues();
                    var unmappedValues = batchFlag ? ruleSet.GetBatchUnmappedValues(index) : aeb.GetUnmappedECogValues(true)?.ToList();

                    // Defaults fill in what is absent. For example, with defaults A and B and
                    // values holding only B, A is appended.
                    if (unmappedValues is null)
                    {
                        unmappedValues = unmappedAttributes.ToList();
                    }
                    else
                    {
                        var missingDefaults = unmappedAttributes.Where(a => unmappedValues.All(u => u.Definition.Name != a.Definition.Name)).ToList();
                        unmappedValues.AddRange(missingDefaults);
                    }

                    aeb.CreatePointFeatures(point, values, unmappedValues, currentEvents);
                }

                aeb.UnlockPointFeatures(currentEvents);

                // After the loop, the feature delegates are set back to batch index 0.
                if (batchFlag)
                {
                    aeb.FeatureCode = (owner, context) => RoadOpeningCrossSectionProfile.AdditionalFeatureAttributes(project, ruleSet.GetLocalPoints(0), ruleSet.Key);
                    aeb.FeatureCodeObservation = (owner, context) => RoadOpeningCrossSectionProfile.AdditionalFeatureAttributes(project, ruleSet.GetLocalPoints(0, out _), ruleSet.Key, projectIndex: true);
                }

                // Commit runs inside the using block, and the end mark is added after the call is
                // disposed.
                call.Commit();
            }

            // Add End Mark
            trans.AddEndMark(CommandGranularity.Coarse);
            ruleSet.SaveDefaultLayer(cv.Concordance, ((Brimeto.Sdk.UI.IBaseCommand)Command).Key);

            Brimeto.DiskIO.OptionsManager.SaveOptions();

            return true;
        }
    }
}
