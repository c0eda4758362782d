/*
 * Declares a disposable host for a point-cloud rendering engine: callers assign Project and
 * CameraInfo, then render, invalidate or cancel, pause drawing through disposable tokens, and
 * reach transforms, filters, picking and resolution through the exposed manager properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.GE.PointCloud;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public interface IEngineHost : IDisposable
    {
        void Render(IRenditionInfo rendition);

        float NearLimit { get; set; }

        ICameraInfo CameraInfo { get; set; }

        void UpdateView(bool force = false);

        void EnsureEngine(bool created);
        void EnsureEngine();
        bool EngineEnabled { get; }
        bool SuppressDrawingOnPause { get; set; }
        IProject Project { get; set; }

        event EventHandler<bool> EngineEnabledChanged;
        bool RealTimePickingEnabled { get; }
        /// <summary>
        /// Pause tokens come back as IDisposable, so a caller can hold one in a using block; the
        /// second overload adds a wait flag and a timeout.
        /// </summary>
        IDisposable GetPauseToken();
        IDisposable GetPauseToken(bool wait, TimeSpan timeout);
        void CancelRender();
        void Invalidate();
        void ClearVisuals();
        bool ArePointCloudsVisualized();
        bool ArePointCloudsDefined();
        bool ExhaustiveRender { get; set; }
        /// <summary>
        /// Each visible region comes paired with its Guid, the same kind of id that
        /// AddPointCloudVisuals takes alongside a serial number.
        /// </summary>
        IList<(IPointCloudRegion region, Guid id)> GetVisibleRegions();
        Limits3D AddPointCloudVisuals(uint serialNumber, Guid id);
        void SetRenderByHeightParameters(Point3D origin, Vector3D direction, double period, bool repeat);
        bool SetVisibility(uint serialNumber, bool visible);
        ISnapInResolveManager ResolveManager { get; }
        IPointCloudTransformManager TransformManager { get; }
        IPointCloudFilterManager FilterManager { get; }
        bool PointCloudVisualsDefined(uint serialNumber);

        void SetMotionAndVelocity(bool motion, double velocity);

        event EventHandler<Exception> ExceptionThrown;
        /// <summary>
        /// Like the pause tokens, exhaustive rendering hands back an IDisposable for the caller to
        /// scope.
        /// </summary>
        IDisposable RenderExhaustive(ICameraInfo cameraInfo, bool motion, double velocity);
        void ResizeBuffers(Size size);
        IEnumerable<uint> ActivePointClouds { get; }
        IPointCloudPickingManager PickingManager { get; }
        IClientHooks ClientSupport { get; }
        IGraphicsHooks GraphicsHooks { get; }
        IPointCloudView GetView();
        IPointCloudView GetDefaultView();
        /// <summary>
        /// Returns origin and pick point pairs read from the depth buffer within the given screen
        /// rectangle.
        /// </summary>
        IEnumerable<(Point3D origin, Point3D pick)> GetPointsFromDepthBuffer(Rectangle rectangleScreen);
        Vector3D InternalCameraAxisUp { get; }
        Vector3D InternalCameraAxisView { get; }
        Rectangle3D BoundingBox { get; }
        void ToggleRealTimePicking(bool enabled);
    }
}
