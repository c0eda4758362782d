// Stand-in for Brimeto.Vce.Core.Components.EntityContainerBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>A project member that holds other members.</summary>
    public abstract class EntityContainerBase : EntityBase, IEnumerable<ISnapIn>, IProjectSite, ICollectionOfEntities, ICollection, IMemberManagement, Brimeto.Vce.Interfaces.Core.IContainerInternals
    {
        private readonly List<ISnapIn> members = new List<ISnapIn>();

        protected EntityContainerBase(uint serialNumber) : base(serialNumber) { }

        internal List<ISnapIn> Members => members;

        public IProject HostingProject => GetProject();

        public int Count => GetMyMemberCollection(Concordance).Count;

        /// <summary>Creates a member of the given type (its constructor takes the serial number), registers it and sites it here.</summary>
        public virtual ISnapIn Add(Type type) => AddCore(type);

        /// <summary>Creates a member of the type with the given GUID.</summary>
        public ISnapIn Add(Guid typeGuid)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => t.IsClass && !t.IsAbstract && t.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), false).Length > 0 && t.GUID == typeGuid);
            if (type == null) throw new ArgumentException("No member type has the GUID " + typeGuid);
            return AddCore(type);
        }

        private ISnapIn AddCore(Type type)
        {
            var project = GetProject() as Project;
            var concordance = (Concordance)((IProjectInternals)GetProject())?.Concordance;
            if (concordance == null) throw new InvalidOperationException(GetType().Name + " is not part of a project.");
            uint serial = concordance.NextSerialNumber();
            var snapIn = Create(type, serial);
            concordance.Register(snapIn);
            members.Add(snapIn);
            try
            {
                (snapIn as IProjectEntity)?.SetSite(this);
            }
            catch
            {
                members.Remove(snapIn);
                concordance.Unregister(serial);
                throw;
            }
            (snapIn as IPersistSnapIn)?.NewBody(concordance, GetTransactionCollector(), null);
            concordance.NotifyObservers(SerialNumber, NotificationMessage.EntityAdded, serial);
            Brimeto.Vce.Core.ModelEvents.RaiseEntityAdded(GetProject(), new Brimeto.Vce.Core.EntityEventArgs(GetProject(), serial, snapIn));
            return snapIn;
        }

        /// <summary>Calls the type's constructor that takes the serial number; loggers it also asks for are given as null loggers, text metrics as fixed-width ones.</summary>
        private static ISnapIn Create(Type type, uint serial)
        {
            foreach (var ctor in type.GetConstructors().OrderBy(c => c.GetParameters().Length))
            {
                var parameters = ctor.GetParameters();
                if (parameters.Length == 0 || parameters[0].ParameterType != typeof(uint)) continue;
                var args = new object[parameters.Length];
                args[0] = serial;
                bool ok = true;
                for (int i = 1; i < parameters.Length && ok; i++)
                {
                    var pt = parameters[i].ParameterType;
                    if (pt.IsGenericType && pt.GetGenericTypeDefinition() == typeof(Microsoft.Extensions.Logging.ILogger<>))
                        args[i] = Activator.CreateInstance(typeof(Microsoft.Extensions.Logging.Abstractions.NullLogger<>).MakeGenericType(pt.GetGenericArguments()));
                    else if (pt == typeof(Microsoft.Extensions.Logging.ILogger))
                        args[i] = Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
                    else if (pt == typeof(Microsoft.Extensions.Logging.ILoggerFactory))
                        args[i] = Microsoft.Extensions.Logging.Abstractions.NullLoggerFactory.Instance;
                    else if (pt == typeof(Brimeto.Vce.Graphics.IQueryTextMetrics))
                        args[i] = new Brimeto.Vce.Graphics.FixedWidthTextMetrics();
                    else ok = false;
                }
                if (ok) return (ISnapIn)ctor.Invoke(args);
            }
            throw new MissingMethodException(type.Name + " has no constructor taking a serial number.");
        }

        public T Add<T>() where T : ISnapIn => (T)Add(typeof(T));

        public ISnapIn this[uint serialNumber] => Lookup(serialNumber);

        public ISnapIn Lookup(uint serialNumber) => members.FirstOrDefault(m => m.SerialNumber == serialNumber);

        /// <summary>The members of the given type.</summary>
        public IEnumerable<T> FindEntities<T>() => this.OfType<T>().ToList();

        public virtual void Remove(uint serialNumber)
        {
            var snapIn = Lookup(serialNumber);
            if (snapIn == null) return;
            Brimeto.Vce.Core.ModelEvents.RaiseEntityDeleting(GetProject(), new Brimeto.Vce.Core.EntityEventArgs(GetProject(), serialNumber, snapIn));
            if (snapIn is EntityBase e) e.DeleteState(Concordance, GetTransactionCollector());
            members.Remove(snapIn);
            (snapIn as IProjectEntity)?.ClearSite();
            var concordance = Concordance as Concordance;
            concordance?.NotifyObservers(serialNumber, NotificationMessage.EntityRemoved, serialNumber);
            concordance?.Unregister(serialNumber);
        }

        public bool Remove(ISnapIn snapIn)
        {
            if (snapIn == null || Lookup(snapIn.SerialNumber) == null) return false;
            Remove(snapIn.SerialNumber);
            return true;
        }

        /// <summary>Moves a member that is already in the project into this container.</summary>
        public void Add(ISnapIn snapIn)
        {
            if (snapIn == null || members.Contains(snapIn)) return;
            ((snapIn as IProjectEntity)?.GetSite() as EntityContainerBase)?.members.Remove(snapIn);
            members.Add(snapIn);
            (snapIn as IProjectEntity)?.SetSite(this);
        }

        public bool IsSynchronized => false;
        public object SyncRoot => members;
        public void CopyTo(Array array, int index) => ((ICollection)members).CopyTo(array, index);
        public void CopyTo(ISnapIn[] array, int arrayIndex) => GetMyMemberCollection(Concordance).ToList().CopyTo(array, arrayIndex);
        public bool Contains(uint serialNumber) => GetMyMemberCollection(Concordance).Any(m => m.SerialNumber == serialNumber);
        public bool Empty => Count == 0;

        protected virtual ICollectionOfEntities GetMyMemberCollection(IConcordanceAccess concordance)
            => new EntityContainerBaseInternals.MemberCollection(members);

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);
            sink.AddValue("Members", members.Select(m => m.SerialNumber).ToArray());
        }

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            if (!((IPersistentComponentInfo)source).IsMemberDefined("Members")) return;
            members.Clear();
            foreach (uint serial in (uint[])source.GetArray("Members"))
            {
                var m = concordance.Lookup(serial);
                if (m != null) members.Add(m);
            }
        }

        public IEnumerator<ISnapIn> GetEnumerator() => GetMyMemberCollection(Concordance).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
