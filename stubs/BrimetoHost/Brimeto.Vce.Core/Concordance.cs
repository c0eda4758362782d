// Stand-in for Brimeto.Vce.Core.Concordance of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    /// <summary>The project's member table: serial numbers to members, and who observes whom.</summary>
    public class Concordance : IConcordanceAccess, IConcordanceInternals
    {
        public const uint kNilSerialNumber = 0;

        private readonly Dictionary<uint, ISnapIn> members = new Dictionary<uint, ISnapIn>();
        private readonly HashSet<(uint, uint)> observers = new HashSet<(uint, uint)>();
        private uint next = 100;

        public ISnapIn this[uint serialNumber] => Lookup(serialNumber);

        public ISnapIn Lookup(uint serialNumber) => members.TryGetValue(serialNumber, out var s) ? s : null;

        public uint NextSerialNumber() => next++;

        public void Register(ISnapIn snapIn) => members[snapIn.SerialNumber] = snapIn;

        public void Unregister(uint serialNumber)
        {
            members.Remove(serialNumber);
            observers.RemoveWhere(o => o.Item1 == serialNumber || o.Item2 == serialNumber);
        }

        public IEnumerable<ISnapIn> All => members.Values;

        public bool IsObserver(uint observed, uint observer) => observers.Contains((observed, observer));
        public void AddObserver(uint observed, uint observer) => observers.Add((observed, observer));
        public void RemoveObserver(uint observed, uint observer) => observers.Remove((observed, observer));
        public IEnumerable<ISnapIn> GetIsObservedBy(uint observed) => observers.Where(o => o.Item1 == observed).Select(o => Lookup(o.Item2)).Where(s => s != null).ToList();

        /// <summary>Sends a message to every member observing the given one.</summary>
        public void NotifyObservers(uint observed, NotificationMessage msg, object obj)
        {
            foreach (var o in observers.Where(x => x.Item1 == observed).ToList())
                Lookup(o.Item2)?.Message(msg, obj);
        }

        /// <summary>Makes a member found under a fixed serial number too (the mandatory containers are found under their
        /// container number, as callers look them up).</summary>
        public void RegisterAs(uint serialNumber, ISnapIn snapIn) => members[serialNumber] = snapIn;
    
        public void Add(ISnapIn snapIn) => Register(snapIn);

        public IEnumerable<ISnapIn> GetObserversOf(uint observed) => GetIsObservedBy(observed);
    

        /// <summary>The members, each after the members it observes (members in a loop of observers in the order met).</summary>
        public IEnumerable<ISnapIn> GetCalculationOrder()
        {
            var order = new List<ISnapIn>();
            var visited = new HashSet<uint>();
            void Visit(uint serialNumber)
            {
                if (!visited.Add(serialNumber)) return;
                foreach (var o in observers.Where(x => x.Item2 == serialNumber).ToList())
                    Visit(o.Item1);
                var member = Lookup(serialNumber);
                if (member != null) order.Add(member);
            }
            foreach (var serialNumber in members.Keys.OrderBy(k => k).ToList())
                Visit(serialNumber);
            return order;
        }

        /// <summary>The member of that serial number (given as a long), or null.</summary>
        public ISnapIn Lookup(long serialNumber) => serialNumber < 0 || serialNumber > uint.MaxValue ? null : Lookup((uint)serialNumber);
}
}
