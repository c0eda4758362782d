// Stand-in for Brimeto.Vce.Units.UnitEditData of the host application's SDK: the value a units edit box holds and how it shows it.
using System;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Units
{
    public class UnitEditData<T> : ICloneable
    {
        public T InputType { get; set; }
        public UnitsEditDesignerProperties FormatProperties { get; set; } = new UnitsEditDesignerProperties();
        public double Value { get; set; } = double.NaN;
        public double MinValue { get; set; } = double.NaN;
        public double MaxValue { get; set; } = double.NaN;
        public double AlternateValue { get; set; } = double.NaN;
        public double BlankValue { get; set; } = double.NaN;
        public bool AllowEmptyString { get; set; }
        public bool UseEqualToComparision { get; set; }
        public bool IsValueSet { get; set; }
        public bool ShowAlternativeText { get; set; }
        public string AlternativeText { get; set; } = string.Empty;
        public string InvalidText { get; set; } = string.Empty;
        public string StatusMessage { get; set; } = string.Empty;
        public bool IsReadOnly { get; set; }
        public bool IsUnusedEditor { get; set; }
        public object ImageData { get; set; }
        public object OtherData { get; set; }
        public string VisualizeCode { get; set; } = string.Empty;
        public IAddOverlayGraphics VisualizeGeometry { get; set; }

        public object Clone()
        {
            var copy = (UnitEditData<T>)MemberwiseClone();
            copy.FormatProperties = FormatProperties;
            return copy;
        }

        /// <summary>A copy holding the value given.</summary>
        public object Clone(double value)
        {
            var copy = (UnitEditData<T>)Clone();
            copy.Value = value;
            copy.IsValueSet = true;
            return copy;
        }

        /// <summary>True when the data holds an error message for the edit box to show instead of its value.</summary>
        public bool ProcessError(object textBox) => !string.IsNullOrEmpty(StatusMessage) && InvalidText.Length > 0;
    }
}
