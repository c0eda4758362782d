/*
 * Plain settable auto-tab flags with no behavior behind them.
 */
namespace Brimeto.Sdk.UI.Testing
{
  public class AutoTabExtFake : IAutoTabExt
  {
    public bool AutoTabExtVisible
    {
      get;
      set;
    }

    public bool AutoTabExtSkip
    {
      get;
      set;
    }
  }
}
