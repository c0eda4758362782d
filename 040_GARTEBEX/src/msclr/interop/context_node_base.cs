namespace msclr.interop
{
    /// <summary>
    /// Base of the marshaling helpers a marshal_context keeps for clean-up.
    /// </summary>
    internal abstract class context_node_base
    {
    }
}
