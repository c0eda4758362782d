// Stand-in for Brimeto.Vce.Core.Server of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.License;

namespace Brimeto.Vce.Core
{
    /// <summary>The host's server object: it gives the licence service.</summary>
    public class Server : ILicenseServer, IManageLifetimeScope, IDisposable, IEnumerable<Brimeto.Vce.Core.Components.Project>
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

        private readonly List<Brimeto.Vce.Core.Components.Project> openProjects = new List<Brimeto.Vce.Core.Components.Project>();
        private readonly List<System.Reflection.Assembly> snapInAssemblies = new List<System.Reflection.Assembly>();

        /// <summary>Whether no startup has run yet (or the server was disposed since).</summary>
        public static bool NotInitialized { get; private set; } = true;

        /// <summary>Runs the startup on the server; the server counts as initialized from then on.</summary>
        public static void Initialize(DelegatedStartup startup)
        {
            startup?.Run(TheServer);
            NotInitialized = false;
        }

        /// <summary>A new, empty project, open on the server.</summary>
        public OpenedProject Add()
        {
            var project = new Brimeto.Vce.Core.Components.Project();
            openProjects.Add(project);
            return new OpenedProject(project);
        }

        /// <summary>Opens a project (see the three-argument form) without showing it.</summary>
        public OpenedProject Open(string fileName, bool readOnly)
        {
            var opened = Open(fileName, readOnly, false);
            openProjects.Add(opened.ToCore());
            return opened;
        }

        public void Close(Brimeto.Vce.Interfaces.Client.IProject project) => openProjects.Remove(project as Brimeto.Vce.Core.Components.Project);

        /// <summary>Closes every project open on the server.</summary>
        public void CloseAll() => openProjects.Clear();

        /// <summary>The assemblies whose snap-in types the server was told to register.</summary>
        public IReadOnlyList<System.Reflection.Assembly> SnapInAssemblies => snapInAssemblies;

        public void RegisterSnapInFromAssembly(System.Reflection.Assembly assembly)
        {
            if (assembly != null && !snapInAssemblies.Contains(assembly)) snapInAssemblies.Add(assembly);
        }

        /// <summary>Closes every project and forgets the registrations; a later Initialize starts the server again.</summary>
        public void Dispose()
        {
            CloseAll();
            snapInAssemblies.Clear();
            NotInitialized = true;
        }

        public ILicenseServer LicenseService => license;

        /// <summary>The project the user interface shows (the UI layer tells how to find it).</summary>
        public static Func<Brimeto.Vce.Core.Components.Project> UIProject { get; set; }

        /// <summary>The open projects: those the server opened and the one the user interface shows.</summary>
        public IEnumerator<Brimeto.Vce.Core.Components.Project> GetEnumerator()
        {
            var shown = UIProject?.Invoke();
            return (shown == null ? openProjects : openProjects.Concat(new[] { shown })).Distinct().ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
