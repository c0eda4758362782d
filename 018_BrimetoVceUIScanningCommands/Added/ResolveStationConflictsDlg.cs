using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
  // The station conflicts dialog the refinement, georeferencing and pairwise registration panels open, made like its twin
  // for coordinates (ResolveCoordinateConflictsDlg): it lists each station with the stations set up on the same point; OK
  // rejects those others in one undo step, so each station stands alone.
  public class ResolveStationConflictsDlg : Form
  {
    private readonly List<Tuple<RDImageStation, List<RDImageStation>>> conflicts;
    private readonly ListBox conflictList = new ListBox ();
    private readonly Button okButton = new Button ();
    private readonly Button cancelButton = new Button ();

    public ResolveStationConflictsDlg (List<Tuple<RDImageStation, List<RDImageStation>>> conflictionList, bool moreConflictsToFollow)
    {
      conflicts = conflictionList;
      Text = StrongTypedStringTable.ResolveConflictsDlg_Tuple_Name;
      foreach (var conflict in conflicts)
        conflictList.Items.Add (conflict.Item1.PointID + ": " + string.Join (", ", conflict.Item2.Select (s => s.PointID)));
      conflictList.Dock = DockStyle.Fill;
      okButton.Text = moreConflictsToFollow ? StrongTypedStringTable.ResolveConflictsDlg_NextConflict : "OK";
      okButton.Dock = DockStyle.Bottom;
      okButton.Click += okButton_Click;
      cancelButton.Dock = DockStyle.Bottom;
      cancelButton.DialogResult = DialogResult.Cancel;
      Controls.Add (conflictList);
      Controls.Add (okButton);
      Controls.Add (cancelButton);
      AcceptButton = okButton;
      CancelButton = cancelButton;
    }

    /// <summary>Rejects the stations in conflict with each listed station.</summary>
    public void RejectConflictingStations ()
    {
      var transactions = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
      transactions.AddBeginMark (CommandGranularity.Complex, StrongTypedStringTable.ResolveConflictsDlg_Undo);
      foreach (var conflict in conflicts)
        foreach (RDImageStation station in conflict.Item2)
          station.Status = Brimeto.Vce.Interfaces.RawData.RawDataStatus.Rejected;
      transactions.AddEndMark (CommandGranularity.Complex);
    }

    private void okButton_Click (object sender, EventArgs e)
    {
      RejectConflictingStations ();
      DialogResult = DialogResult.OK;
      Close ();
    }
  }
}
