// Stand-in for Infragistics.Win.EditorDataFilterConvertArgs of the Infragistics WinForms controls: the value a data filter converts, the direction, and whether the filter handled it.
namespace Infragistics.Win
{
    public class EditorDataFilterConvertArgs
    {
        public EditorDataFilterConvertArgs(object value, ConversionDirection direction)
        {
            Value = value;
            Direction = direction;
        }

        public object Value { get; }

        public ConversionDirection Direction { get; }

        public bool Handled { get; set; }
    }
}
