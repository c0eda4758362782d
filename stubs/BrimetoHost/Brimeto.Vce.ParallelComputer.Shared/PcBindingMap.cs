// Stand-in for Brimeto.Vce.ParallelComputer.Shared.PcBindingMap of the host application's SDK (its parallel computing interface): the slots of one kind of element; a slot holds one element and an element one slot; unbinding calls the backend's clear action for the slot.
using System;
using System.Collections.Generic;
using Brimeto.Vce.ParallelComputer.Api;

namespace Brimeto.Vce.ParallelComputer.Shared
{
    public class PcBindingMap<T> : IPcBindingMap<T> where T : class, IPcElement
    {
        private readonly Action<int> clear;
        private readonly Dictionary<int, T> slots = new Dictionary<int, T>();
        private readonly Dictionary<T, int> elements = new Dictionary<T, int>();

        public PcBindingMap(Action<int> clear)
        {
            this.clear = clear;
        }

        public IReadOnlyDictionary<int, T> BoundSlots => slots;

        public IReadOnlyDictionary<T, int> BoundElements => elements;

        public bool IsBound(IPcElement element) => element is T typed && elements.ContainsKey(typed);

        public void Bind(IPcElement element, int slot)
        {
            if (!(element is T typed))
                throw new ArgumentException("The element does not belong to this slot kind.", nameof(element));
            if (slot < 0)
                throw new ArgumentOutOfRangeException(nameof(slot));
            if (elements.ContainsKey(typed))
                Unbind(typed);
            if (slots.TryGetValue(slot, out var previous))
                Unbind(previous);
            slots[slot] = typed;
            elements[typed] = slot;
        }

        public void Unbind(IPcElement element)
        {
            if (!(element is T typed) || !elements.TryGetValue(typed, out var slot))
                throw new ArgumentException("The element is not bound.", nameof(element));
            elements.Remove(typed);
            slots.Remove(slot);
            clear(slot);
        }
    }
}
