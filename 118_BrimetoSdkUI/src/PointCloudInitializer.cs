namespace Brimeto.Sdk.UI
{
    using Brimeto.Vce.Graphics;
    using Brimeto.Vce.Interfaces.GE.PointCloud;
    using Brimeto.Vce.Interfaces.SnapIn;

    /// <summary>
    /// Initializer for point cloud.
    /// </summary>
    public readonly struct PointCloudInitializer
    {
        /// <summary>
        /// This hooks are getting set by ClientSupport after it receive an invite.
        /// </summary>
        public readonly IClientHooks ClientSupport;

        /// <summary>
        /// This hooks are getting set by ClientSupport after it receive an invite.
        /// </summary>
        public readonly IGraphicsHooks GraphicsHooks;

        /// <summary>
        /// Parent passed from Pointcloud command.
        /// This needs to destroy where each command is begin dispose.
        /// </summary>
        public readonly IViewEvents Parent;

        /// <summary>
        /// SnapIn resolver manager for pointcloud transform.
        /// </summary>
        public readonly ISnapInResolveManager ResolveManager;

        /// <summary>
        /// PointCloud transform manager to calculate points.
        /// </summary>
        public readonly IPointCloudTransformManager TransformManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointCloudInitializer"/> struct.
        /// </summary>
        /// <param name="parent">Parent passed by the <see cref="IGraphicsHooks.CreateRenderContext{T}"/></param>
        /// <param name="clientHooks">This is the client hooks passed by the invite method.</param>
        /// <param name="graphicsHooks">Passed by <see cref="IGraphicsHooks.CreateRenderContext{T}"/></param>
        /// <param name="resolveManager">Passed by <see cref="IGraphicsHooks.CreateRenderContext{T}"/></param>
        /// <param name="transformManager">Passed by <see cref="IGraphicsHooks.CreateRenderContext{T}"/></param>
        public PointCloudInitializer(
            IViewEvents parent,
            IClientHooks clientHooks,
            IGraphicsHooks graphicsHooks,
            ISnapInResolveManager resolveManager,
            IPointCloudTransformManager transformManager)
        {
            // A readonly struct that only bundles references: copies share the same hook and
            // manager objects, and a default instance holds nulls in every field. Constructor
            // arguments are stored as given without null checks, and clientHooks lands in the
            // field named ClientSupport. Disposing Parent remains with the owning command, as the
            // field's own documentation notes; this struct never releases anything.
            this.ClientSupport = clientHooks;
            this.GraphicsHooks = graphicsHooks;
            this.Parent = parent;
            this.ResolveManager = resolveManager;
            this.TransformManager = transformManager;
        }
    }
}
