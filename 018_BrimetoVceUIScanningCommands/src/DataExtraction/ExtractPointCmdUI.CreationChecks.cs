/*
 * Checks the extract-point form before any point is created and supplies the helpers those checks
 * use. ahx runs the checks in a fixed order: the point ID, the project's raw data container, the
 * selected rule set, feature-code mappings and required attributes, a 3D coordinate, a duplicate
 * ID prompt, and a batch confirmation. It stops at the first failure. In batch mode (aed checked)
 * it walks the rule set's extracted rows and validates each one with ahy, while ahz turns either a
 * batch position or the keyed-in controls into a KeyedIn coordinate. The field akk holds the
 * current batch row; ahx writes it and both aib overloads use it to change that row's state. aia
 * keeps the project's attribute map in step with afi, using afj as the last value written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.FeatureDefinitions;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls.AttributeMapping;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    public partial class ExtractPointCmdUI : CommandUI
    {
        /// <summary>
        /// Returns true only when every check passes. Each failure returns false at once, so later
        /// checks and their dialogs run only after the earlier ones succeed. Some failures put an
        /// error on adt, some show a message box, and the missing-container and missing-rule-set
        /// cases return false with no message.
        /// </summary>
        private bool ahx()
        {
            // Reset first so that a message from an earlier run does not stay on adt once the text
            // has become acceptable.
            this.kb.SetError(this.adt, string.Empty);
            {
                bool isEmpty = string.IsNullOrEmpty(this.adt.Text);
                if (isEmpty == true)
                {
                    this.kb.SetError(this.adt, StrongTypedStringTable.ExtractPointCmd_PointIdRequired);
                    return false;
                }
            }

            {
                // This runs only on non-empty text, because the empty case has already returned.
                // It is given the untrimmed text, while the rename and duplicate checks below use
                // the trimmed text.
                bool isValid = Brimeto.Vce.Interfaces.Point.Helpers.IsValidPointID((this.adt.Text));
                if (isValid == false)
                {
                    this.kb.SetError(this.adt, StrongTypedStringTable.ExtractPointCmd_PointIdInvalid);
                    return false;
                }
            }

            Project project = this.cv;

            // If there is no container, the method fails without showing anything to the user.
            var container = Brimeto.Vce.Data.RawData.RawDataContainer.ProvideRawDataContainer((IProject) project);
            {
                bool hasContainer = (container != null);

                if (hasContainer == false)
                {
                    return false;
                }

                {
                    // If CanRename refuses the trimmed ID, it is reported as an existing point ID.
                    bool canRename = (container.PointManager.CanRename(this.adt.Text.Trim()));
                    if (canRename == false)
                    {
                        this.kb.SetError(this.adt, StrongTypedStringTable.ExtractPointCmd_PointIdExists);
                        return false;
                    }
                }
            }

            var ruleSet = this.SelectedRuleSet;
            {
                bool noRuleSet = (ruleSet == null);
                if (noRuleSet == true)
                {
                    return false;
                }
            }

            // From here on, every check splits on this flag: batch mode works over the rule set's
            // extracted rows, and single mode works over akl and the keyed-in coordinate.
            bool isBatch = aed.Checked;

            {
                // In batch mode an empty batch counts as having no position, so the loop below
                // always has at least one row to visit.
                bool noPosition = (ruleSet.HasValidPosition == false) || (isBatch && (ruleSet.BatchExtractionLength == 0));
                if (noPosition == true)
                {
                    Brimeto.Vce.UI.Controls.VceMessageBox.ShowError(StrongTypedStringTable.ExtractPointCmd_No3DExtractedPoints);
                    return false;
                }
            }

            var handledCodes = new List<string>();
            // The loop runs BatchExtractionLength times in batch mode and once otherwise. For
            // example, a length of 3 visits indices 0, 1 and 2, and any row whose state is
            // Excluded is skipped.
            for (int index = (0); index < ((isBatch ? (ruleSet.BatchExtractionLength) : (1))); index++)
            {
                if (!isBatch || ruleSet.BatchExtractedPoints[index].State != RuleSet.StateType.Excluded)
                {
                    // The code is trimmed and upper-cased, so " ab " and "AB" count as the same
                    // code both in the mapping lookup and in handledCodes.
                    var featureCode = ((isBatch ? ruleSet.GetFeatureCode(index) : akl)).Trim().ToUpper();
                    {
                        // An empty code needs no mapping. handledCodes stops a batch from asking
                        // twice about a code that several rows share.
                        bool isResolved = (String.IsNullOrEmpty(featureCode) || (aeb.IsAnythingMapped(featureCode) == true) ||
                                           (handledCodes.Contains(featureCode) == true));

                        if (isResolved == false)
                        {
                            if (isBatch)
                            {
                                // The code is recorded and akk is pointed at the row only in batch
                                // mode. In single mode handledCodes stays empty.
                                handledCodes.Add(featureCode);
                                akk = index;
                            }

                            DialogResult result;
                            using (var dlg = new ResolveMappingDlg(featureCode))
                            {
                                result = dlg.ShowDialog(this.ParentForm);
                            }

                            // Only OK lets the checks go on. No calls aid and stops. Any other
                            // result opens the manual mapping dialog and stops. Either way the
                            // user has to start the command again.
                            if (result != DialogResult.OK)
                            {
                                if (result == DialogResult.No)
                                {
                                    aid();
                                    return false;
                                }

                                aeb.ShowManualMappingDialog();
                                return false;
                            }
                        }
                    }

                    if (isBatch)
                    {
                        // If ahy finds a value that fails validation, akk is set to this row and
                        // agz(true) is called before aeb resolves required attributes and
                        // validates its edit controls. If either of those reports a problem, the
                        // method stops; otherwise the loop moves on to the next row.
                        if (ahy(index) == false)
                        {
                            akk = index;
                            agz(true);

                            if (aeb.ResolveRequiredAttributes(this.Ok, null) == false)
                            {
                                return false;
                            }

                            aeb.ValidateAllEditControls();
                            if (string.IsNullOrEmpty(aeb.GetErrorMessage()) == false)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // In single mode, required attributes are resolved on every pass, with no
                        // ahy check first.
                        bool unresolved = (aeb.ResolveRequiredAttributes(this.Ok, null) == false);
                        if (unresolved == true)
                        {
                            return false;
                        }
                    }
                }
            }

            // In batch mode only index 0 is tested for 3D, whatever the state of that row.
            Brimeto.Vce.Coordinates.KeyedIn keyedIn = this.ahz(isBatch, ruleSet, 0);
            {
                bool not3D = (keyedIn == null) || (!keyedIn.Is3D);
                if (not3D == true)
                {
                    Brimeto.Vce.UI.Controls.VceMessageBox.ShowError(StrongTypedStringTable.ExtractPointCmd_CoordinateNot3D);
                    return false;
                }
            }
            PointCollection points = PointCollection.ProvidePointCollection((IProject) project);

            {
                // If the trimmed ID already exists and the user answers No, adt is replaced by the
                // incremented ID and the method returns false, so the user can look at the new ID
                // before trying again.
                bool exists = (container.PointManager.FindFirstPoint(this.adt.Text.Trim()) != null);
                if (exists == true && (Brimeto.Vce.UI.Controls.VceMessageBox.ShowWarningYesNo(null,
                        string.Format(StrongTypedStringTable.ExtractPointCmd_DuplicatePointID, this.adt.Text.Trim()),
                        StrongTypedStringTable.ExtractPointCmd_CreatePoint, true) == DialogResult.No))
                {
                    this.adt.Text = Brimeto.Vce.Interfaces.Point.Helpers.Increment(this.adt.Text, points);
                    return false;
                }
            }

            if (isBatch)
            {
                int? count;
                {
                    var batchExtractedPoints = ruleSet.BatchExtractedPoints;
                    // Only rows that are not excluded are counted. For example, 5 rows with 2
                    // excluded gives 3. A null list gives null, which GetValueOrDefault below
                    // turns into 0.
                    count = (batchExtractedPoints == null)
                        ? default(int?)
                        : batchExtractedPoints.Count(p => p.State != RuleSet.StateType.Excluded);
                }
                // The wording depends on whether the rule set has feature codes, but both messages
                // receive the same count.
                string msg = (ruleSet.HasFeatureCodes)
                    ? string.Format(StrongTypedStringTable.ExtractPointCmd_AreYouSure, count.GetValueOrDefault())
                    : string.Format(StrongTypedStringTable.ExtractPointCmd_AreYouSureNoFeatureCode, count.GetValueOrDefault());
                if (Brimeto.Vce.UI.Controls.VceMessageBox.ShowQuestion(this, msg) == DialogResult.No)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Checks one batch row's attribute values against their definitions. It parses the row's
        /// feature code string into feature nodes, looks up each attribute's code through afi, and
        /// takes the value from the extracted values, then from the unmapped values, then from the
        /// definition's default. It returns false at the first FeatureDefinitionException and true
        /// when every attribute passes.
        /// </summary>
        private bool ahy(int index)
        {
            var project = this.cv;
            var fxlFilePath = AttributeMapper.GetFxlFileName(project);

            var ruleSet = this.SelectedRuleSet;

            var extractedValues = ruleSet.GetBatchExtractedValues(index, false);

            var unmappedValues = ruleSet.GetBatchUnmappedValues(index);

            var featureCodeEditData = new FeatureCodeEditData(new FeatureCodeObservation((IProject) project), (IProject) project)
            {
                FeatureCodes = ruleSet.GetFeatureCode(index)
            };
            var featureCodeObservation = (FeatureCodeObservation) ((EmbeddableControlEditDataBase) featureCodeEditData).Data;

            foreach (var featureNode in featureCodeObservation.FeatureNodeList)
            {
                foreach (var attribute in featureNode.Attributes)
                {
                    var attributeDefinition = attribute.Definition;

                    /* We want the value at the actual extracted points. */

                    var evalue = this.afi.GetCode(fxlFilePath, featureNode.FeatureCode, attribute.Name);

                    object evalue2 = null;
                    // The lookup order is: an extracted value for the code, then an unmapped value
                    // whose source code matches, then the definition's default.
                    if (!extractedValues.TryGetValue(evalue, out evalue2))
                    {
                        var unmappedValue = unmappedValues?.FirstOrDefault(m => m.Source.CodeValue == evalue);
                        if (unmappedValue != null)
                            evalue2 = unmappedValue.Value;
                        else
                            evalue2 = attribute.Definition.GetDefaultValue();
                    }

                    try
                    {
                        // The batch value of an integer attribute may arrive as a Double;
                        // since double has a bigger range, the definition thinks the value is valid.
                        // so, convert the Double to an Int32
                        if (attributeDefinition is IntegerAttributeDefinition)
                        {
                            // Convert.ToInt32 rounds to the nearest integer, with halves going to
                            // the even number, so 7.0 becomes 7, 2.5 becomes 2 and 3.5 becomes 4.
                            // NaN, infinity and out-of-range doubles stay as doubles, and Validate
                            // judges them as they are.
                            if (evalue2 is double)
                            {
                                double doubleValue = (double) evalue2;
                                if (doubleValue.IsInfinityOrNaN() == false)
                                {
                                    try
                                    {
                                        evalue2 = Convert.ToInt32(doubleValue);
                                    }
                                    catch (System.OverflowException)
                                    {
                                        // if it can't convert double to int, just let the attribute definition throw exception
                                    }
                                }
                            }
                        }

                        // Also, check for validity.
                        attributeDefinition.Validate(evalue2);
                    }
                    catch (Brimeto.Vce.Interfaces.FeatureDefinitions.FeatureDefinitionException)
                    {
                        // Only FeatureDefinitionException is caught here; any other exception
                        // passes to the caller.
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null unless a full 3D position is available. In batch mode the position comes
        /// from the row at index. Its Y is passed in the first coordinate slot and its X in the
        /// second, the same slots that the keyed-in branch fills with northing and easting. Both
        /// branches stamp the coordinate with DateTime.Now and take the quality values from adz and
        /// aea.
        /// </summary>
        private Brimeto.Vce.Coordinates.KeyedIn ahz(bool isBatch, RuleSet ruleSet, int index)
        {
            Brimeto.Vce.Coordinates.KeyedIn tempKeyedIn = null;

            if (isBatch)
            {
                Brimeto.Vce.Geometry.Point3D v = ruleSet.GetBatchExtractedPosition(index);
                if (v.Is3D)
                {
                    tempKeyedIn = new Brimeto.Vce.Coordinates.KeyedIn(Brimeto.Vce.Coordinates.CoordSystem.Local, v.Y,
                        v.X, adz.SelectedQuality, v.Z, aea.SelectedQuality, Brimeto.Vce.Coordinates.CoordComponentType.Relative2D,
                        DateTime.Now);
                }
            }
            else
            {
                // get the keyed in x,y.
                Brimeto.Sdk.UI.CoordinateEditController.CoordValuesHybridDictionary coordValues =
                    ((Controls.QCoordinateEdit.QCoordinateEditData) this.adz.EditData).CoordValues;

                // With fewer than two coordinate values, or with a NaN in northing, easting or the
                // elevation from aea, the method returns null, and ahx reports that the coordinate
                // is not 3D.
                if (coordValues.Count >= 2)
                {
                    if (!double.IsNaN((double) coordValues[Brimeto.Vce.Interfaces.Units.CoordinateType.Northing]))
                    {
                        if (!double.IsNaN((double) coordValues[Brimeto.Vce.Interfaces.Units.CoordinateType.Easting]))
                        {
                            if (!double.IsNaN(this.aea.Elevation))
                            {
                                tempKeyedIn = new Brimeto.Vce.Coordinates.KeyedIn(Brimeto.Vce.Coordinates.CoordSystem.Local,
                                    (double) coordValues[Brimeto.Vce.Interfaces.Units.CoordinateType.Northing],
                                    (double) coordValues[Brimeto.Vce.Interfaces.Units.CoordinateType.Easting],
                                    this.adz.SelectedQuality,
                                    this.aea.Elevation, this.aea.SelectedQuality,
                                    Brimeto.Vce.Coordinates.CoordComponentType.Relative2D, DateTime.Now);
                            }
                        }
                    }
                }
            }

            return tempKeyedIn;
        }

        /// <summary>
        /// Falls back to cv when no project is given and returns null if there is still none. If
        /// the project has no map, one is created and this command is made its owner. afi is
        /// written into the map only when this command owns it and afi differs from afj, the last
        /// map that was written.
        /// </summary>
        private Brimeto.Vce.FeatureDefinitions.ECogAttributeMap aia(Project project = null)
        {
            if (project == null)
            {
                project = this.cv;
            }

            {
                bool noProject = (project == null);

                if (noProject == true)
                {
                    return null;
                }

                var attributeMap = Brimeto.Vce.FeatureDefinitions.ECogAttributeMap.FindMap(project);

                {
                    bool notFound = (attributeMap == null);
                    if (notFound == true)
                    {
                        attributeMap = Brimeto.Vce.FeatureDefinitions.ECogAttributeMap.FindOrCreateMap(project);
                        attributeMap.SetOwner(this);
                    }
                }

                {
                    // If afj is null, the second test is false, so an owned map is always written
                    // on the first call. Later calls record a change only when afi no longer
                    // equals afj.
                    bool unchanged = (attributeMap.IsOwner(this) == false)
                        // see if the current eCognition map is the same as the one loaded.
                              || ((this.afj != null) && (this.afi.Equals(this.afj)));

                    if (unchanged == false)
                    {
                        // The write is wrapped in begin and end marks and a committed
                        // TransactMethodCall, so the project's transaction handling records it as
                        // a single document-level step.
                        project.TransactionManager.AddBeginMark(CommandGranularity.Document,
                            StrongTypedStringTable.ExtractPointCmd_ModifyAttributeMapping);

                        using (var d1 = new Brimeto.Vce.Core.TransactMethodCall(project.TransactionCollector))
                        {
                            // afj is updated before SetMap, so it records the map that was written
                            // and a repeat call with the same afi writes nothing. afk then marks
                            // that a write took place.
                            this.afj = this.afi;
                            attributeMap.SetMap(this, this.afi);
                            d1.Commit();
                        }

                        project.TransactionManager.AddEndMark(CommandGranularity.Document);

                        this.afk = true;
                    }
                }

                return attributeMap;
            }
        }

        /// <summary>
        /// Sets the state of row akk only when exactly one flag is true. Any other mix of flags
        /// leaves the state as it is, but iy still runs. Nothing happens outside batch mode, with
        /// an empty batch, or when akk is outside the list.
        /// </summary>
        private void aib(bool excluded, bool extracted, bool modified)
        {
            var ruleSet = this.SelectedRuleSet;
            if (ruleSet != null)
            {
                if (this.aed.Checked && (ruleSet.BatchExtractionLength > 0))
                {
                    if ((this.akk >= 0) && (this.akk < ruleSet.BatchExtractedPoints.Count))
                    {
                        if (excluded && !extracted && !modified)
                        {
                            ruleSet.BatchExtractedPoints[this.akk].State = RuleSet.StateType.Excluded;
                        }
                        else if (!excluded && extracted && !modified)
                        {
                            ruleSet.BatchExtractedPoints[this.akk].State = RuleSet.StateType.Extracted;
                        }
                        else if (!excluded && !extracted && modified)
                        {
                            ruleSet.BatchExtractedPoints[this.akk].State = RuleSet.StateType.Modified;
                        }

                        this.iy();
                    }
                }
            }
        }

        /// <summary>
        /// Moves row akk to its next state. With toggleModified true: Excluded and Extracted become
        /// Modified, and Modified becomes Extracted. With false: Excluded becomes Extracted, while
        /// Extracted and Modified become Excluded.
        /// </summary>
        private void aib(bool toggleModified)
        {
            var ruleSet = this.SelectedRuleSet;
            if ((ruleSet != null))
            {
                if (this.aed.Checked)
                {
                    if (ruleSet.BatchExtractionLength > 0)
                    {
                        if ((this.akk >= 0))
                        {
                            RuleSet.StateType state = ruleSet.BatchExtractedPoints[this.akk].State;
                            switch (state)
                            {
                                case RuleSet.StateType.Excluded:
                                    state = (toggleModified) ? RuleSet.StateType.Modified : RuleSet.StateType.Extracted;
                                    break;

                                case RuleSet.StateType.Extracted:
                                    state = (toggleModified) ? RuleSet.StateType.Modified : RuleSet.StateType.Excluded;
                                    break;

                                case RuleSet.StateType.Modified:
                                    state = (toggleModified) ? RuleSet.StateType.Extracted : RuleSet.StateType.Excluded;
                                    break;
                            }

                            // The state is written back even when the switch matched no case, and
                            // ahs and iy then run in that order.
                            ruleSet.BatchExtractedPoints[this.akk].State = state;
                            ahs();
                            this.iy();
                        }
                    }
                }
            }
        }
    }
}
