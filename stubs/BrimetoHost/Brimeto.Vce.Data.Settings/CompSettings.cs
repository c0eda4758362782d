// Stand-in for Brimeto.Vce.Data.Settings.CompSettings of the host application's SDK: the project's computation settings: named parameters, each with a value for each coordinate quality level.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Settings
{
    public class CompSettings
    {
        private static readonly ConditionalWeakTable<IProject, CompSettings> settings = new ConditionalWeakTable<IProject, CompSettings>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private readonly Dictionary<(string, CoordQuality), object> levels = new Dictionary<(string, CoordQuality), object>();

        public static CompSettings ProvideSettingsObject(IProject project) => settings.GetValue(project, p => new CompSettings());

        public object GetParameter(string name) => parameters.TryGetValue(name, out var value) ? value : null;

        public void SetParameter(string name, object value) => parameters[name] = value;

        /// <summary>The parameter's value on the quality level (its general value when the level has none).</summary>
        public object GetParameterOnLevel(string name, CoordQuality level) => levels.TryGetValue((name, level), out var value) ? value : GetParameter(name);

        public void SetParameterOnLevel(string name, CoordQuality level, object value) => levels[(name, level)] = value;
    }
}
