// Stand-in for Bentley.ECObjects.Schema.IECType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECType
    {
        string Name { get; }
        /// <summary>Whether a property of this type may override one of the other type.</summary>
        bool CanOverride(IECType baseType);
    }
}
