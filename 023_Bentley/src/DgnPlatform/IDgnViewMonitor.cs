using Bentley.Geometry;
using Bentley.Exceptions;
using Bentley.DgnPlatform.Elements;

namespace Bentley.DgnPlatform
{
    /// <summary>
    /// A Monitor for Viewport events. The host application can monitor events on a Viewport by calling IDgnAppMonitor::AddViewportMonitor
    /// </summary>
    /// <remarks>
    /// <para>
    /// Use this class to watch for events pertaining to DgnDisplay viewports. Add a monitor by calling BentleyApplication.AddViewportMonitor. Be sure
    /// to Remove the monitor when you're done monitoring the viewport.
    /// </para>
    /// 
    /// <para>
    /// The monitor methods are intended to run in the context of the Viewport.Update. <b>Do not attempt to change the camera or call other DgnPlatform APIs from your monitor!</b> 
    /// To manipulate the viewport, you should implement an asynchronous tool (A background thread does not provide the correct context.)
    /// </para>
    /// </remarks>
    public interface IDgnViewMonitor
    {
        /// <summary>
        /// All three callbacks take a native Viewport pointer, so implementing classes need an
        /// unsafe context.
        /// </summary>
        unsafe void OnViewChangeJournalled( Viewport* viewport, ViewChangeType changeType );

        unsafe void OnViewOpen( Viewport* viewport );

        unsafe void OnViewClose( Viewport *viewport );
    };

}
