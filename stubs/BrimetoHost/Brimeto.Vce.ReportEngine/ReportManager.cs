// Stand-in for Brimeto.Vce.ReportEngine.ReportManager of the host application's SDK: finds the reports ([Report] classes) of the
// loaded assemblies, gives a definition for each and makes a report for a project.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.ReportEngine
{
    public static class ReportManager
    {
        private static IEnumerable<Type> ReportTypes()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                    if (IsReport(type))
                        yield return type;
            }
        }

        /// <summary>True for a [Report] class; a type whose fields need assemblies that can't be loaded is none.</summary>
        private static bool IsReport(Type type)
        {
            try { return !type.IsAbstract && typeof(ReportBase).IsAssignableFrom(type) && type.GetCustomAttributes(typeof(ReportAttribute), false).Length > 0; }
            catch (TypeLoadException) { return false; }
            catch (System.IO.FileNotFoundException) { return false; }
        }

        /// <summary>One definition for each report found.</summary>
        public static ICollection<ReportDefinition> GetReportDefinitions(IProject project)
            => ReportTypes().Select(t => new ReportDefinition { ReportGuid = t.GUID, ReportDefinitionGuid = t.GUID, Name = t.Name }).ToList();

        /// <summary>The report with this Guid, made for the project and initialized with a definition of its own; null when no report has it.</summary>
        public static ReportBase CreateReport(Guid reportGuid, Project project)
            => CreateReport(new ReportDefinition { ReportGuid = reportGuid, ReportDefinitionGuid = reportGuid }, project);

        /// <summary>The report the definition names, made for the project and initialized with the definition; null when no report has it.</summary>
        public static ReportBase CreateReport(ReportDefinition definition, Project project)
        {
            if (definition == null) return null;
            var type = ReportTypes().FirstOrDefault(t => t.GUID == definition.ReportGuid);
            if (type == null) return null;
            var report = (ReportBase)Activator.CreateInstance(type, project);
            if (report.Project == null) report.Project = project;
            report.InitializeSettings(definition);
            return report;
        }

        /// <summary>The name and version of the program the reports run in (the entry assembly's).</summary>
        public static string ProductName => (Assembly.GetEntryAssembly() ?? typeof(ReportManager).Assembly).GetName().Name;
        public static Version ProductVersion => (Assembly.GetEntryAssembly() ?? typeof(ReportManager).Assembly).GetName().Version;

        /// <summary>Makes the report for a project given as the client interface.</summary>
        public static ReportBase CreateReport(Guid reportGuid, IProject project) => CreateReport(reportGuid, project as Project);
    }
}
