/*
 * Keeps the point-extraction panel's controls shown, enabled and filled to match the selected rule
 * set, with a batch path when aed is checked and a single-point path otherwise. Rule set results
 * flow one way, into the controls: GetTransformedCoordinate writes extracted positions into adz
 * and aea, UpdateECognitionResults pushes extracted values into the attribute mapper aeb, and
 * FeatureCodesChange rebuilds the mappings and picks a layer serial for adr. View mouse input is
 * tied to the gesture dispatcher by ConnectMousePoint and DisconnectMousePoint, and the flag aga
 * keeps each push matched by one removal. UpdateFCodeLabels rebuilds only while afp is set, and it
 * always clears afp afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.AttributeMapping;
using GestureDispatcher = Brimeto.Vce.UI.Controls.GestureDispatcher;
using Brimeto.Vce.FeatureDefinitions;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Interfaces.Units;

using CoordValuesHybridDictionary = Brimeto.Sdk.UI.CoordinateEditController.CoordValuesHybridDictionary;
using Support = Brimeto.Vce.Support;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Vce.Interfaces.eCognition;
using Brimeto.Sdk.UI;


namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    public partial class ExtractPointCmdUI : CommandUI
    {
        /// <summary>
        /// Loads an embedded resource of this assembly as a Bitmap, returning null for an empty
        /// name, a missing resource, or any exception raised while the image is created.
        /// </summary>
        private static Bitmap LoadBitmapFromResource(string resourceName)
        {
            try
            {
                if (string.IsNullOrEmpty(resourceName))
                {
                    return null;
                }

                Stream str = typeof(ExtractPointCmdUI).Assembly.GetManifestResourceStream(resourceName);
                if (str == null)
                {
                    return null;
                }

                return new Bitmap(str);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Shows or hides every explorer-bar group except the one keyed P1. Inside that group it
        /// toggles each named control other than P10, so controls with an empty Name keep their
        /// current visibility.
        /// </summary>
        private void SetVisibility(bool visibleState)
        {
            // Toggle visibility of all groups except the options group
            foreach (UltraExplorerBarGroup group in ade.Groups)
            {
                if (group.Key != Support.SimulatorCommand.P1)
                {
                    group.Visible = visibleState;
                }
            }

            foreach (Control control in ade.Groups[Support.SimulatorCommand.P1].Container.Controls)
            {
                if (control.Name != "")
                {
                    if (control.Name != Support.SimulatorCommand.P10)
                    {
                        control.Visible = visibleState;
                    }
                }
            }

            Ok.Visible = visibleState;
        }

        private void SetVisibleStateOfControls()
        {
            // visibleState is never changed, so adm is hidden on both paths.
            bool visibleState = false;
            if (aed.Checked)
            {
                adm.Visible = false;
                adp.Visible = false;
                ado.Visible = false;
                ab.Visible = false;
                RuleSet ruleSet = SelectedRuleSet;
                // A rule set with batch results shows aef instead of aee. A null rule set, or a
                // batch length of zero, shows aee.
                if (ruleSet != null && ruleSet.BatchExtractionLength > 0)
                {
                    aee.Visible = false;
                    aef.Visible = true;
                }
                else
                {
                    aee.Visible = true;
                    aef.Visible = false;
                }
            }
            else
            {
                aee.Visible = false;
                aef.Visible = false;
                adm.Visible = visibleState;
                adp.Visible = true;
                ado.Visible = true;
            }
            ahq();
        }

        private void ApplyRuleSet(RuleSet ruleSet)
        {
            // The editors are enabled, and the mapper put into manual mode, in single-point mode
            // or when a batch has results and akk is not negative. For example, a batch length of
            // 3 with akk = -1 in batch mode disables them.
            bool isEnabled = (ruleSet != null && ruleSet.BatchExtractionLength > 0 && akk >= 0) || !aed.Checked;
            adz.Enabled = isEnabled;
            aea.Enabled = isEnabled;
            aeb.ManualMode = isEnabled;
        }

        private void UpdateSelectPointButtonEnableState()
        {
            // The button can be enabled while aff is set or while agf reports it is not completed.
            bool enable = aff != null || !agf.IsCompleted;
            if (aed.Checked)
            {
                adn.Enabled = enable;
                return;
            }

            Point3D targetCoordPickerCoordinate = ado.Coordinate;

            // In single-point mode the button also needs ado enabled and a 3D coordinate. A picked
            // point of exactly (0, 0, 0) counts as no point, so the button stays disabled.
            adn.Enabled = enable && ado.Enabled && targetCoordPickerCoordinate.Is3D && !(targetCoordPickerCoordinate.X == 0 && targetCoordPickerCoordinate.Y == 0 && targetCoordPickerCoordinate.Z == 0);
        }
        
        private void ConnectValueChangedEvents()
        {
            Project project = cv;
            if (project == null)
                return;

            // Handlers are connected only when the handle exists, the command is on top of the
            // command host, and none of ado, adz or aea has focus. Every other case disconnects
            // them, so editing those fields does not pick points from the view.
            if (IsHandleCreated && project != null)
            {
                if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command) && !ado.Focused && !adz.Focused && !aea.Focused)
                {
                    ConnectMousePoint();
                    return;
                }
            }
            DisconnectMousePoint();
        }

        private void ConnectMousePoint()
        {
            // aga stops the same four handlers from being pushed twice. DisconnectMousePoint
            // removes those same four and clears the flag.
            if (!aga)
            {
                GestureDispatcher.PushActiveShowCursorHandler(hg.ShowCursorHandler);
                GestureDispatcher.PushActiveMouseDownHandler(hg.MouseDownInView);
                GestureDispatcher.PushActiveMouseUpHandler(hg.MouseUpInView);
                GestureDispatcher.PushActiveContextVerbsHandler(ViewContextVerbs);
                aga = true;
            }
        }

        private void DisconnectMousePoint()
        {
            if (aga)
            {
                GestureDispatcher.RemoveActiveMouseUpHandler(hg.MouseUpInView);
                GestureDispatcher.RemoveActiveMouseDownHandler(hg.MouseDownInView);
                GestureDispatcher.RemoveActiveShowCursorHandler(hg.ShowCursorHandler);
                GestureDispatcher.RemoveActiveContextVerbsHandler(ViewContextVerbs);
                aga = false;
            }
        }

        private void GetAndSetRuleSetECogValues()
        {
            ECogAttributeMap eCogAttributeMap = null;
            Project project = cv;
            if (project != null)
            {
                // Every mapper input is reset before the project's attribute map lets go of this
                // owner.
                aeb.TheProject = null;

                // - Remove previous mappings

                // Clear featurecode
                aeb.FeatureCode = null;
                // Clear accessor
                aeb.eCogMap = null;
                // Clear feature code observation
                aeb.FeatureCodeObservation = null;
                // Clear values
                aeb.eCogValues = null;
                // clear height - indicates force one column mapping
                aeb.ResizeParentHeight = null;

                eCogAttributeMap = ECogAttributeMap.FindMap(project);
                // When FindMap returns null, ClearOwner is skipped.
                if (eCogAttributeMap != null)
                {
                    eCogAttributeMap.ClearOwner(this);
                }
            }
        }

        private void UpdateUnmappedFCodesLabel(string fcodes)
        {
            RuleSet ruleSet = SelectedRuleSet;

            // The warning on ads is cleared when there are no unmapped codes or no rule set.
            // Otherwise the codes are formatted into the localised message.
            if (string.IsNullOrEmpty(fcodes) || ruleSet == null)
                kb.SetWarning(ads, string.Empty);
            else
                kb.SetWarning(ads, string.Format(StrongTypedStringTable.ExtractPointCmd_UnmappedFeatureCodes, fcodes)); 
        }

        // Displays the current extraction values returned by eCognition.
        // Valid only when called after a valid eCognition run.
        private void UpdateECognitionResults(RuleSet ruleSet)
        {
            // Because callers pass SelectedRuleSet, any call made with no rule set selected throws
            // here.
            if (ruleSet == null)
                throw new ArgumentException("No rule set specified");

            // In single-point mode all extracted values go to the mapper and its unmapped values
            // are reset.
            if (!aed.Checked)
            {
                aeb.SetMappedECogValues(ruleSet.ExtractedValues);
                aeb.ResetUnmappedValues();
                return;
            }

            Dictionary<eCognitionValueCode, object> eCValues;
            // In batch mode, values are pushed only for a batch item index akk that is not
            // negative. With no batch results or akk below zero, the mapper keeps whatever it
            // showed before.
            if (ruleSet.BatchExtractionLength > 0 && akk >= 0)
            {
                eCValues = ruleSet.GetBatchExtractedValues(akk, false);

                List<AttributeValue> unmappedFCodeValues = ruleSet.GetBatchUnmappedValues(akk);

                // Push the mapped values to the attribute mapper
                aeb.SetMappedECogValues(eCValues);

                // Push the unmapped values to the attribute mapper
                aeb.SetUnmappedECogValues(unmappedFCodeValues);
            }
        }

        private void InitializeControls()
        {
            // Draw the attribute mapping controls.
            aeb.BuildMappingControls(false);

            // update fcode labels here
            aeb.UpdateMappedFCodesLabel();
            // Mapping controls are built with false and then filled with the current results.
            UpdateECognitionResults(SelectedRuleSet);
        }

        private void UpdateFCodeLabels()
        {
            // afp works as a pending flag: the feature code data, labels and results are rebuilt
            // only when it is set.
            if (afp)
            {
                Project project = cv;
                string featureCode = akl;

                // Specify the feature code
                ads.Data = new FeatureCodeEditData(new FeatureCodeObservation(project), project)
                {
                    FeatureCodes = featureCode
                };

                //clear the existing labels
                aeb.ClearAllControls();

                // Inform the mapper of the new feature codes.
                aeb.BuildMappingControls(true);

                UpdateECognitionResults(SelectedRuleSet);
            }
            afp = false;
        }

        private void GetTransformedCoordinate()
        {
            // afk stays raised while the editors are written and is lowered at the end.
            afk = true;
            // The quality is captured first and written back after the data is reassigned, so the
            // quality chosen before the update is kept.
            CoordQuality quality = adz.SelectedQuality;
            CoordValuesHybridDictionary coordValues = ((QCoordinateEdit.QCoordinateEditData)adz.EditData).CoordValues;
            RuleSet ruleSet = SelectedRuleSet;
            if (ruleSet != null)
            {
                if (aed.Checked)
                {
                    // The batch index is checked against both bounds: a length of 4 accepts akk
                    // from 0 to 3. An index out of range leaves the coordinates unchanged, but the
                    // quality is still reassigned.
                    if (ruleSet.BatchExtractionLength > 0 && akk >= 0 && akk < ruleSet.BatchExtractionLength)
                    {
                        Point3D batchExtracted = ruleSet.GetBatchExtractedPosition(akk);
                        coordValues[CoordinateType.Easting] = batchExtracted.X;
                        coordValues[CoordinateType.Northing] = batchExtracted.Y;
                        // coordValues belongs to adz.EditData and was edited in place, so Data is
                        // reassigned to itself afterwards.
                        adz.Data = adz.Data;
                        aea.SetElevation(batchExtracted.Z, cv);
                    }
                }
                else
                {
                    Point3D extracted = ruleSet.ExtractedPoint;
                    coordValues[CoordinateType.Easting] = extracted.X;
                    coordValues[CoordinateType.Northing] = extracted.Y;
                    adz.Data = adz.Data;
                    aea.SetElevation(extracted.Z, cv);
                }
                adz.SelectedQuality = quality;
            }
            afk = false;
        }

        // Feature Code list has changed, set attribute mapping.
        private void FeatureCodesChange(int fieldIndex, bool isManual = false)
        {
            RuleSet ruleSet = SelectedRuleSet;

            // Show/hide the use last entered codes link
            aev.Visible = ruleSet != null && !string.IsNullOrEmpty(akl);

            // The aev link visibility is set before this early return, so it is hidden whenever no
            // rule set is selected.
            if (ruleSet == null)
            {
                return;
            }
            if (aed.Checked || isManual)
            {
                // The code is stored on the rule set in batch or manual mode, at fieldIndex when
                // batch results exist and at -1 when they do not.
                ruleSet.SetFeatureCode(ruleSet.BatchExtractionLength > 0 ? fieldIndex : -1, akl);
            }

            Project project = cv;
            string featureCode = akl;

            // The mapper gets a temporary observation built from akl so the rebuild uses the new
            // codes, then goes back to the observation held by ads. The lambdas capture the local
            // copies made just above.
            aeb.FeatureCodeObservation = () => new FeatureCodeObservation(project) { FeatureCodeText = featureCode };
            aeb.BuildMappingControls(false);
            aeb.FeatureCodeObservation = () => ((FeatureCodeEditData)ads.Data).TheObservation;

            // aiv is detached so the layer and enabled-state changes below do not raise it, and it
            // is attached again at the end.
            adr.ValueChanged -= aiv;

            if (aed.Checked)
            {
                // In batch mode the rule set supplies the layer for fieldIndex, and adr is locked
                // when that layer is fixed.
                akm = ruleSet.GetLayerSerial(fieldIndex, out bool layerFixed);
                adr.Enabled = !layerFixed;
            }
            else
            {
                // A feature code with its own point layer forces that layer and locks adr.
                // Otherwise the rule set's default layer is used and adr stays editable.
                uint? layerSerial = RuleSet.GetFcPointLayerSerial(featureCode);
                if (layerSerial.HasValue)
                {
                    akm = layerSerial.Value;
                    adr.Enabled = false;
                }
                else
                {
                    akm = ruleSet.DefaultLayerSerial;
                    adr.Enabled = true;
                }
            }
            adr.ValueChanged += aiv;
        }
    }
}
