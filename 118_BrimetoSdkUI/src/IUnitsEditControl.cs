/*
 * A numeric edit control typed by its input kind TDataType. It has value limits, empty-text
 * handling, and formatting and alternate-display settings.
 */
namespace Brimeto.Sdk.UI
{
    public interface IUnitsEditControl<TDataType>
    {
        void Clear();

        bool AllowEmptyString { get; set; }
        /// <summary>
        /// InputType is the only member that uses TDataType.
        /// </summary>
        TDataType InputType { get; set; }
        double MaxValue { get; set; }
        double MinValue { get; set; }
        double Value { get; set; }
        bool UseEqualToComparision { get; set; }
        bool ShowTrailingZeros { get; set; }
        bool ShowAlternateText { get; set; }
        string AlternateText { get; set; }
        double AlternateValue { get; set; }
        int NumberOfDecimals { get; set; }
        bool AppendUnits { get; set; }
    }
}
