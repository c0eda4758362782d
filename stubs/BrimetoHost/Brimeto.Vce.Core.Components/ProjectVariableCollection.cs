// Stand-in for Brimeto.Vce.Core.Components.ProjectVariableCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Linq;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>The project's container of named numbers: an edit box reads one with "=name" and saves one with "name=value".</summary>
    public class ProjectVariableCollection : EntityContainerBase
    {
        public ProjectVariableCollection(uint serialNumber) : base(serialNumber) { }

        public bool GetDistanceProjectVariable(string name, out double value, out uint serialNumber) => Get(name, "Distance", out value, out serialNumber);
        public bool GetAngleProjectVariable(string name, out double value, out uint serialNumber) => Get(name, "Angle", out value, out serialNumber);
        public bool GetAzimuthProjectVariable(string name, out double value, out uint serialNumber) => Get(name, "Azimuth", out value, out serialNumber);

        public ProjectDoubleVariable SaveDistanceProjectVariable(string name, double value) => Save(name, "Distance", value);
        public ProjectDoubleVariable SaveAngleProjectVariable(string name, double value) => Save(name, "Angle", value);
        public ProjectDoubleVariable SaveAzimuthProjectVariable(string name, double value) => Save(name, "Azimuth", value);

        private ProjectDoubleVariable Find(string name, string kind)
            => this.OfType<ProjectDoubleVariable>().FirstOrDefault(v => v.Kind == kind && string.Equals(v.Name, name?.Trim(), StringComparison.OrdinalIgnoreCase));

        private bool Get(string name, string kind, out double value, out uint serialNumber)
        {
            var variable = Find(name, kind);
            value = variable?.Value ?? double.NaN;
            serialNumber = variable?.SerialNumber ?? 0;
            return variable != null;
        }

        /// <summary>Sets the variable of that name, adding it when the project has none yet.</summary>
        private ProjectDoubleVariable Save(string name, string kind, double value)
        {
            var variable = Find(name, kind);
            if (variable == null)
            {
                variable = Add<ProjectDoubleVariable>();
                variable.Name = name.Trim();
                variable.Kind = kind;
            }
            variable.Value = value;
            return variable;
        }
    }
}
