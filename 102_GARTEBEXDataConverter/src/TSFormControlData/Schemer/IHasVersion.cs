namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    /// <summary>
    /// A schema element of one version of the form-control data file.
    /// </summary>
    public interface IHasVersion
    {
        string Version { get; }
    }
}
