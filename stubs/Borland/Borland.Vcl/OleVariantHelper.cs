// Stand-in for the Delphi for .NET runtime (Borland.Vcl): element access and conversion of OLE variants (variant arrays are .NET arrays).
namespace Borland.Vcl
{
    public static class OleVariantHelper
    {
        public static Variant op_Implicit(object value) { return new Variant(value); }

        public static object get_Items(object array, int[] indices) { return ((System.Array)array).GetValue(indices); }

        /// <summary>Stores a value converted to the array's element type.</summary>
        public static void set_Items(object array, int[] indices, object value)
        {
            System.Array a = (System.Array)array;
            System.Type element = a.GetType().GetElementType();
            a.SetValue(element == typeof(object) ? value : System.Convert.ChangeType(value, element, System.Globalization.CultureInfo.InvariantCulture), indices);
        }
    }
}
