namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A numeric edit control of the command line.
    /// </summary>
    public interface INumericEditControl : IUnitsEditControl<NumericType>, ICustomControl, IAllowTextBoxInput
    {
    }
}
