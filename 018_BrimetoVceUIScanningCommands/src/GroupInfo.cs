/*
 * Describes one registration-set group in the moving list: the Guid it was built for, a display
 * name, a levelling text and an enabled flag. Equality needs both the same name and the same Guid,
 * while ordering uses only the name through Helpers.CompareId, so two groups can sort as equal
 * without being equal.
 */
using System;
using Brimeto.Sdk.Features;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Scanning.CloudRegistration;

namespace Brimeto.Vce.UI.ScanningCommands
{
    class GroupInfo : IComparable<GroupInfo>, IEquatable<GroupInfo>
    {   
        private string m_stationName;        
        private string m_isLevelled;

        /// <summary>
        /// Use to determine whether this item is enabled or not.
        /// </summary>
        protected bool m_isEnable = false;

        /// <summary>
        /// Set only by the constructor and read through GetRegistrationSet, which the moving
        /// binding list's Contains uses.
        /// </summary>
        protected Guid m_registrationSet;

        /// <summary>
        /// Default ctor.
        /// </summary>
        /// <param name="aRegistrationSet"></param>
        public GroupInfo(Guid aRegistrationSet)
        {
            m_registrationSet = aRegistrationSet;
            m_isEnable = false;
        }

        public string StationName
        {
            get
            {
                return m_stationName;
            }
            set
            {
                m_stationName = value;
            }
        }

        public string IsLevelled
        {
            get
            {
                return m_isLevelled;
            }
            set
            {
                m_isLevelled = value;
            }
        }

        public bool IsEnable
        {
            get
            {
                return m_isEnable;
            }
            set
            {
                SetIsEnable(value);                
            }
        }

        /// <summary>
        /// The IsEnable setter goes through this virtual method, so a derived class can react when
        /// the flag changes.
        /// </summary>
        protected virtual void SetIsEnable(bool aValue)
        {
            m_isEnable = aValue;
        }
       
        public bool Equals(GroupInfo other)
        {
            if (other == null)
                return false;

            // String.Compare here is case-sensitive, and two null names count as equal, so
            // equality then rests on the Guid alone.
            if (String.Compare(this.StationName, other.StationName) != 0)
                return false;

            return m_registrationSet == other.m_registrationSet;            
        }        

        public int CompareTo(GroupInfo ent)
        {
            return Helpers.CompareId(this.StationName, ent.StationName);
        }          

        public Guid GetRegistrationSet()
        {
            return m_registrationSet;
        }
    }
}
