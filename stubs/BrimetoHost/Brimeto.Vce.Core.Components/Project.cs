// Stand-in for Brimeto.Vce.Core.Components.Project of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.UnitServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>An in-memory project: a concordance, a transaction collector and the mandatory containers.</summary>
    public class Project : IProject, IProjectInternals, Brimeto.Vce.Interfaces.SnapIn.IMemberManagement, Brimeto.Vce.Core.IManageLifetimeScope, Brimeto.Vce.Interfaces.Core.IGloballyUnique
    {
        private readonly Concordance concordance = new Concordance();
        private readonly Dictionary<MandatoryContainers, EntityContainerBase> containers = new Dictionary<MandatoryContainers, EntityContainerBase>();

        public Project(string name = "Project")
        {
            Name = name;
            TransactionManager = new TransactionCollector(concordance);
            var root = new ProjectContainer((uint)ConcordanceID.ConcordanceRoot, this);
            concordance.Register(root);
            containers[MandatoryContainers.Root] = root;
            var featureSettings = new Brimeto.Vce.Features.FeatureSettings((uint)ConcordanceSiteStaticID.SURVEY_FEATURESETTINGS_SNAPINS);
            featureSettings.SetSite(root);
            concordance.Register(featureSettings);
        }

        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>Who worked on the project in the field and in the office.</summary>
        public ProjectUserInfo UserInfo { get; } = new ProjectUserInfo();
        public string FileName { get; set; }
        /// <summary>The project's own serial number: its root container's.</summary>
        public uint SerialNumber => containers[MandatoryContainers.Root].SerialNumber;
        /// <summary>The project holds changes not yet saved.</summary>
        public bool Dirty { get; set; }
        public ProjectUnits Units { get; } = new Brimeto.Vce.Units.Units();
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn this[uint serialNumber] => concordance.Lookup(serialNumber);
        public IConcordanceAccess Concordance => concordance;
        public ITransactionCollector TransactionCollector => TransactionManager;
        public ITransactionManager TransactionManager { get; }

        /// <summary>Sends every member the calculate message.</summary>
        public void Calculate(bool notifyUI)
        {
            var args = new Brimeto.Vce.Interfaces.SnapIn.NMCalculateEventArgs(Brimeto.Vce.Interfaces.SnapIn.ReasonForCalculate.ChangedBlockData) { NotifyUIOfChange = notifyUI };
            foreach (var member in concordance.All.ToList())
                member.Message(Brimeto.Vce.Interfaces.SnapIn.NotificationMessage.PostCalculate, args);
        }

        /// <summary>The file the project is kept in (its name where it was never saved).</summary>
        public string ProjectName => FileName ?? Name;
        /// <summary>Whether imported files are copied into the project's folder.</summary>
        public bool UsingProjectFolder { get; set; }
        /// <summary>Whether the project has changes not yet saved.</summary>
        public bool Modified { get; set; }
        public Guid Guid { get; } = Guid.NewGuid();

        Brimeto.Vce.Interfaces.SnapIn.ISnapIn Brimeto.Vce.Interfaces.SnapIn.IMemberManagement.Add(Guid typeGuid) => containers[MandatoryContainers.Root].Add(typeGuid);
        IEnumerator<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>.GetEnumerator() => containers[MandatoryContainers.Root].GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => containers[MandatoryContainers.Root].GetEnumerator();

        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn Add(Type type) => containers[MandatoryContainers.Root].Add(type);
        public T Add<T>() where T : Brimeto.Vce.Interfaces.SnapIn.ISnapIn => (T)Add(typeof(T));

        /// <summary>Where ResolveService looks: set by the host from its dependency container.</summary>
        public IServiceProvider Services { get; set; }

        public T ResolveService<T>() where T : class => Services?.GetService(typeof(T)) as T;

        public EntityContainerBase GetMemberContainer(MandatoryContainers container)
        {
            // The project variables go by three names; they are one container.
            if (container == MandatoryContainers.ProjectVariablesContainer || container == MandatoryContainers.ProjectVariableCollection) container = MandatoryContainers.ProjectVariables;
            if (!containers.TryGetValue(container, out var c))
            {
                var root = containers[MandatoryContainers.Root];
                c = container == MandatoryContainers.WorldView ? (EntityContainerBase)root.Add<WorldView>()
                    : container == MandatoryContainers.ProjectVariables ? root.Add<ProjectVariableCollection>()
                    : container == MandatoryContainers.SelectionSetContainer ? (EntityContainerBase)root.Add<StaticSelectionCollection>()
                    : container == MandatoryContainers.Layers ? (EntityContainerBase)root.Add<LayerCollection>()
                    : container == MandatoryContainers.TextStyles ? (EntityContainerBase)root.Add<TextStyleCollection>()
                    : container == MandatoryContainers.BlockCollection ? (EntityContainerBase)root.Add<BlockCollection>()
                    : container == MandatoryContainers.LineStyles ? (EntityContainerBase)root.Add<LineStyleCollection>()
                    : container == MandatoryContainers.ViewFilters ? (EntityContainerBase)root.Add<ViewFilterCollection>()
                    : container == MandatoryContainers.ImitationEntityTypes ? (EntityContainerBase)root.Add<ImitationEntityTypeCollection>()
                    : container == MandatoryContainers.PlanSets ? (EntityContainerBase)root.Add<Brimeto.Vce.PlanSet.PlanSetSheetViews>() : root.Add<ProjectContainer>();
                containers[container] = c;
                if (container != MandatoryContainers.WorldView && (uint)container < 100 && concordance.Lookup((uint)container) == null)
                    concordance.RegisterAs((uint)container, c);
            }
            return c;
        }

        public bool Contains(uint serialNumber) => concordance.Lookup(serialNumber) != null;

        /// <summary>The project's name as shown: its file's name without folder and extension, else its name.</summary>
        public string ProjectNiceName => string.IsNullOrEmpty(FileName) ? Name : System.IO.Path.GetFileNameWithoutExtension(FileName);

        /// <summary>The project's three comment lines (as its properties show them).</summary>
        public string Comment1 { get; set; }
        public string Comment2 { get; set; }
        public string Comment3 { get; set; }
        /// <summary>The stand-in opens no text-format projects.</summary>
        public bool IsOBDAVIOTextProject { get; set; }

        /// <summary>The serial number no member has.</summary>
        public const uint InvalidIdentifier = 0;

        /// <summary>A duplicator that copies members of this project.</summary>
        public IDuplicator CreateDuplicator() => new Duplicator(this);
    
        /// <summary>The project's services (Services), as the lifetime scope the services are resolved from.</summary>
        IServiceProvider Brimeto.Vce.Core.IManageLifetimeScope.ServiceProvider => Services;

        /// <summary>The members selected in the project.</summary>
        public Brimeto.Vce.Core.SelectedEntities SelectedMembers() => Brimeto.Vce.Core.GlobalSelection.SelectedMembers(this);

        public void ReplaceEntity(uint serialNumber, uint[] replacements)
        {
            var old = concordance.Lookup(serialNumber);
            if (old == null) return;
            foreach (uint replacement in replacements)
                if (concordance.Lookup(replacement) is Brimeto.Vce.Interfaces.SnapIn.IViewMember member && old is Brimeto.Vce.Interfaces.SnapIn.IViewMember oldMember)
                    member.Layer = oldMember.Layer;
            foreach (var container in containers.Values.ToList())
                if (container.Remove(old)) return;
        }

        /// <summary>Whether the project is computing now (the stand-in computes at once).</summary>
        public bool InCalculateLoop { get; private set; }

        /// <summary>Computes the project and tells the UI.</summary>
        public void Calculate() => Calculate(true);

        /// <summary>When the project was last saved: its file's time (DateTime.MinValue: never saved).</summary>
        public System.DateTime LastSaved
            => !string.IsNullOrEmpty(FileName) && System.IO.File.Exists(FileName) ? System.IO.File.GetLastWriteTime(FileName) : System.DateTime.MinValue;

        /// <summary>A container by the host's number for it, as some callers give it (0: the world view; 9: the layers).</summary>
        public EntityContainerBase GetMemberContainer(int container) => GetMemberContainer(container == 9 ? MandatoryContainers.Layers : (MandatoryContainers)container);
    }
}
