// Stand-in for Bentley.ECObjects.Schema.ECPrimitiveType of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    /// <summary>Base of the primitive EC types; each type has its own class, named by the type.</summary>
    public abstract class ECPrimitiveType : IECPrimitiveType
    {
        protected ECPrimitiveType(string name) { Name = name; }
        public string Name { get; private set; }
        /// <summary>Turns text into the type's native value (invariant culture).</summary>
        public abstract object Parse(string text);
        public virtual string Format(object value)
        {
            return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>A primitive property may only override one of the same type.</summary>
        public bool CanOverride(IECType baseType) { return baseType != null && baseType.GetType() == GetType(); }
        public override string ToString() { return Name; }
    }
}
