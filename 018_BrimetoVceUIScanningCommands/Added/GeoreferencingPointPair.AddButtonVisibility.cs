// The add button's visibility of GeoreferencingPointPair (the last-pair flag and the pair's values call it as they
// change): the add button shows on the last pair of the list once that pair holds all its data, so a new pair is added
// only after a complete one.
namespace Brimeto.Vce.UI.ScanningCommands
{
	public abstract partial class GeoreferencingPointPair
	{
		protected void UpdateAddButtonVisibility()
		{
			addButton.Visible = m_LastPointPair && HasAllData;
		}
	}
}
