using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    // Holds an entity and its horizontal polyseg for tracking

    public class TrackItem
    {
        // Entity used for the polyseg
        private ISnapIn mBase;
        // polyseg associated with this area
        private PolySeg mPolyseg;
        // flag of whether any tracktem owns this polyseg or not
        private bool mUsed;

        // constructor
        public TrackItem(ISnapIn entity)
        {
            IPolyseg polyseg;
            PolySeg ps;

            polyseg = entity as IPolyseg;
            if (polyseg == null)
            {
                return;
            }

            ps = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
            if (ps == null)
            {
                return;
            }

            mBase = entity;
            mPolyseg = ps;
        }

        // Validity of this object
        public bool IsValid
        {
            get { return mPolyseg != null; }
        }

        // polyseg used in this tracking
        public PolySeg Polyseg
        {
            get { return mPolyseg; }
        }

        // get set flag whether used or not
        public bool Used
        {
            get { return mUsed; }
            set { mUsed = value; }
        }

    }
}
