// Stand-in for Bentley.ECObjects.Schema.ECArrayType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    /// <summary>An array of an element type with occurrence bounds (uint.MaxValue = unbounded).</summary>
    public class ECArrayType : IECArrayType
    {
        public ECArrayType(IECType elementType) : this(elementType, 0, uint.MaxValue) { }

        public ECArrayType(IECType elementType, uint minOccurs, uint maxOccurs)
        {
            ElementType = elementType;
            MinOccurs = minOccurs;
            MaxOccurs = maxOccurs;
        }
        public IECType ElementType { get; private set; }
        public uint MinOccurs { get; private set; }
        public uint MaxOccurs { get; private set; }
        public string Name { get { return ElementType.Name; } }

        public bool CanOverride(IECType baseType)
        {
            IECArrayType other = baseType as IECArrayType;
            return other != null && ElementType.CanOverride(other.ElementType);
        }
    }
}
