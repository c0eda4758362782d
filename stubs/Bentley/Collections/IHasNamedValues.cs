// Stand-in for Bentley.Collections.IHasNamedValues of the collection library (not available here): written from what the Bentley parts call.

namespace Bentley.Collections
{
    /// <summary>Anything that carries a bag of named values (lets NamedValueAccessor reach it).</summary>
    public interface IHasNamedValues
    {
        NamedValueBag NamedValues { get; }
    }
}
