/*
 * Maintains one composite geometry container snap-in per project and uses it to create, change,
 * look up and render the composite geometries held as its children. A static serial number caches
 * the container found or created last. Lookups try that number first through the project's
 * concordance, then scan the project's member container, and accept only containers that have a
 * site. The project opened and project added events, hooked by TypeInitialization, either refresh
 * that cache or add a new container. Creating or changing a child runs between begin and end
 * command marks inside a transacted method call, which commits only on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Transactions;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
    [SnapIn]
    [Guid("E9D91FB7-45F7-408C-91B7-8A21D01C0627")]
    public class CompositeGeometryContainer : EntityContainerBase, ICompositeGeometryContainer
    {
        /// <summary>
        /// Key under which the whole body is nested in a sub-sink or sub-source; WriteBody and
        /// ReadBody both use it, so changing the type's full name changes the key on both sides.
        /// </summary>
        private static readonly string BodyGlobalResourceSection = typeof(CompositeGeometryContainer).ToString();
        /// <summary>
        /// Static, so every project in the process shares it; GetUniqueInstance,
        /// CheckUniqueInstance and CreateUniqueInstance overwrite it, and ExistingUniqueInstance
        /// tolerates a stale value by checking the lookup result and its site.
        /// </summary>
        private static uint s_uniqueEntitySerialNo = (uint)SnapInSerialNumbers.NotInitialized;

        public CompositeGeometryContainer(uint serialNumber)
          : base(serialNumber)
        {
        }

        /// <summary>
        /// Writes the base body into a child sink, then adds that child under
        /// BodyGlobalResourceSection, which is the layout ReadBody expects.
        /// </summary>
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            IPersistentComponentSink subSink = sink.NewSubSink();
            base.WriteBody(concordance, subSink);
            sink.AddValue(BodyGlobalResourceSection, subSink);
        }

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            IPersistentComponentSource subSource = source.GetSubSource(BodyGlobalResourceSection);
            base.ReadBody(concordance, transactionManager, subSource);
        }

        public override void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
        {
            throw new NotImplementedException(GetType().Name + ".MergeBody");
        }

        public override void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
            throw new NotSupportedException(GetType().Name + ".DeleteState");
        }

        public override void SetSite(object site)
        {
            // Accepts only a WorldView site; the type check below also rejects null before the
            // view is cast to IProjectSite. The site is also refused when ExistingUniqueInstance
            // already finds a container with a site in the hosting project, so a second container
            // cannot be installed.
            WorldView view = site as WorldView;

            if (!(site is WorldView))
            {
                throw new SiteRefusedException(GetType().Name + "Site must be a WorldView in order to render graphics");
            }

            if (ExistingUniqueInstance((Project)((IProjectSite)view).HostingProject) != null)
            {
                throw new ApplicationException(string.Format("The site for '{0}' must be a world view in a project.", GetType().Name));
            }

            base.SetSite(site);
        }

        public override ISnapIn Add(Type type)
        {
            // Delegates to the GUID overload with type.GUID; for a class carrying a Guid
            // attribute, as this one does, that is the attribute's value.
            return Add(type.GUID);
        }

        public override void Remove(uint serialNumber)
        {
            if(CanBeRemoved(serialNumber))
                base.Remove(serialNumber);
        }

        /// <summary>
        /// Returns true for every serial number, so Remove always forwards to the base class.
        /// </summary>
        public bool CanBeRemoved(uint serialNumber) => true;

        /// <summary>
        /// Resolves the project's container, throws InvalidOperationException when no container
        /// with a site exists, and refreshes the static cache with the serial number it finds.
        /// </summary>
        public static ICompositeGeometryContainer GetUniqueInstance(IProject project)
        {
            var cge = ExistingUniqueInstance(project);

            if(cge == null)
                throw new InvalidOperationException("Role requires member container to provide " + typeof(CompositeGeometryContainer).Name);

            s_uniqueEntitySerialNo = cge.SerialNumber;

            return cge;
        }

        static ICompositeGeometryContainer ExistingUniqueInstance(IProject project)
        {
            // Check the global unique ID which is cached  
            // Check the Concordance in case SNs are different between observer and server
            if (s_uniqueEntitySerialNo != 0)
            {
                // The cached number may belong to another project's container; the 'as' cast
                // yields null for an object of another type, and the site check below filters out
                // containers that are not installed.
                ICompositeGeometryContainer container = ((IProjectInternals)project).Concordance.Lookup(s_uniqueEntitySerialNo) as ICompositeGeometryContainer;
                if (container != null)
                {
                    // Check that it has a site set so that it is installed in the Project
                    if (container.GetSite() != null)
                        return container;
                }
            }

            // If not found, search the project's member container
            foreach (ISnapIn snapIn in project.GetMemberContainer(default(MandatoryContainers)))
            {
                // The first match with a site, in enumeration order, wins; matches without a site
                // are skipped.
                ICompositeGeometryContainer persistantSnapIn = snapIn as ICompositeGeometryContainer;
                if (persistantSnapIn != null)
                {
                    // Check that it has a site set so that it is installed in the Project
                    if (persistantSnapIn.GetSite() != null)
                        return persistantSnapIn;
                }
            }
            return null ;
        }

        internal static void TypeInitialization()
        {
            // Each call adds another subscription, so every call must pair with
            // TypeDeinitialization or the handlers run more than once per event.
            MonitorModelLoading.ProjectOpened += CheckUniqueInstance;
            MonitorModelLoading.ProjectAdded += CreateUniqueInstance;
        }

        internal static void TypeDeinitialization()
        {
            MonitorModelLoading.ProjectOpened -= CheckUniqueInstance;
            MonitorModelLoading.ProjectAdded -= CreateUniqueInstance;
        }

        /// <summary>
        /// When a project opens, caches the existing container's serial number, or adds a new
        /// container when none is found.
        /// </summary>
        static void CheckUniqueInstance(object sender, ProjectEventArgs pea)
        {
            var project = pea.Project;

            var singleton = ExistingUniqueInstance(project);

            if (singleton != null)
                s_uniqueEntitySerialNo = singleton.SerialNumber;
            else
                // Create a composite geometry container if one did not exist on an opening Project.
                // Should not happen since Vce should always install one of these snapins when creating a new project
                CreateUniqueInstance(null, pea);
        }

        static void CreateUniqueInstance(object sender, ProjectEventArgs pea)
        {
            var project = pea.Project;

            // The result of the member container's Add is cast to SnapInTransact only to read its
            // serial number; any other type throws InvalidCastException.
            s_uniqueEntitySerialNo = ((SnapInTransact) project.GetMemberContainer(default(MandatoryContainers)).Add(typeof(CompositeGeometryContainer)))
                .SerialNumber;
        }

        public void PopulateGraphicsCache(IGraphicsCacheFiller requestingCache)
        {
            // Children that do not implement ICanPopulateGraphicsCache are skipped by the
            // null-conditional call.
            foreach (ISnapIn snapIn in this)
            {
                ICanPopulateGraphicsCache cpgc = snapIn as ICanPopulateGraphicsCache;
                cpgc?.PopulateGraphicsCache(requestingCache);
            }
        }

        public T GetByName<T>(string name) where T : ICompositeGeometry
        { 
            // Returns the first child of type T whose Name equals name under string ==, which is
            // ordinal and case-sensitive; returns default(T) when none matches.
            return this.OfType<T>().Where(cat => cat.Name == name).FirstOrDefault() ;
        }

        public T CreateCompositeGeometryType<T>(ICompositeGeometryEntity[] entities, Func<T, bool> configureNewCompositeGeometry = null) where T : ICompositeGeometry
        {
            T pt = default(T);
            // An empty array returns default(T) before any transaction mark is added; a null array
            // makes Any throw ArgumentNullException.
            if (!entities.Any())
                return pt;

            ITransactionControl transactionManager = Helper.GetHostProject(this).TransactionManager;
            transactionManager.AddBeginMark(default(CommandGranularity), StringTable.CompositeGeometry_Create);
            // The callback sees the new child after its entities are added; if it returns false,
            // Commit is skipped and the method returns default(T); without a callback the call
            // always commits.
            using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
            {
                pt = (T)this.Add(typeof(T));
                pt.AddEntities(entities);
                if (configureNewCompositeGeometry != null)
                {
                    if (!configureNewCompositeGeometry(pt))
                    {
                        pt = default(T);
                    }
                    else
                    {
                        transactMethodCall.Commit();
                    }
                }
                else
                {
                    transactMethodCall.Commit();
                }
            }
            // Reached only when the using block finishes; an exception from Add, AddEntities or
            // the callback leaves the begin mark without this end mark.
            transactionManager.AddEndMark(default(CommandGranularity));

            return pt;
        }

        public void ChangeCompositeGeometry(ICompositeGeometry compositeGeometry, Func<ICompositeGeometry, bool> configureCompositeGeometry)
        {
            // A null callback returns before any mark is written, so nothing is recorded.
            if (configureCompositeGeometry == null)
                return;

            ITransactionControl transactionManager = Helper.GetHostProject(this).TransactionManager;
            transactionManager.AddBeginMark(default(CommandGranularity), StringTable.CompositeGeometry_Change);
            using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
            {
                // Commits only when the callback returns true; the end mark follows in both cases.
                if (configureCompositeGeometry(compositeGeometry))
                {
                    transactMethodCall.Commit();
                }
            }
            transactionManager.AddEndMark(default(CommandGranularity));
        }
    }
}
