/*
 * Test wrapper factory that a test configures through the settings interface. RegisterObject maps
 * a snap-in serial number to a wrapper type, and Create builds that type by reflection and sets
 * its Entity to the snap-in. For serials that are not registered, Create returns an
 * EntityWrapprFake while the default flag is on, which it is after construction; otherwise it
 * throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Testing
{
    public class WrapperManagerFake : IEntityWrapperFactory, IMockWrapperManagerSettings
    {
        /// <summary>
        /// Maps each snap-in serial number to the wrapper type Create should build for it; each
        /// serial has at most one type.
        /// </summary>
        private readonly Dictionary<uint, Type> m_WrapperRegistry;

        public WrapperManagerFake()
        {
            m_WrapperRegistry = new Dictionary<uint, Type>();
            (this as IMockWrapperManagerSettings).UseDefaultWrapper = true;
        }

        public IUIEntityWrapper Create(ISnapIn snapIn)
        {
            if (!m_WrapperRegistry.Keys.Contains(snapIn.SerialNumber))
            {
                if ((this as IMockWrapperManagerSettings).UseDefaultWrapper)
                    return new EntityWrapprFake {Entity = snapIn};

                throw new ArgumentException("'snapIn' is not registered.");
            }

            // Relies on registration having already required a public parameterless constructor
            // and IUIEntityWrapper, which this reflection call and the cast need.
            var wrapper = m_WrapperRegistry[snapIn.SerialNumber].GetConstructor(Type.EmptyTypes)?.Invoke(new object[] {}) as IUIEntityWrapper;
            // Sets Entity by name on the runtime type; a wrapper type without a public Entity
            // property is returned without it.
            wrapper.GetType().GetProperty("Entity")?.SetValue(wrapper, snapIn);

            return wrapper;
        }

        void IMockWrapperManagerSettings.RegisterObject(Type wrapper, uint serialNumber)
        {
            // GetInterfaces lists inherited interfaces too, so a type that gets IUIEntityWrapper
            // through a base class also passes.
            if(!wrapper.GetInterfaces().Contains(typeof(IUIEntityWrapper)))
                throw new ArgumentException("'wrapper' param must implement 'IUIEntityWrapper'.");

            if(wrapper.GetConstructor(Type.EmptyTypes) == null)
                throw new ArgumentException("'wrapper' param must have a default constructor.");

            // The indexer replaces any type already registered for the same serial instead of
            // throwing.
            m_WrapperRegistry[serialNumber] = wrapper;
        }

        bool IMockWrapperManagerSettings.UnregisterObject(uint serialNumber)
        {
            return m_WrapperRegistry.Remove(serialNumber);
        }

        void IMockWrapperManagerSettings.DestroyWrapper(Type wrapper)
        {
            // Matching keys are collected first and removed in a second loop, because removing
            // from a Dictionary while enumerating its Keys throws InvalidOperationException.
            var keysToRemove = new List<uint>();
            foreach(var key in m_WrapperRegistry.Keys)
                if(m_WrapperRegistry[key] == wrapper)
                    keysToRemove.Add(key);

            foreach(var key in keysToRemove)
                m_WrapperRegistry.Remove(key);
        }

        void IMockWrapperManagerSettings.DestroyAllWrappers()
        {
            m_WrapperRegistry.Clear();
        }

        /// <summary>
        /// Explicit implementation, so the flag is reachable only through an
        /// IMockWrapperManagerSettings reference; this is why the constructor and Create cast this.
        /// </summary>
        bool IMockWrapperManagerSettings.UseDefaultWrapper { get; set; }
    }
}
