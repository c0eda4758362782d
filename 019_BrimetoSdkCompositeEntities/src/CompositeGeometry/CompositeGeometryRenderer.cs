/*
 * Provides the common rendering behaviour for a composite geometry, leaving only Refresh to
 * subclasses. It answers visibility, picking and snapping from the composite's layer, bounds and
 * the filter's overrides. It builds intersection polysegs from child entities that draw
 * themselves. It registers or removes the composite's serial number in the graphics cache of the
 * first view found up its site chain. Colour and layer helpers resolve ByLayer colour and fall
 * back to layer 0 when the assigned layer is missing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;

using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using ILayer = Brimeto.Vce.Interfaces.Components.ILayer;
using IViewMember = Brimeto.Vce.Interfaces.SnapIn.IViewMember;
using Brimeto.Vce.Interfaces.Respect;


namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
    public abstract class CompositeGeometryRenderer : IRepresentGraphically,
        ICanPopulateGraphicsCache,
        IPolyseg, IHorizontalPolyseg, IVerticalPolyseg
    {
        /// <summary>
        /// The composite whose children, layer, bounds, visibility and serial number drive every
        /// answer in this class.
        /// </summary>
        protected readonly ICompositeGeometry _compositeGeometry;
        /// <summary>
        /// Stored for subclasses; nothing in this class reads it.
        /// </summary>
        protected readonly IQueryTextMetrics _queryTextMetrics;

        public CompositeGeometryRenderer(ICompositeGeometry compositeGeometry,
                                         IQueryTextMetrics queryTextMetrics)

        {
            this._compositeGeometry = compositeGeometry;
            this._queryTextMetrics = queryTextMetrics;
        }
        #region IRepresentGraphically methods
        public abstract void Refresh(IBagControl bag,
                                     IRenderingFilter filter,
                                     IBlockRenderingContext context);
        public virtual void PopulateGraphicsCache(IGraphicsCacheFiller requestingCache)
        {
            requestingCache.AddToGraphicsCache(_compositeGeometry.SerialNumber);
        }
        /// <summary>
        /// Picking follows the snappable flag of the filter's override for the composite's layer,
        /// not any per-child setting.
        /// </summary>
        public virtual bool AllowPicking(IRenderingFilter filter)
        {
            return filter.GetLayerOverride(_compositeGeometry.Layer).Snappable;
        }
        public virtual bool IsVisible(IRenderingFilter filter)
        {
            // When the filter's linear imitation type is visible, the layer override decides
            // visibility; otherwise the composite's own Visible flag does.
            if (filter.GetImitationTypeOverride(ImitationTypeAdministrator.LinearTypeHandle).Visible == true)
                return filter.GetLayerOverride(_compositeGeometry.Layer).Visible;
            return _compositeGeometry.Visible;
        }
        /// <summary>
        /// Transforms are reported as unsupported here even though CanTransform returns true, so
        /// subclasses must override to act on them.
        /// </summary>
        public virtual ResultsOfTransform Transform(TransformData transform)
        {
            return ResultsOfTransform.NotSupported;
        }
        public virtual bool CanTransform
        {
            get { return true; }
        }
        public virtual Point3D[] GetSnapPoints(ICoordinateSystemDefinition csd,
                                       SnapMode mode,
                                       Point3D pickPoint,
                                       Point3D lastPoint)
        {
            // Location snapping yields the plan centre of the bounding box. For example, min (0,0)
            // and max (10,4) give (5,2), and no Z is taken from the bounds. Every other mode
            // yields an empty array.
            if (mode == SnapMode.Location)
            {
                Limits3D bounds = _compositeGeometry.BoundingBox;
                var x = (bounds.ptMax.X + bounds.ptMin.X) / 2;
                var y = (bounds.ptMax.Y + bounds.ptMin.Y) / 2;
                Point3D pt = new Point3D(x, y);
                return new Point3D[] { pt };
            }
            else
                return new Point3D[0];
        }
        #endregion

        #region IPolyseg methods
        /// <summary>
        /// Concatenates each qualifying child's polysegs in enumeration order. Children that do not
        /// define geometry, or whose SnapIn cannot render, are skipped.
        /// </summary>
        public virtual PolySeg[] GetIntersectionPolysegs()
        {
            PolySeg[] temp;
            List<PolySeg> intersectionPolysegs = new List<PolySeg>();
            foreach (var entity in _compositeGeometry)
            {
                if (entity.DefinesGeometry && entity.SnapIn is IRepresentGraphically)
                {
                    IRepresentGraphically intersectionPolysegHost = entity.SnapIn as IRepresentGraphically;
                    if (intersectionPolysegHost == null)
                        continue;
                    temp = intersectionPolysegHost.GetIntersectionPolysegs();
                    for (var i = 0; i < temp.Length; i++)
                    {
                        intersectionPolysegs.Add(temp[i]);
                    }
                }
            }
            return intersectionPolysegs.ToArray();
        }

        /// <summary>
        /// Only the first gathered polyseg is used, so later child segments are ignored. With no
        /// children it returns a new, empty PolySeg rather than null.
        /// </summary>
        public virtual PolySeg ComputePolySeg()
        {
            PolySeg poly = new PolySeg();
            PolySeg[] ipolySegs = GetIntersectionPolysegs();
            if (ipolySegs.Any()) poly = ipolySegs.First();
            return poly;
        }

        /// <summary>
        /// The coordinate system is ignored, so the result matches the parameterless overload.
        /// </summary>
        public virtual PolySeg ComputePolySeg(ICoordinateSystemDefinition csd)
        {
            return ComputePolySeg();
        }

        /// <summary>
        /// There is no vertical geometry here, and callers receive null rather than an empty
        /// PolySeg.
        /// </summary>
        public virtual PolySeg ComputeVerticalPolySeg()
        {
            return null;
        }
        #endregion
        /// <summary>
        /// Walks recursively up GetSite, starting from the entity's site rather than the entity
        /// itself. The walk returns false once a site is not an IProjectEntity, because the as cast
        /// gives null and the next call stops on it.
        /// </summary>
        private bool GetOwningView(IProjectEntity entity,
                                   out IViewSite view)
        {
            view = null;
            if (entity == null) return false;
            IProjectEntity site = entity.GetSite() as IProjectEntity;
            if (site is IViewSite)
            {
                view = (IViewSite)site;
                return true;
            }
            return GetOwningView(site, out view);
        }

        public virtual void Recalculate()
        {
            AddToGraphicsCache();
        }
        /// <summary>
        /// Silently does nothing when no owning view is found, for example before the composite is
        /// placed in a view.
        /// </summary>
        public void AddToGraphicsCache()
        {
            IViewSite view;
            if (GetOwningView(_compositeGeometry, out view))
            {
                if (view != null)
                {
                    view.AddToGraphicsCache(_compositeGeometry.SerialNumber);
                }
            }
        }

        public void RemoveFromGraphicsCache()
        {
            IViewSite view;
            if (GetOwningView(_compositeGeometry, out view))
            {
                if (view != null)
                {
                    view.RemoveFromGraphicsCache(_compositeGeometry.SerialNumber);
                }
            }
        }
        /// <summary>
        /// An explicit colour wins. ByLayer resolves to the layer override's colour on a non-zero
        /// layer, and to the block context's ByLayer colour on layer 0.
        /// </summary>
        protected virtual Color CalculateColor(Color graphicColor, OverrideByLayer overLayer, IBlockRenderingContext blockContext)
        {
            if (graphicColor != ByLayer.Color)
                return graphicColor;
            else
            {
                if (0 != _compositeGeometry.Layer)
                    return overLayer.ByLayerColor;
                else
                    return blockContext.ByLayerColor;
            }
        }
        /// <summary>
        /// Looks up the composite's layer number in the project's Layers container. If it is not
        /// found there, the lookup is repeated for layer 0.
        /// </summary>
        protected ILayer GetMyLayer()
        {
            Project project = Helper.GetHostProject(_compositeGeometry);
            ILayer layer = project.GetMemberContainer(MandatoryContainers.Layers).
             Lookup(_compositeGeometry.Layer) as ILayer;          
            if (layer == null)
                layer = project.GetMemberContainer(MandatoryContainers.Layers).
                    Lookup(0) as ILayer;
            return layer;          
        }
        /// <summary>
        /// Priority comes from the layer GetMyLayer resolves, so a missing layer falls back to
        /// layer 0's priority.
        /// </summary>
        protected DisplayPriority BagPriority()
        {
            return GetMyLayer().Priority;
        }
    }
}
