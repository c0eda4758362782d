/// <summary>
/// Holds compile-time string constants for the assembly's identity, description, build
/// configuration and base resource name; as consts, they are copied into any code that uses them
/// when it compiles.
/// </summary>
internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Olap.Core.strings";
    internal const string AssemblyPrefix = "Infragistics";
    internal const string AssemblyName = "Infragistics.Olap.DataSource.v22.2";
    internal const string AssemblyProduct = "Infragistics.Olap.DataSource";
    internal const string AssemblyDescriptionBase = "Infragistics OLAP DataSource class library";
    internal const string Configuration = "Release";
    internal const string ProductTitleSuffix = "";
}
