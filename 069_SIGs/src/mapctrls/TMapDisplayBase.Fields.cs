using Borland.Vcl;
using MapCtrlsDecls;

namespace mapctrls
{
    /// <summary>
    /// The fields and abstract members of TMapDisplayBase that its compiled half uses but does not declare.
    /// </summary>
    public abstract partial class TMapDisplayBase
    {
        protected internal TMapSurface FMapView;

        protected internal bool display_in_progress;

        protected internal bool display_required;

        protected internal TMapControlDisplayPlane FDisplayPlane;

        /// <summary>Draws the displayer's content on its map surface.</summary>
        public abstract void Refresh();

        public partial class MapDisplayClass
        {
            public static MapDisplayClass classInstance;
        }
    }
}
