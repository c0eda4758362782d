namespace Brimeto.Sdk.UI
{
  /// <summary>
  /// Provides access to AutoTab information for embeddable controls.
  /// </summary>
  public class EmbeddableAutoTabControl : IEmbeddableAutoTabControl
  {
    /// <summary>
    /// Plain backing fields with no validation; both start at default values (false and 0) until a
    /// caller sets them.
    /// </summary>
    private bool mAutoTabInGrid;
    private int mTabsNeeded;

    /// <summary>
    /// Returns true if the grid is performing an AutoTab in the cell.
    /// </summary>
    public bool AutoTabInGrid
    {
      get
      {
        return mAutoTabInGrid;
      }

      set
      {
        mAutoTabInGrid = value;
      }
    }

    /// <summary>
    /// Returns the current number of tabs needed to move to the next cell.
    /// </summary>
    public int TabsNeeded
    {
      get
      {
        return mTabsNeeded;
      }

      // Any int is stored as given, including zero or negative values.
      set
      {
        mTabsNeeded = value;
      }
    }
  }
}
