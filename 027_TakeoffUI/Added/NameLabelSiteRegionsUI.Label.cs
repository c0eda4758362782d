// 027's own check of the site-region naming panel that its label location's focus handler calls: a drag of the label
// begins only when a label is asked for and the panel has one to move (MoveLabel moves no other).
namespace Takeoff.UI
{
  public partial class NameLabelSiteRegionsUI
  {
    private bool CanMoveLabel()
    {
      return createLabelCheckBox.Checked && GetLabel() != null;
    }
  }
}
