// Stand-in for IExporter.ValidateData of the host application's SDK (an interface member there): the stand-in's IExporter does not
// declare it (the parts' exporters declare it themselves, some not at all), so it is offered as an extension that calls the exporter's
// own ValidateData(IProject, IExportInputData, out IDictionary, out string); an exporter without one accepts its input.
using System.Collections;
using System.Linq;
using System.Reflection;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Interfaces
{
    public static class ExporterValidation
    {
        public static ValidationResult ValidateData(this IExporter exporter, IProject project, IExportInputData inputData, ref IDictionary errors, ref string message)
        {
            MethodInfo method = exporter.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == "ValidateData" && m.GetParameters().Length == 4 && m.GetParameters()[2].ParameterType.IsByRef);
            if (method == null)
            {
                errors = new Hashtable();
                message = string.Empty;
                return ValidationResult.Success;
            }
            object[] arguments = { project, inputData, errors, message };
            var result = (ValidationResult)method.Invoke(exporter, arguments);
            errors = (IDictionary)arguments[2];
            message = (string)arguments[3];
            return result;
        }
    }
}
