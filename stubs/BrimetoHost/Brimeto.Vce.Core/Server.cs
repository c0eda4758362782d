// Stand-in for Brimeto.Vce.Core.Server of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.License;

namespace Brimeto.Vce.Core
{
    /// <summary>The host's server object: it gives the licence service.</summary>
    public class Server : ILicenseServer, IManageLifetimeScope
    {
        private readonly ILicenseServer license = new LicenseServer();

        public static Server TheServer { get; } = new Server();

        public bool CanUseFeature(params Feature[] features) => license.CanUseFeature(features);
        public bool CanUseFeature(Feature feature) => license.CanUseFeature(feature);

        /// <summary>Opens a project kept by the stand-in (the one last saved under that file name), else a new one with that file name.</summary>
        public OpenedProject Open(string fileName, bool readOnly, bool show)
        {
            if (!savedProjects.TryGetValue(fileName, out var project))
                project = new Brimeto.Vce.Core.Components.Project(System.IO.Path.GetFileNameWithoutExtension(fileName)) { FileName = fileName };
            return new OpenedProject(project);
        }

        /// <summary>Keeps the project under its file name, for the session.</summary>
        public void Save(Brimeto.Vce.Core.Components.Project project, bool showProgress)
        {
            savedProjects[project.ProjectName] = project;
            project.Modified = false;
        }

        public void Close(Brimeto.Vce.Core.Components.Project project) { }

        private readonly Dictionary<string, Brimeto.Vce.Core.Components.Project> savedProjects = new Dictionary<string, Brimeto.Vce.Core.Components.Project>();

        /// <summary>A project the server opened.</summary>
        public class OpenedProject
        {
            private readonly Brimeto.Vce.Core.Components.Project project;
            public OpenedProject(Brimeto.Vce.Core.Components.Project project) { this.project = project; }
            public Brimeto.Vce.Core.Components.Project ToCore() => project;
        }

        /// <summary>The file the project was opened from or saved to (empty for a new project).</summary>
        public string AssociatedPathName(Brimeto.Vce.Interfaces.Client.IProject project) => (project as Brimeto.Vce.Core.Components.Project)?.FileName ?? string.Empty;
    
        /// <summary>The host's services; the runner and tests add the ones a part asks for.</summary>
        public System.ComponentModel.Design.ServiceContainer Services { get; } = new System.ComponentModel.Design.ServiceContainer();
        public IServiceProvider ServiceProvider => Services;

        private readonly Dictionary<Type, object> configurations = new Dictionary<Type, object>();

        /// <summary>The server's configuration of the kind asked for, made with its defaults on first use.</summary>
        public T GetConfiguration<T>() where T : class, new()
        {
            lock (configurations)
            {
                if (!configurations.TryGetValue(typeof(T), out var configuration))
                    configurations[typeof(T)] = configuration = new T();
                return (T)configuration;
            }
        }
}
}
