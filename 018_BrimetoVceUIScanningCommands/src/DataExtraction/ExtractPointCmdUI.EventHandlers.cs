/*
 * Handles the point extraction command's UI events: button, menu, keyboard and quality-control
 * handlers update the selected RuleSet and then call shared refresh helpers. Project entity
 * notifications go through OnConcordanceMemberChanged, which picks a reaction by the changed
 * member's serial number or runtime type. All point navigation goes through SelectAdjacentPoint,
 * which either steps the batch index akk on the rule set or walks the project's points that share
 * the current feature code, in sorted ID order. Several handlers queue work with BeginInvoke once
 * the window handle exists and call it directly otherwise. The flags afk and afl make some
 * handlers return early, and afq tracks busy and idle UI state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.FeatureDefinitions;
using Brimeto.Vce.Features;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    /// <summary>Point Extraction and Adjustment Command</summary>
    public partial class ExtractPointCmdUI : CommandUI
    {
        #region Point navigation

        /// <summary>
        /// Moves to the previous point (next false) or the next point (next true), wrapping at
        /// either end. It returns without change when no rule set is selected, when batch mode has
        /// a non-positive length, when the feature code is empty, or when no project point has that
        /// code.
        /// </summary>
        private void SelectAdjacentPoint(bool next)
        {
            string featureCode = akl;
            RuleSet ruleSet = SelectedRuleSet;
            if (ruleSet == null)
            {
                return;
            }

            // When aed is checked, navigation steps the batch index akk through the rule set
            // instead of through project points, and then calls agz(true).
            if (aed.Checked)
            {
                if (ruleSet.BatchExtractionLength <= 0)
                {
                    return;
                }
                akk = ruleSet.FindNextBatchIndex(akk, next);
                agz(true);
                return;
            }

            if (string.IsNullOrEmpty(featureCode))
            {
                return;
            }

            Project project = cv;
            // Collects every project point whose FeatureCode equals the current code by ordinary
            // string equality, which is case-sensitive, and wraps each one in a c.
            List<c> points = new List<c>(Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(project)
                .OfType<Brimeto.Vce.Coordinates.Point>()
                .Where(x => x.FeatureCode == featureCode)
                .Select(x => new c(x)));
            if (!points.Any())
            {
                return;
            }

            // The ID stored in afs takes precedence over the text box, and OnInputChanged clears
            // afs when the user types into adt, so typed text is used from then on. The serial
            // number of the first selected snap-in, or 0 when nothing is selected, is paired with
            // that ID to find the current position in the list.
            string pointId = string.IsNullOrEmpty(afs) ? adt.Text : afs;
            ISnapIn selected = GlobalSelection.SelectedMembers(project).OfType<ISnapIn>().FirstOrDefault();
            uint serialNumber = selected == null ? 0 : selected.SerialNumber;
            c current = new c(pointId, serialNumber);
            // The current entry is added when it is absent, so the sort gives it a place to step
            // from even if it is not one of the matching points.
            if (points.IndexOf(current) < 0)
            {
                points.Add(current);
            }

            // Sorts by point ID through CompareId and breaks ties by serial number, so entries
            // that share an ID still get a fixed order; two entries with equal IDs and serials 9
            // and 3 end up with serial 3 first.
            points.Sort((x, y) =>
            {
                int result = Brimeto.Vce.Interfaces.Point.Helpers.CompareId(x.PointID, y.PointID);
                return result == 0 ? x.SerialNumber.CompareTo(y.SerialNumber) : result;
            });

            int index = points.IndexOf(current);
            int first = 0;
            int last = points.Count - 1;
            // Wraps at both ends: with 4 entries, next from index 3 gives 0 and previous from
            // index 0 gives 3. With a single entry, both directions return that entry.
            if (next)
            {
                index = index < last ? index + 1 : first;
            }
            else
            {
                index = index > first ? index - 1 : last;
            }

            c target = points[index];
            // Targets without a 2D or 3D position are skipped with no change at all, so afs, the
            // text box and the selection keep their old values.
            if (!target.Position.Is2D && !target.Position.Is3D)
            {
                return;
            }

            adt.Text = afs = target.PointID;

            System.Windows.Input.ICommand command = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("");
            command.Execute(new object[] { target.Position, true });

            // Puts the target's serial number into the project's global selection after its ID has
            // been shown and its position passed to the command.
            GlobalSelection.Items(project).Set(new uint[] { target.SerialNumber }, true);
        }

        #endregion

        #region Project change handling

        /// <summary>
        /// Reacts to project entity changes. It is ignored while afk is set or when there is no
        /// project, and the first matching branch wins. isNowSelected is true only when the call
        /// comes from OnEntitySelected.
        /// </summary>
        private void OnConcordanceMemberChanged(uint serialNumber, bool isNowSelected)
        {
            if (afk)
            {
                return;
            }

            Project project = cv;
            if (project == null)
            {
                return;
            }

            ISnapIn member = project.Concordance.Lookup(serialNumber);
            // This serial-number test runs before every type test, so this member always gets the
            // ahl refresh, whatever its type.
            if ((int)serialNumber == global::a.aou(24))
            {
                // BeginInvoke needs a window handle, so before the handle exists ahl runs
                // synchronously on the current thread.
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(ahl));
                }
                else
                {
                    ahl();
                }
            }
            else if (member is FeatureDefinitionBlock)
            {
                RuleSet ruleSet = SelectedRuleSet;
                // A changed feature definition rebuilds the edit data from a new observation and
                // reloads the feature code for the current batch index akk, or an empty string
                // when no rule set is selected.
                FeatureCodeEditData data = new FeatureCodeEditData(new FeatureCodeObservation(project), project);
                data.FeatureCodes = ruleSet == null ? string.Empty : ruleSet.GetFeatureCode(akk);
                ads.Data = data;
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(ahl));
                }
                else
                {
                    ahl();
                }
            }
            else if (member is AttributeDefinition)
            {
                afp = true;
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(ahm));
                }
                else
                {
                    ahm();
                }
            }
            else if (member is ECogAttributeMap map)
            {
                // Selecting the map releases this command's ownership and empties afi. A change or
                // a deselection claims ownership and rebuilds afi from the map's contents, or
                // empties afi when the map has none.
                if (isNowSelected)
                {
                    map.ClearOwner(this);
                    afi.Clear();
                }
                else
                {
                    map.SetOwner(this);
                    if (map.Map != null)
                    {
                        afi = new eCognitionMap((eCognitionMap)map.Map);
                    }
                    else
                    {
                        afi.Clear();
                    }
                }
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(ahl));
                }
                else
                {
                    ahl();
                }
            }
            else if (member is PointCloudDatabaseContainer || member is PointCloudRegion || member is PointCloudDatabase)
            {
                // Point cloud changes are dropped entirely while no handle exists; otherwise afo
                // is set and agj is queued.
                if (!IsHandleCreated)
                {
                    return;
                }
                afo = true;
                BeginInvoke(new MethodInvoker(agj));
            }
            else if (member is ViewFilter)
            {
                if (!IsHandleCreated)
                {
                    return;
                }
                // akg is queued only when the visible-points hash differs from the one stored in
                // afr, so repeated filter notifications with the same visible set do no work.
                int viewHash = adb.GetVisiblePointsHash(cv);
                if (viewHash == afr)
                {
                    return;
                }
                afr = viewHash;
                BeginInvoke(new MethodInvoker(akg));
            }
            else if (isNowSelected
                && member is PointFeature feature
                && feature.Host is Brimeto.Vce.Coordinates.Point point
                && point.FeatureCode == akl)
            {
                // Selecting a point feature whose host point has the current feature code,
                // compared case-sensitively, copies that point's ID into adt and moves focus to
                // ado.
                adt.Text = point.PointID;
                ado.Focus();
            }
        }

        private void OnRefreshRequested(object sender, EventArgs e)
        {
            agi();
            ahi();
        }

        private void OnUiBusy(object sender, UIEventArgs e)
        {
            afq = true;
        }

        /// <summary>
        /// The busy flag is cleared before agj runs.
        /// </summary>
        private void OnUiIdle(object sender, UIEventArgs e)
        {
            afq = false;
            agj();
        }

        /// <summary>
        /// Change and deselection both pass false and so take the same branches; only selection
        /// passes true.
        /// </summary>
        private void OnEntityChanged(object sender, EntityEventArgs e) => OnConcordanceMemberChanged(e.EntitySerialNumber, false);

        private void OnEntitySelected(object sender, EntityEventArgs e) => OnConcordanceMemberChanged(e.EntitySerialNumber, true);

        private void OnEntityDeselected(object sender, EntityEventArgs e) => OnConcordanceMemberChanged(e.EntitySerialNumber, false);

        /// <summary>
        /// aia runs on every call, but iy runs only when the command's top-command state differs
        /// from the cached aft, which is updated first.
        /// </summary>
        private void UpdateTopCommandState()
        {
            aia(null);
            bool isTopCommand = BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command);
            if (isTopCommand == aft)
            {
                return;
            }
            aft = isTopCommand;
            iy();
        }

        #endregion

        #region Header

        /// <summary>
        /// Blocks expansion unless the group's expansion indicator is explicitly True, so both
        /// Default and False cancel it.
        /// </summary>
        private void OnGroupExpanding(object sender, CancelableGroupEventArgs e)
        {
            if (e.Group.Settings.ShowExpansionIndicator != DefaultableBoolean.True)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The reset runs only when ahw returns true. In batch mode (aed checked) it first calls
        /// agy(false) and sets akk to -1, then rebuilds the mapping controls, clears ado, and
        /// reinitialises and reloads the selected rule set. ahq runs whether or not ahw succeeded.
        /// </summary>
        private void OnAcceptClick(object sender, EventArgs e)
        {
            if (ahw())
            {
                if (aed.Checked)
                {
                    agy(false);
                    akk = -1;
                }
                aeb.ClearAllControls();
                aeb.BuildMappingControls(false);
                ado.Text = string.Empty;
                ahe();
                RuleSet ruleSet = SelectedRuleSet;
                if (ruleSet != null)
                {
                    ruleSet.Initialize(aed.Checked);
                    ahk(ruleSet);
                }
                ahn();
                ahc();
                aeb.Reset();
                ado.Focus();
                iy();
            }
            ahq();
        }

        private void OnCloseClick(object sender, EventArgs e) => CloseCommand();

        /// <summary>
        /// Caches the newly selected rule set in agg each time the selection changes.
        /// </summary>
        private void OnRuleSetSelected(object sender, EventArgs e) => agg = SelectedRuleSet;

        #endregion

        #region Precision

        /// <summary>
        /// Does nothing while afk is set. Otherwise it copies the control's quality onto the rule
        /// set when one is selected, and calls ajp even when none is.
        /// </summary>
        private void OnHorizontalQualityChanged(object sender, EventArgs e)
        {
            if (afk)
            {
                return;
            }
            RuleSet s = SelectedRuleSet;
            if (s != null)
            {
                s.HorizontalQuality = adz.SelectedQuality;
            }
            ajp(sender, e);
        }

        private void OnElevationQualityChanged(object sender, EventArgs e)
        {
            if (afk)
            {
                return;
            }
            RuleSet s = SelectedRuleSet;
            if (s != null)
            {
                s.ElevationQuality = aea.SelectedQuality;
            }
            // Unlike the horizontal handler, this one calls ajp only when aea's input method is
            // Text.
            if (aea.InputMethod == MouseInputMethod.Text)
            {
                ajp(sender, e);
            }
        }

        #endregion

        #region Feature code and attributes

        private void OnFeatureCodeChanged(object sender, EventArgs e)
        {
            string s = akl;
            // Compares with the cached afw, ignoring case under the current culture, so a change
            // in letter case alone does not call aho.
            if (0 != string.Compare(afw, s, StringComparison.CurrentCultureIgnoreCase))
            {
                afw = s;
                aho(akk, true);
            }
        }

        private void OnAttributeValuesChanged(object sender, EventArgs e)
        {
            FeatureCodeEditData d = new FeatureCodeEditData(aeb.GetFeatureCodeObservation(), cv);
            ads.Data = d;
        }

        private void OnFeatureCodesEdited(object sender, FeatureCodeChangedEventArgs e)
        {
            // The mapped values are captured before SetAllValues(aki) and written back after it,
            // so they stay as they were before the edit.
            var mappedValues = aeb.GetMappedECogValues();
            aeb.SetAllValues(aki);
            aeb.SetMappedECogValues(mappedValues);
        }

        private void OnResetClick(object sender, EventArgs e) => ahp(akk);

        #endregion

        #region Keyboard

        /// <summary>
        /// Only Enter is handled. Shift+Ctrl+Enter with adm enabled calls aih first and then still
        /// goes on to the accept logic. When afn holds markers, ab is hidden and the accept is
        /// queued; without markers, the accept runs at once only when the rule set has a valid
        /// position and valid values. The key press is suppressed for every Enter, even when
        /// nothing is accepted.
        /// </summary>
        private void OnControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            if (e.Shift && e.Control && adm.Enabled)
            {
                aih();
            }

            if (afn.Count > 0)
            {
                ab.Visible = false;
                BeginInvoke(new MethodInvoker(() => OnAcceptClick(sender, EventArgs.Empty)));
            }
            else
            {
                RuleSet v = SelectedRuleSet;
                if (v != null && v.HasValidPosition && v.HasValidValues)
                {
                    OnAcceptClick(sender, EventArgs.Empty);
                }
            }
            e.SuppressKeyPress = true;
            e.Handled = true;
        }

        #endregion

        #region Validation

        private void OnSelectionDependencyChanged(object sender, EventArgs e) => ahq();

        private void OnCoordinateValueChanged(object sender, ValueChangedEventArgs e)
        {
            kb.SetWarning(adn, string.Empty);
            // Records whether markers existed before they are cleared, so iy still repaints when
            // markers are only removed.
            bool hadMarkers = afn.Count > 0;
            afn.Clear();
            RuleSet s = SelectedRuleSet;
            if (s != null)
            {
                s.Initialize(aed.Checked);
                ahk(s);
            }
            ahn();

            // For any other cause afn stays empty after the clear above.
            switch (e.Cause)
            {
                case MouseInputMethod.Text:
                case MouseInputMethod.Find:
                case MouseInputMethod.Live:
                case MouseInputMethod.MultipleCoordinateModesButton:
                    ahe();
                    if (adn.Enabled)
                    {
                        Point3D center = ado.Coordinate;
                        PolySeg xLine = new PolySeg();
                        xLine.AddLine(new Point3D(center.X - 0.1d, center.Y, center.Z), new Point3D(center.X + 0.1d, center.Y, center.Z), 0.5, 0d, 100);
                        afn.Add(new a(xLine, -1));
                        PolySeg yLine = new PolySeg();
                        yLine.AddLine(new Point3D(center.X, center.Y - 0.1d, center.Z), new Point3D(center.X, center.Y + 0.1d, center.Z), 0.5, 0d, 100);
                        afn.Add(new a(yLine, -1));
                        PolySeg zLine = new PolySeg();
                        zLine.AddLine(new Point3D(center.X, center.Y, center.Z - 0.1d), new Point3D(center.X, center.Y, center.Z + 0.1d), 0.5, 0d, 100);
                        afn.Add(new a(zLine, -1));
                    }
                    break;
            }
            // Repaints when markers were removed, added, or both.
            if (hadMarkers || afn.Count > 0)
            {
                iy();
            }
            ahq();
        }

        private void OnInputChanged(object sender, EventArgs e)
        {
            // Typing in adt drops the ID remembered from navigation, so SelectAdjacentPoint reads
            // the typed text next time.
            if (sender == adt) afs = null;
            ahf();
        }

        private void OnQualityInputChanged(object sender, EventArgs e) => ahf();

        #endregion

        #region Buttons

        private void OnOptionsClick(object sender, EventArgs e) => aig();

        private void OnPreviousPointClick(object sender, EventArgs e) => SelectAdjacentPoint(false);

        private void OnNextPointClick(object sender, EventArgs e) => SelectAdjacentPoint(true);

        /// <summary>
        /// Flips agb and repaints through iy.
        /// </summary>
        private void OnToggleClick(object sender, EventArgs e) { agb = !agb; iy(); }

        private void OnClearClick(object sender, EventArgs e) => agy(null);

        /// <summary>
        /// Does nothing while afl is set; otherwise passes the three check states to aib.
        /// </summary>
        private void OnDataModeChanged(object sender, EventArgs e)
        {
            if (afl)
            {
                return;
            }
            aib(aeg.Checked, aeh.Checked, aei.Checked);
        }

        private void OnPreviousPointMenuClick(object sender, EventArgs e) => SelectAdjacentPoint(false);

        private void OnNextPointMenuClick(object sender, EventArgs e) => SelectAdjacentPoint(true);

        /// <summary>
        /// With aec checked, Previous walks the points; otherwise aib is called with true here and
        /// with false from Next.
        /// </summary>
        private void OnPreviousClick(object sender, EventArgs e)
        {
            if (aec.Checked)
            {
                SelectAdjacentPoint(false);
                return;
            }
            aib(true);
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            if (aec.Checked)
            {
                SelectAdjacentPoint(true);
                return;
            }
            aib(false);
        }

        private void OnClearMenuClick(object sender, EventArgs e) => OnClearClick(sender, e);

        private void OnToggleMenuClick(object sender, EventArgs e) => OnToggleClick(sender, e);

        #endregion
    }
}
