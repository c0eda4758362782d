// Stand-in for the export choice's append flag of the host application's SDK, as a member every export choice has (the parts' own
// choices, which do not hold it, never append).
namespace Brimeto.Vce.Data.Interfaces
{
    public static class ExportInputDataExtensions
    {
        extension(IExportInputData inputData)
        {
            /// <summary>Whether the export adds to the end of an existing file.</summary>
            public bool AppendToFile => inputData is ExportInputData choice && choice.AppendToFile;
        }
    }
}
