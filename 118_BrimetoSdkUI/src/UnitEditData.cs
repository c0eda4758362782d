using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Edit data for a units edit control: the value in the control's unit type, its limits and how it is shown.
    /// </summary>
    public class UnitEditData<T> : EmbeddableControlEditDataBase
    {
        public UnitEditData()
        {
        }

        /// <summary>
        /// Creates edit data holding a value of the given unit type.
        /// </summary>
        public UnitEditData(double value, T inputType)
        {
            this.Value = value;
            this.InputType = inputType;
            this.IsValueSet = true;
        }

        public T InputType { get; set; }

        public UnitsEditDesignerProperties FormatProperties { get; set; } = new UnitsEditDesignerProperties();

        public double Value { get; set; } = double.NaN;

        public double MinValue { get; set; } = double.NaN;

        public double MaxValue { get; set; } = double.NaN;

        /// <summary>
        /// The value an empty text stands for.
        /// </summary>
        public double BlankValue { get; set; } = double.NaN;

        public bool AllowEmptyString { get; set; }

        public bool UseEqualToComparision { get; set; }

        /// <summary>
        /// A copy holding the value given.
        /// </summary>
        public object Clone(double value)
        {
            var copy = (UnitEditData<T>)this.Clone();
            copy.Value = value;
            copy.IsValueSet = true;
            return copy;
        }

        /// <summary>
        /// Gets or sets the edited value.
        /// </summary>
        public override object Data
        {
            get { return this.Value; }
            set
            {
                this.Value = (double)value;
                this.IsValueSet = true;
            }
        }
    }
}
