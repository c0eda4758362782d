// Stand-in for the ValueChanged events of the host application's edit controls (CoordinateEdit, DistanceEdit,
// ComboBoxEntityPicker, MemberSelection, ...). Their handler type (the UI SDK's ValueChangedEventHandler) lives in an
// assembly above this one, so the controls keep the handlers added to them here, whatever their delegate type, and
// call each with the sender and the change arguments when the value changes.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.UI.Controls
{
    public sealed class ControlValueChangedEvent
    {
        private readonly List<Delegate> handlers = new List<Delegate>();

        public static ControlValueChangedEvent operator +(ControlValueChangedEvent e, Delegate handler)
        {
            e = e ?? new ControlValueChangedEvent();
            if (handler != null) e.handlers.Add(handler);
            return e;
        }

        public static ControlValueChangedEvent operator -(ControlValueChangedEvent e, Delegate handler)
        {
            if (e == null || handler == null) return e;
            int i = e.handlers.FindLastIndex(h => h.Method == handler.Method && Equals(h.Target, handler.Target));
            if (i >= 0) e.handlers.RemoveAt(i);
            return e;
        }

        /// <summary>Calls the handlers in the order they were added.</summary>
        public void Raise(object sender, EventArgs args)
        {
            foreach (var h in handlers.ToArray())
            {
                var type = h.Method.GetParameters()[1].ParameterType;
                h.DynamicInvoke(sender, type.IsInstanceOfType(args) ? args : ArgsOf(type));
            }
        }

        /// <summary>Change arguments of the handler's own type, made with its constructor's default values.</summary>
        private static object ArgsOf(Type type)
        {
            foreach (var ctor in type.GetConstructors())
            {
                var ps = ctor.GetParameters();
                return ctor.Invoke(Array.ConvertAll(ps, p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null));
            }
            return null;
        }
    

        /// <summary>Adds a handler written as a lambda of the plain event handler's form.</summary>
        public static ControlValueChangedEvent operator +(ControlValueChangedEvent e, EventHandler handler) => e + (Delegate)handler;
}
}
