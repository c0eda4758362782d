namespace EVNETO.Command.Helper
{
    /// <summary>
    /// Places a twist mark: placed and stretched like other stretchable symbols.
    /// </summary>
    public class SimpleTwistInsertExecutor : StretchSymbolInsertExecutor
    {
    }
}
