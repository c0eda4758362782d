// Stand-in for the CAD library's Teigha.DatabaseServices.TypedValue: a DXF group code with its value.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public struct TypedValue
    {
        public TypedValue(int typeCode) : this(typeCode, null) { }

        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            // Handles are kept as hex text, the way extended data holds them.
            Value = value is Handle h ? h.ToString() : value;
        }

        public short TypeCode { get; }
        public object Value { get; }

        public override string ToString() => $"({TypeCode},{Value})";
    }
}
