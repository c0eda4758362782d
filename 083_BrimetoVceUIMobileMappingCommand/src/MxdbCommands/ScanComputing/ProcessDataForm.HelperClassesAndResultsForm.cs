/*
 * Supplies the helper types behind the scan-processing dialog, plus a small dialog that shows a
 * processing log. The run checks test a run against the form's mission and its selectedRuns list.
 * A comparer orders run tree nodes, and a data filter converts check states to and from display
 * strings. Small closure-style classes carry the state for version filtering and for running the
 * project computation on the UI thread. ProcessDataResultsForm takes an array of log lines and
 * shows them read-only with an OK button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.ComputationEngine.Engine;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.StrongConnect;
using Brimeto.Vce.Epm;
using Brimeto.Vce.ExtendedStrings;
using Brimeto.Vce.ExternalData.ComputationEngineInterface;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.RuntimeStrings;
using Brimeto.Vce.UI.BaseCommands.Supportability;
using Brimeto.Vce.UI.ConstructionCommands.WorkBooks.EntityPicking;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.EntityPicker;
using Brimeto.Vce.UI.ControlsUtils;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.TrajectoryComputation;
using Brimeto.Vce.UIGlobals;
using Brimeto.Vce.UIManager.BrimetoOffice;
using Brimeto.Vce.Utilities;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing {
  public partial class ProcessDataForm : Form {
    #region Methods	(3) 

    // Private Methods	(3) 

    private bool BelongsToMission(MobileMappingRun2 run) {
      // Compares by reference through the object cast, so only the same mission instance matches,
      // not an equal but separate one.
      return (object) run.ContainingMission == mission;
    }

    /// <summary>
    /// True when the run is in the form's selectedRuns list; gives the same answer as IsAmongRuns.
    /// </summary>
    private bool IsSelectedRun(MobileMappingRun2 run) {
      return selectedRuns.Contains(run);
    }

    private bool IsAmongRuns(MobileMappingRun2 run) {
      return selectedRuns.Contains(run);
    }

    #endregion Methods 
    #region Nested Classes	(7) 

    /// <summary>
    /// Orders tree nodes by their run: first by OriginalRunId, then by name through CompareId, then
    /// by serial number.
    /// </summary>
    private class RunNodeComparer : IComparer {
      #region Methods	(2) 

      // Public Methods	(2) 

      public int Compare(UltraTreeNode a, UltraTreeNode b) {
        MobileMappingRun2 runX = a.Tag as MobileMappingRun2;
        var runY = b.Tag as MobileMappingRun2;
        // A node whose Tag is not a run counts as equal to any other node, so it keeps no set
        // place in the order.
        if (runX == null || runY == null) return 0;
        // The difference gives the sign of the order; for example, ids 3 and 5 give -2, so run 3
        // sorts before run 5.
        int result = (int) runX.OriginalRunId - (int) runY.OriginalRunId;
        if (result == 0) {
          result = Brimeto.Vce.Interfaces.Point.Helpers.CompareId(runX.Name, runY.Name);
          if (result == 0) {
            result = runX.SerialNumber.CompareTo(runY.SerialNumber);
          }
        }
        return result;
      }

      /// <summary>
      /// The non-generic entry point that the tree uses for cells; it unwraps each cell to its node
      /// and defers to the typed overload.
      /// </summary>
      public int Compare(object a, object b) {
        var cellX = a as UltraTreeNodeCell;
        var cellY = b as UltraTreeNodeCell;
        if (cellX == null || cellY == null) return 0;
        return Compare(cellX.Node, cellY.Node);
      }

      #endregion Methods 
    }

    /// <summary>
    /// Maps between the stored display strings and CheckState values so that a text column can be
    /// edited as a checkbox.
    /// </summary>
    private class CheckStateDataFilter : IEditorDataFilter {
      #region Methods	(1) 

      // Explicit Interface Methods	(1) 

      object IEditorDataFilter.Convert(EditorDataFilterConvertArgs args) {
        CheckState state = default(CheckState);
        switch (args.Direction) {
          case ConversionDirection.DisplayToEditor:
            args.Handled = true;
            if (args.Value.ToString() == Digest.Helpers.BWQGLICD(3))
              return CheckState.Checked;

            if (args.Value.ToString() == Digest.Helpers.BWHBAFQIIRP(1))
              return CheckState.Unchecked;

            // Any display value that matches neither known string, including empty, shows as
            // Indeterminate.
            return CheckState.Indeterminate;
          case ConversionDirection.EditorToDisplay:
            args.Handled = true;
            state = (CheckState) args.Value;
            switch (state) {
              case CheckState.Unchecked:
                return Digest.Helpers.BWHBAFQIIRP(1);
              case CheckState.Checked:
                return Digest.Helpers.BWQGLICD(3);
              case CheckState.Indeterminate:
                // Indeterminate is written back as an empty string, which the DisplayToEditor
                // branch turns back into Indeterminate.
                return "";
            }

            break;
        }

        // Reached for any direction other than the two handled above, or for an out-of-range
        // CheckState value.
        throw new Exception(StrongTable.ProcessDataForm_ErrInvalidValuePassedInto + Digest.Helpers.BWOBDINOSJQ(2));
      }

      #endregion Methods 
    }

      /// <summary>
      /// Holds delegate slots shared across the form and instance predicates over filter presets,
      /// runs and scans.
      /// </summary>
      [Serializable]
      private sealed class Predicates {
        /// <summary>
        /// A single shared instance whose instance methods can be bound to the static delegate
        /// fields.
        /// </summary>
        public static readonly Predicates Instance = new Predicates();

        public static Func<TrajectoryVersion, string> VersionKeySelector;
        public static Func<IGrouping<string, TrajectoryVersion>, TrajectoryVersion> GroupVersionSelector;
        public static Func<TrajectoryVersion, bool> VersionFilter;
        public static Func<TrajectoryVersion, bool> SecondVersionFilter;
        public static Func<TrajectoryVersion, int> VersionOrderKey;
        public static Func<TrajectoryVersion, uint> VersionNumberSelector;
        public static Func<TrajectoryVersion, int> SecondVersionOrderKey;
        public static Func<KeyValuePair<LocalizedFilterPreset, object>, bool> PresetFilter;
        public static Func<KeyValuePair<LocalizedFilterPreset, object>, bool> SecondPresetFilter;
        public static Func<KeyValuePair<LocalizedFilterPreset, object>, bool> ThirdPresetFilter;
        public static Func<FileInfo, DateTime> FileDateSelector;
        public static Func<FileInfo, string> FileNameSelector;
        public static Func<MobileMappingRun2, bool> RunFilter;
        public static Action<Control> ControlAction;
        public static Action<Control> SecondControlAction;
        public static Func<MobileMappingRun2, bool> SecondRunFilter;
        public static Func<MobileMappingScan, bool> ScanFilter;
        public static Func<MobileMappingRun2, bool> ThirdRunFilter;
        public static Func<EntityPickerController.EntityWrapper, ISnapIn> EntityToSnapIn;

        /// <summary>
        /// True for the presets that passed the filter but were unmatched, failed the filter, or
        /// failed but were matched.
        /// </summary>
        internal bool IsFailingOrUnmatchedPreset(KeyValuePair<LocalizedFilterPreset, object> i) {
          return i.Key.FilterPreset == LocalizedFilterPreset.PassingFilterButUnmatched || i.Key.FilterPreset == LocalizedFilterPreset.FailingFilter || i.Key.FilterPreset == LocalizedFilterPreset.FailingFilterButMatched;
        }

        internal bool IsMatchedPreset(KeyValuePair<LocalizedFilterPreset, object> i) {
          return i.Key.FilterPreset == LocalizedFilterPreset.MatchedCandidate || i.Key.FilterPreset == LocalizedFilterPreset.Contributor;
        }

        internal bool IsGeneratedPreset(KeyValuePair<LocalizedFilterPreset, object> i) {
          return i.Key.FilterPreset == LocalizedFilterPreset.Generated || i.Key.FilterPreset == LocalizedFilterPreset.Unknown;
        }

        /// <summary>
        /// Needs both a non-empty path and a file that exists on disk, so a stale path to a deleted
        /// file is rejected.
        /// </summary>
        internal bool HasExistingLadybugFile(MobileMappingRun2 r) {
          return !String.IsNullOrEmpty(r.LadybugPgrPath) && File.Exists(r.LadybugPgrPath);
        }

        /// <summary>
        /// Accepts every run, so a query that uses it keeps all of its input.
        /// </summary>
        internal bool AcceptRun(MobileMappingRun2 run) {
          return true;
        }

        internal bool HasTmxPath(MobileMappingScan scan) {
          return !String.IsNullOrEmpty(scan.RelativeTmxPath);
        }
      }

      private sealed class SelectedRunsFilter {
        public List<MobileMappingRun2> selectedRuns;

        /// <summary>
        /// Versions with no run are rejected before the list lookup, so a null run is never
        /// searched for.
        /// </summary>
        internal bool IsInSelectedRuns(TrajectoryVersion a) {
          return a.Run != null && selectedRuns.Contains(a.Run);
        }
      }

      private sealed class LatestVersionFilter {
        public int latestRegistered;

        /// <summary>
        /// Original versions always pass; registered ones pass only when they match
        /// latestRegistered. For example, with latestRegistered set to 2, registered v1 is dropped
        /// and v2 is kept. Any other origin is dropped.
        /// </summary>
        internal bool IsCurrentVersion(TrajectoryVersion a) {
          return a.Origin == TrajectoryVersionOrigin.Original || (a.Origin == TrajectoryVersionOrigin.Registered && a.Version == latestRegistered);
        }
      }

      /// <summary>
      /// Carries a synchronization context captured by the caller, so that work started on another
      /// thread can run synchronously on the context's thread.
      /// </summary>
      private sealed class ComputeInvoker {
        public SynchronizationContext synchronizationContext;
        public ProcessDataForm form;
        public SendOrPostCallback computeCallback;

        internal void ExecuteInUiThread(Action a) {
          var state = new UiActionState();
          state.executeInUiThreadAction = a;
          // Send blocks the calling thread until the action has finished on the context thread, so
          // the caller sees its effects right after return.
          synchronizationContext.Send(state.Invoke, null);
        }

        /// <summary>
        /// Creates the callback delegate on first use and caches it, so later calls reuse the same
        /// delegate.
        /// </summary>
        internal void ComputeInUiThread() {
          var synchronizationContext = this.synchronizationContext;
          var callback = computeCallback;
          if (callback == null) {
            callback = new SendOrPostCallback(Compute);
            computeCallback = callback;
          }
          synchronizationContext.Send(callback, null);
        }

        /// <summary>
        /// Computes the form's current project and then runs a follow-up command; the argument is
        /// ignored.
        /// </summary>
        internal void Compute(object a) {
          CompEngine.ComputeProject(form.scanProcessorOptions.Project, false);
          TheOffice.CommandProcessor.ExecuteCommand(Digest.Helpers.LAXFPLPGLC(6));
        }
      }

      /// <summary>
      /// Adapts a parameterless Action to the object-taking SendOrPostCallback signature.
      /// </summary>
      private sealed class UiActionState {
        public Action executeInUiThreadAction;

        internal void Invoke(object a) {
          executeInUiThreadAction();
        }
      }
      #endregion Nested Classes 
  }

  /// <summary>
  /// Modal dialog that lists log lines read-only; the OK button sets DialogResult.OK, which closes
  /// the dialog.
  /// </summary>
  public class ProcessDataResultsForm : Form {
    #region Fields	(3) 

    private IContainer components;

    private Button okButton;
    private TextBox logTextBox;
    #endregion Fields 
    #region Constructors	(2) 

    public ProcessDataResultsForm() {
      InitializeComponent();
    }

    /// <summary>
    /// Chaining to the default constructor runs InitializeComponent first; without it logTextBox
    /// would still be null here.
    /// </summary>
    public ProcessDataResultsForm(string[] log) : this() {
      logTextBox.Lines = log;
    }

    #endregion Constructors 
    #region Methods	(2) 

    // Protected Methods	(1) 

    protected override void Dispose(bool disposing) {
      // Designer-owned components are released only on explicit disposal, not during finalization.
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    // Private Methods	(1) 

    private void InitializeComponent() {
      ComponentResourceManager p = new ComponentResourceManager(typeof (ProcessDataResultsForm));
      okButton = new Button();
      logTextBox = new TextBox();
      SuspendLayout();
      // 
      // okButton
      // 
      p.ApplyResources(okButton, Digest.Helpers.CGABNAFTFCM(4));
      okButton.DialogResult = DialogResult.OK;
      okButton.Name = Digest.Helpers.CGABNAFTFCM(4);
      okButton.UseVisualStyleBackColor = true;
      // 
      // logTextBox
      // 
      p.ApplyResources(logTextBox, Digest.Helpers.CGABNAFTFCM(5));
      logTextBox.Name = Digest.Helpers.CGABNAFTFCM(5);
      logTextBox.ReadOnly = true;
      // 
      // ProcessDataResultsForm
      // 
      p.ApplyResources(this, Digest.Helpers.CGABNAFTFCM(6));
      MinimizeBox = false;
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(logTextBox);
      Controls.Add(okButton);
      Name = Digest.Helpers.CGABNAFTFCM(7);
      ShowInTaskbar = false;
      ShowIcon = false;
      SizeGripStyle = SizeGripStyle.Show;
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion Methods 
  }
}
