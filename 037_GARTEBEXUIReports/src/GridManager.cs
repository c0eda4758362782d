using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// Base class for a manager that holds the data of one grid
    /// </summary>
    public abstract class GridManager
    {
        #region Members

        internal GridData m_GridData;

        #endregion

        /// <summary>
        /// This leaves m_GridData null until the GridData property is assigned.
        /// </summary>
        public GridManager()
        {

        }

        /// <summary>
        /// Constructor for a grid manager
        /// </summary>
        /// <param name="gridData">This grid's data</param>
        public GridManager(GridData gridData)
        {
            m_GridData = gridData;
        }

        public GridData GridData
        {
            get => m_GridData;
            set { m_GridData = value; }
        }

        /// <summary>
        /// The base returns null, so callers must handle null unless a subclass overrides this.
        /// </summary>
        public virtual GridManager CreateManager()
        {
            return null;
        }

        /// <summary>
        /// The base returns null. Overrides decide the array shape for the given x and y.
        /// </summary>
        public virtual GridManager[][] CreateGridArray(int x, int y)
        {
            return null;
        }
        
    }
}
