namespace GARTEBEX.UI.Reports.EarthworkCalculator
{
    /// <summary>
    /// How an earthwork calculator computes its volumes (the calculators name it).
    /// </summary>
    public enum ComputationMethodType
    {
        TIN,
        Mesh,
        Composite
    }
}
