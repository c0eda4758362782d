/*
 * Holds a snap-in entity with the graph item type it was given and a Used flag, which the
 * constructor sets false and callers may change; the entity and type are fixed after construction.
 */
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    /// <summary>
    /// Re-implementation of DTX_ENTITY class from the original program.
    /// </summary>
    public class XEntity
    {
        #region Data Members

        protected ISnapIn m_Entity;
        protected GraphItemType m_Type;
        protected bool m_Used;

        #endregion


        #region - Construction -

        public XEntity(ISnapIn entity, GraphItemType type)
        {
            m_Entity = entity;
            m_Used = false;
            m_Type = type;
        }

        #endregion

        public ISnapIn Entity
        {
            get { return m_Entity; }
        }

        public uint SerialNo
        {
            get
            {
                // Casts on every read, so an entity that does not implement IUnique throws
                // InvalidCastException here.
                return ((IUnique)m_Entity).SerialNumber;
            }
        }

        public GraphItemType Type
        {
            get { return m_Type; }
        }

        public bool Used
        {
            get { return m_Used; }
            set { m_Used = value; }
        }
    }
}
