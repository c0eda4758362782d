using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.ScanningCommands
{
  /// <summary>
  /// Inherited from standard flow layout control to simulate a stacked layout,
  /// sharing the width of its items. Changes in size also propogate to items
  /// hosted within it.
  ///
  /// A special feature is added to control the empty space at the end of the last
  /// pointpair. There should be exactly two rows of empty space at the end
  /// of the list of pointpairs. If pointpairs are added, the empty space should be
  /// removed. If all pointpairs are removed, we still need two rows of empty space.
  /// This is controlled in the OnControlAdded and OnControlRemoved methods.
  /// Docking needs to be turned off to allow height adjustment to affect this class.
  /// </summary>
  [ToolboxItem(false)]
  public class GeoreferencingPointPairFlowLayout : FlowLayoutPanel
  {
    public GeoreferencingPointPairFlowLayout() : base()
    {
    }

    /// <summary>
    /// Change widths to match this control
    /// </summary>
    public void ComputeNewChildWidths(bool adjustScrollBars)
    {
      int controlWidth = ClientSize.Width;
      foreach (GeoreferencingPointPair pp in Controls)
        pp.ComputeNewWidth(controlWidth);

      if (adjustScrollBars)
        AdjustFormScrollbars(VerticalScroll.Visible);
    }

    /// <summary>
    /// When changing size, adjust the items
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      ComputeNewChildWidths(false);

      base.OnSizeChanged(e);
    }

    /// <summary>
    /// When resizing, but not via a change in size, adjust the items.
    /// </summary>
    protected override void OnResize(EventArgs eventargs)
    {
      base.OnResize(eventargs);
      AdjustFormScrollbars(VerticalScroll.Visible);
    }

    /// <summary>
    /// Go through and set the LastPointPair flag to true for the last pointpair
    /// control. Set the flag to false for all other controls.
    /// </summary>
    private void SetLastPointPairFlag()
    {
      int last = Controls.Count - 1;
      for (int i = 0; i < Controls.Count; i++)
        ((GeoreferencingPointPair)Controls[i]).LastPointPair = (i == last);
    }

    //  Set last pointpair on adding
    protected override void OnControlAdded(ControlEventArgs e)
    {
      base.OnControlAdded(e);
      SetLastPointPairFlag();
    }

    //  Set last pointpair on removing
    protected override void OnControlRemoved(ControlEventArgs e)
    {
      base.OnControlRemoved(e);
      SetLastPointPairFlag();
    }
  }
}
